/*
 * Defines three Google.Protobuf message classes for the simulator contract: a wrapper carrying a
 * changed SimulationSetting, a flat record of logging flags and nanosecond timing values, and a
 * start notice carrying a single simulation time. Each class follows the same cycle: a static
 * parser builds an empty instance, and InternalMergeFrom fills it tag by tag. WriteTo and
 * CalculateSize walk the fields in ascending field-number order and skip any field still at its
 * default. Fields the class does not handle are kept in a per-instance UnknownFieldSet, so they
 * survive a read-write round trip and also take part in equality, hashing, cloning and merging.
 */
namespace torneTec.Veos.Contracts.VeosKernel
{
    using Google.Protobuf;
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    
    /// <summary>
    /// The debugger shows each instance as the JSON text from ToString instead of its raw fields;
    /// nq drops the surrounding quotes.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    internal sealed class SimulationSettingChanged : IMessage<SimulationSettingChanged>, IMessage, IEquatable<SimulationSettingChanged>, IDeepCloneable<SimulationSettingChanged>, IBufferMessage
    {
        /// <summary>
        /// Shared parser whose factory returns a new empty instance for every parse, so no state
        /// carries over from one parse to the next; InternalMergeFrom then fills that instance.
        /// </summary>
        private static readonly MessageParser<SimulationSettingChanged> _parser = new MessageParser<SimulationSettingChanged>(() => new SimulationSettingChanged());
        /// <summary>
        /// Holds wire fields whose tag this class does not handle. It stays null until the first
        /// such field arrives, and each null check below relies on that.
        /// </summary>
        private UnknownFieldSet _unknownFields;


        /// <summary>Field number for the "simulation_setting" field.</summary>
        public const int SimulationSettingFieldNumber = 1;
        /// <summary>
        /// Null until it is set or parsed; a message field has no default instance, so readers must
        /// check for null before use.
        /// </summary>
        private SimulationSetting simulationSetting_;

        [DebuggerNonUserCode]
        public static MessageParser<SimulationSettingChanged> Parser
        {
            get
            {
                // Parser.ParseFrom builds a fresh instance from bytes, whereas MergeFrom adds
                // input into an instance that already exists.
                return _parser;
            }
        }

        [DebuggerNonUserCode]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get
            {
                // Looks the schema up by its position in the reflection descriptor's message list,
                // so this index must stay in line with that list.
                return VeosSimulatorReflection.Descriptor.MessageTypes[44];
            }
        }

        [DebuggerNonUserCode]
        global::Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }

        [DebuggerNonUserCode]
        public SimulationSettingChanged()
        {
        }

        [DebuggerNonUserCode]
        public SimulationSettingChanged(SimulationSettingChanged other) : this()
        {
            // Makes a deep copy: the submessage is cloned rather than shared, so later edits to
            // either instance do not reach the other. A null other throws before any field is
            // read.
            SimulationSetting = other.simulationSetting_ != null ? other.SimulationSetting.Clone() : null;
            // Unknown fields are cloned as well, so the copy writes the same bytes as its source.
            _unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public SimulationSettingChanged Clone()
        {
            return new SimulationSettingChanged(this);
        }

        [DebuggerNonUserCode]
        public SimulationSetting SimulationSetting
        {
            get
            {
                return simulationSetting_;
            }
            set
            {
                // Accepts null, which clears the field. No copy is made, so the assigned instance
                // is shared with the caller.
                simulationSetting_ = value;
            }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            // A null argument or an object of another type becomes null through as, and the typed
            // overload then returns false.
            return Equals(other as SimulationSettingChanged);
        }

        [DebuggerNonUserCode]
        public bool Equals(SimulationSettingChanged other)
        {
            if (other == null)
            {
                return false;
            }
            if (object.ReferenceEquals(other, this))
            {
                return true;
            }
            // object.Equals treats two nulls as equal and otherwise calls SimulationSetting's own
            // Equals, so the submessages are compared by content, not by reference.
            if (!object.Equals(SimulationSetting, other.SimulationSetting))
            {
                return false;
            }
            // Two instances that differ only in their preserved unknown fields are unequal.
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            // Starts from 1 and XORs in each part that is present. An absent submessage adds
            // nothing, so an empty message hashes to 1.
            int hash = 1;
            if (simulationSetting_ != null)
            {
                hash ^= SimulationSetting.GetHashCode();
            }
            if (_unknownFields != null)
            {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            // Produces JSON text for diagnostics; the DebuggerDisplay attribute above shows this
            // same text.
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            // Hands the stream to the buffer-based writer, which ends up calling InternalWriteTo
            // below.
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (simulationSetting_ != null)
            {
                // Tag 10 is field 1 with wire type 2 (length-delimited), following the protobuf
                // rule tag = field number × 8 + wire type. WriteMessage then emits the length
                // prefix followed by the body.
                output.WriteRawTag(10);
                output.WriteMessage(SimulationSetting);
            }
            if (_unknownFields != null)
            {
                // Unknown fields are written after the known ones.
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (simulationSetting_ != null)
            {
                // Counts one byte for tag 10 plus the length-prefixed body. For example, a 5-byte
                // body gives 1 + 1 + 5 = 7, because a length under 128 fits in one varint byte.
                size += 1 + CodedOutputStream.ComputeMessageSize(SimulationSetting);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(SimulationSettingChanged other)
        {
            if (other == null)
            {
                return;
            }
            // An absent source submessage leaves this one untouched. A present one is merged field
            // by field into the existing instance rather than replacing it.
            if (other.simulationSetting_ != null)
            {
                if (simulationSetting_ == null)
                {
                    // Created on demand so the merge has a target; it is a new instance, never the
                    // source's own, so the two messages stay independent.
                    SimulationSetting = new SimulationSetting();
                }
                SimulationSetting.MergeFrom(other.SimulationSetting);
            }
            // Unknown fields from the source are added to this instance's set.
            _unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            // Entry point for stream parsing; it reaches InternalMergeFrom through a parse
            // context.
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            // ReadTag returns 0 at the end of the input or of the current length limit, which ends
            // the loop.
            while ((tag = input.ReadTag()) != 0)
            {
                // Wire type 4 marks the end of a group; returning here leaves that tag for an
                // enclosing group parser to consume.
                if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
                }
                switch (tag)
                {
                    default:
                        // Any tag not matched below, including field 1 sent with an unexpected
                        // wire type, is kept in the unknown field set instead of being dropped.
                        _unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 10: {
                        // If field 1 appears more than once, each later occurrence merges into the
                        // same instance, as protobuf requires for message fields.
                        if (simulationSetting_ == null)
                        {
                            SimulationSetting = new SimulationSetting();
                        }
                        input.ReadMessage(SimulationSetting);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Flat settings record holding four flags, four int64 nanosecond values and a double factor.
    /// All are proto3 scalars with no presence tracking, so zero or false cannot be told apart from
    /// unset.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    internal sealed class SimulationSettings : IMessage<SimulationSettings>, IMessage, IEquatable<SimulationSettings>, IDeepCloneable<SimulationSettings>, IBufferMessage
    {
        private static readonly MessageParser<SimulationSettings> _parser = new MessageParser<SimulationSettings>(() => new SimulationSettings());
        private UnknownFieldSet _unknownFields;


        /// <summary>Field number for the "is_bus_logging_enabled" field.</summary>
        public const int IsBusLoggingEnabledFieldNumber = 1;
        private bool isBusLoggingEnabled_;

        /// <summary>Field number for the "is_simulation_logging_enabled" field.</summary>
        public const int IsSimulationLoggingEnabledFieldNumber = 2;
        private bool isSimulationLoggingEnabled_;

        /// <summary>Field number for the "is_xcp_logging_enabled" field.</summary>
        public const int IsXcpLoggingEnabledFieldNumber = 3;
        private bool isXcpLoggingEnabled_;

        /// <summary>Field number for the "pause_time_in_nanoseconds" field.</summary>
        public const int PauseTimeInNanosecondsFieldNumber = 4;
        /// <summary>
        /// Encoded as a signed int64 varint, so a negative value always takes ten bytes on the
        /// wire.
        /// </summary>
        private long pauseTimeInNanoseconds_;

        /// <summary>Field number for the "acceleration_factor" field.</summary>
        public const int AccelerationFactorFieldNumber = 5;
        /// <summary>
        /// Encoded as a fixed 8-byte double (wire type 1) rather than as a varint.
        /// </summary>
        private double accelerationFactor_;

        /// <summary>Field number for the "step_time_in_nanoseconds" field.</summary>
        public const int StepTimeInNanosecondsFieldNumber = 6;
        private long stepTimeInNanoseconds_;

        /// <summary>Field number for the "stop_time_in_nanoseconds" field.</summary>
        public const int StopTimeInNanosecondsFieldNumber = 7;
        private long stopTimeInNanoseconds_;

        /// <summary>Field number for the "simulation_time_in_nanoseconds" field.</summary>
        public const int SimulationTimeInNanosecondsFieldNumber = 8;
        private long simulationTimeInNanoseconds_;

        /// <summary>Field number for the "is_event_tracing_enabled" field.</summary>
        public const int IsEventTracingEnabledFieldNumber = 9;
        private bool isEventTracingEnabled_;

        [DebuggerNonUserCode]
        public static MessageParser<SimulationSettings> Parser
        {
            get
            {
                return _parser;
            }
        }

        [DebuggerNonUserCode]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get
            {
                return VeosSimulatorReflection.Descriptor.MessageTypes[45];
            }
        }

        [DebuggerNonUserCode]
        global::Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }

        [DebuggerNonUserCode]
        public SimulationSettings()
        {
        }

        [DebuggerNonUserCode]
        public SimulationSettings(SimulationSettings other) : this()
        {
            // Scalars are copied by value; only the unknown field set needs a clone.
            isBusLoggingEnabled_ = other.isBusLoggingEnabled_;
            isSimulationLoggingEnabled_ = other.isSimulationLoggingEnabled_;
            isXcpLoggingEnabled_ = other.isXcpLoggingEnabled_;
            pauseTimeInNanoseconds_ = other.pauseTimeInNanoseconds_;
            accelerationFactor_ = other.accelerationFactor_;
            stepTimeInNanoseconds_ = other.stepTimeInNanoseconds_;
            stopTimeInNanoseconds_ = other.stopTimeInNanoseconds_;
            simulationTimeInNanoseconds_ = other.simulationTimeInNanoseconds_;
            isEventTracingEnabled_ = other.isEventTracingEnabled_;
            _unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public SimulationSettings Clone()
        {
            return new SimulationSettings(this);
        }

        [DebuggerNonUserCode]
        public bool IsBusLoggingEnabled
        {
            get {
                return isBusLoggingEnabled_;
            }
            set {
                isBusLoggingEnabled_ = value;
            }
        }

        [DebuggerNonUserCode]
        public bool IsSimulationLoggingEnabled
        {
            get {
                return isSimulationLoggingEnabled_;
            }
            set {
                isSimulationLoggingEnabled_ = value;
            }
        }

        [DebuggerNonUserCode]
        public bool IsXcpLoggingEnabled
        {
            get {
                return isXcpLoggingEnabled_;
            }
            set {
                isXcpLoggingEnabled_ = value;
            }
        }

        [DebuggerNonUserCode]
        public long PauseTimeInNanoseconds
        {
            get {
                return pauseTimeInNanoseconds_;
            }
            set {
                pauseTimeInNanoseconds_ = value;
            }
        }

        [DebuggerNonUserCode]
        public double AccelerationFactor
        {
            get {
                return accelerationFactor_;
            }
            set {
                accelerationFactor_ = value;
            }
        }

        [DebuggerNonUserCode]
        public long StepTimeInNanoseconds
        {
            get {
                return stepTimeInNanoseconds_;
            }
            set {
                stepTimeInNanoseconds_ = value;
            }
        }

        [DebuggerNonUserCode]
        public long StopTimeInNanoseconds
        {
            get {
                return stopTimeInNanoseconds_;
            }
            set {
                stopTimeInNanoseconds_ = value;
            }
        }

        [DebuggerNonUserCode]
        public long SimulationTimeInNanoseconds
        {
            get {
                return simulationTimeInNanoseconds_;
            }
            set {
                simulationTimeInNanoseconds_ = value;
            }
        }

        [DebuggerNonUserCode]
        public bool IsEventTracingEnabled
        {
            get {
                return isEventTracingEnabled_;
            }
            set {
                isEventTracingEnabled_ = value;
            }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as SimulationSettings);
        }

        [DebuggerNonUserCode]
        public bool Equals(SimulationSettings other)
        {
            if (other == null) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            // Fields are compared in field-number order, and the first difference returns false.
            if (IsBusLoggingEnabled != other.IsBusLoggingEnabled) return false;
            if (IsSimulationLoggingEnabled != other.IsSimulationLoggingEnabled) return false;
            if (IsXcpLoggingEnabled != other.IsXcpLoggingEnabled) return false;
            if (PauseTimeInNanoseconds != other.PauseTimeInNanoseconds) return false;
            // The bitwise comparer compares the raw bits of the doubles. Unlike ==, it treats two
            // NaNs with identical bits as equal and treats 0.0 and -0.0 as different.
            if (!global::Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(AccelerationFactor, other.AccelerationFactor)) return false;
            if (StepTimeInNanoseconds != other.StepTimeInNanoseconds) return false;
            if (StopTimeInNanoseconds != other.StopTimeInNanoseconds) return false;
            if (SimulationTimeInNanoseconds != other.SimulationTimeInNanoseconds) return false;
            if (IsEventTracingEnabled != other.IsEventTracingEnabled) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // A field at its default value is skipped, just as on the write path. For example,
            // with only PauseTimeInNanoseconds = 5 set, hash = 1 ^ 5L.GetHashCode() = 1 ^ 5 = 4.
            if (IsBusLoggingEnabled != false) hash ^= IsBusLoggingEnabled.GetHashCode();
            if (IsSimulationLoggingEnabled != false) hash ^= IsSimulationLoggingEnabled.GetHashCode();
            if (IsXcpLoggingEnabled != false) hash ^= IsXcpLoggingEnabled.GetHashCode();
            if (PauseTimeInNanoseconds != 0L) hash ^= PauseTimeInNanoseconds.GetHashCode();
            // The != 0D test is also false for -0.0, so a negative zero neither affects the hash
            // nor is written.
            if (AccelerationFactor != 0D) hash ^= global::Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(AccelerationFactor);
            if (StepTimeInNanoseconds != 0L) hash ^= StepTimeInNanoseconds.GetHashCode();
            if (StopTimeInNanoseconds != 0L) hash ^= StopTimeInNanoseconds.GetHashCode();
            if (SimulationTimeInNanoseconds != 0L) hash ^= SimulationTimeInNanoseconds.GetHashCode();
            if (IsEventTracingEnabled != false) hash ^= IsEventTracingEnabled.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            // Each check skips a field still at its default, so a new instance with no unknown
            // fields writes zero bytes.
            if (IsBusLoggingEnabled != false)
            {
                // Tag 8 is field 1 with wire type 0 (varint); tags 16, 24 and 32 step by 8 for
                // fields 2 to 4.
                output.WriteRawTag(8);
                output.WriteBool(IsBusLoggingEnabled);
            }
            if (IsSimulationLoggingEnabled != false)
            {
                output.WriteRawTag(16);
                output.WriteBool(IsSimulationLoggingEnabled);
            }
            if (IsXcpLoggingEnabled != false)
            {
                output.WriteRawTag(24);
                output.WriteBool(IsXcpLoggingEnabled);
            }
            if (PauseTimeInNanoseconds != 0L)
            {
                output.WriteRawTag(32);
                output.WriteInt64(PauseTimeInNanoseconds);
            }
            if (AccelerationFactor != 0D)
            {
                // 41 is field 5 (5 × 8 = 40) plus wire type 1, the 64-bit fixed type that a double
                // uses.
                output.WriteRawTag(41);
                output.WriteDouble(AccelerationFactor);
            }
            if (StepTimeInNanoseconds != 0L)
            {
                // Fields 6 to 9 continue with tags 48, 56, 64 and 72, all of them varints.
                output.WriteRawTag(48);
                output.WriteInt64(StepTimeInNanoseconds);
            }
            if (StopTimeInNanoseconds != 0L)
            {
                output.WriteRawTag(56);
                output.WriteInt64(StopTimeInNanoseconds);
            }
            if (SimulationTimeInNanoseconds != 0L)
            {
                output.WriteRawTag(64);
                output.WriteInt64(SimulationTimeInNanoseconds);
            }
            if (IsEventTracingEnabled != false)
            {
                output.WriteRawTag(72);
                output.WriteBool(IsEventTracingEnabled);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            // These checks must match InternalWriteTo exactly, because a buffer sized from this
            // result is then filled by that method.
            int size = 0;
            if (IsBusLoggingEnabled != false)
            {
                // A true bool takes one tag byte plus one varint byte.
                size += 1 + 1;
            }
            if (IsSimulationLoggingEnabled != false)
            {
                size += 1 + 1;
            }
            if (IsXcpLoggingEnabled != false)
            {
                size += 1 + 1;
            }
            if (PauseTimeInNanoseconds != 0L)
            {
                // Adds the tag byte plus the value's varint length. For example, 1,000,000 ns is
                // below 2^21 and needs 3 varint bytes, so this adds 4.
                size += 1 + CodedOutputStream.ComputeInt64Size(PauseTimeInNanoseconds);
            }
            if (AccelerationFactor != 0D)
            {
                // A double always takes one tag byte plus 8 fixed bytes.
                size += 1 + 8;
            }
            if (StepTimeInNanoseconds != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(StepTimeInNanoseconds);
            }
            if (StopTimeInNanoseconds != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(StopTimeInNanoseconds);
            }
            if (SimulationTimeInNanoseconds != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(SimulationTimeInNanoseconds);
            }
            if (IsEventTracingEnabled != false)
            {
                size += 1 + 1;
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(SimulationSettings other)
        {
            if (other == null)
            {
                return;
            }
            // Only non-default source values overwrite. Merging a source whose flag is false
            // leaves a true flag here unchanged, so MergeFrom can never reset a field to its
            // default.
            if (other.IsBusLoggingEnabled != false)
            {
                IsBusLoggingEnabled = other.IsBusLoggingEnabled;
            }
            if (other.IsSimulationLoggingEnabled != false)
            {
                IsSimulationLoggingEnabled = other.IsSimulationLoggingEnabled;
            }
            if (other.IsXcpLoggingEnabled != false)
            {
                IsXcpLoggingEnabled = other.IsXcpLoggingEnabled;
            }
            if (other.PauseTimeInNanoseconds != 0L)
            {
                PauseTimeInNanoseconds = other.PauseTimeInNanoseconds;
            }
            // A source factor of -0.0 counts as zero here and is not copied.
            if (other.AccelerationFactor != 0D)
            {
                AccelerationFactor = other.AccelerationFactor;
            }
            if (other.StepTimeInNanoseconds != 0L)
            {
                StepTimeInNanoseconds = other.StepTimeInNanoseconds;
            }
            if (other.StopTimeInNanoseconds != 0L)
            {
                StopTimeInNanoseconds = other.StopTimeInNanoseconds;
            }
            if (other.SimulationTimeInNanoseconds != 0L)
            {
                SimulationTimeInNanoseconds = other.SimulationTimeInNanoseconds;
            }
            if (other.IsEventTracingEnabled != false)
            {
                IsEventTracingEnabled = other.IsEventTracingEnabled;
            }
            _unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            // Reads fields from the stream into this instance, so values already present stay
            // unless the input carries their tags.
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            // A scalar read later overwrites an earlier one, so if a field number repeats in the
            // input, the last value wins.
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
                }
                switch (tag)
                {
                    default:
                        _unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8: {
                        IsBusLoggingEnabled = input.ReadBool();
                        break;
                    }
                    case 16: {
                        IsSimulationLoggingEnabled = input.ReadBool();
                        break;
                    }
                    case 24: {
                        IsXcpLoggingEnabled = input.ReadBool();
                        break;
                    }
                    case 32: {
                        PauseTimeInNanoseconds = input.ReadInt64();
                        break;
                    }
                    // Field 5 is accepted only with wire type 1; if it arrives with another wire
                    // type, it goes to the unknown fields.
                    case 41: {
                        AccelerationFactor = input.ReadDouble();
                        break;
                    }
                    case 48: {
                        StepTimeInNanoseconds = input.ReadInt64();
                        break;
                    }
                    case 56: {
                        StopTimeInNanoseconds = input.ReadInt64();
                        break;
                    }
                    case 64: {
                        SimulationTimeInNanoseconds = input.ReadInt64();
                        break;
                    }
                    case 72: {
                        IsEventTracingEnabled = input.ReadBool();
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Carries one int64 simulation time as field 1. A zero time cannot be told apart from an
    /// absent one and gives an empty encoding.
    /// </summary>
    [DebuggerDisplay("{ToString(),nq}")]
    internal sealed class Starting : IMessage<Starting>, IMessage, IEquatable<Starting>, IDeepCloneable<Starting>, IBufferMessage
    {
        private static readonly MessageParser<Starting> _parser = new MessageParser<Starting>(() => new Starting());
        private UnknownFieldSet _unknownFields;


        /// <summary>Field number for the "simulation_time_in_nanoseconds" field.</summary>
        public const int SimulationTimeInNanosecondsFieldNumber = 1;
        private long simulationTimeInNanoseconds_;

        [DebuggerNonUserCode]
        public static MessageParser<Starting> Parser
        {
            get
            {
                return _parser;
            }
        }

        [DebuggerNonUserCode]
        public static global::Google.Protobuf.Reflection.MessageDescriptor Descriptor
        {
            get
            {
                return VeosSimulatorReflection.Descriptor.MessageTypes[46];
            }
        }

        [DebuggerNonUserCode]
        global::Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor
        {
            get
            {
                return Descriptor;
            }
        }

        [DebuggerNonUserCode]
        public Starting()
        {
        }

        [DebuggerNonUserCode]
        public Starting(Starting other) : this()
        {
            // The single scalar is copied by value; only the unknown fields need cloning.
            simulationTimeInNanoseconds_ = other.simulationTimeInNanoseconds_;
            _unknownFields = global::Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
        }

        [DebuggerNonUserCode]
        public Starting Clone()
        {
            return new Starting(this);
        }

        [DebuggerNonUserCode]
        public long SimulationTimeInNanoseconds
        {
            get {
                return simulationTimeInNanoseconds_;
            }
            set {
                simulationTimeInNanoseconds_ = value;
            }
        }

        [DebuggerNonUserCode]
        public override bool Equals(object other)
        {
            return Equals(other as Starting);
        }

        [DebuggerNonUserCode]
        public bool Equals(Starting other)
        {
            if (other == null) {
                return false;
            }
            if (object.ReferenceEquals(other, this)) {
                return true;
            }
            if (SimulationTimeInNanoseconds != other.SimulationTimeInNanoseconds) return false;
            return object.Equals(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public override int GetHashCode()
        {
            int hash = 1;
            // For example, a time of 2^32 ns hashes as (int)2^32 ^ (int)(2^32 >> 32) = 0 ^ 1 = 1,
            // so hash becomes 1 ^ 1 = 0.
            if (SimulationTimeInNanoseconds != 0L) hash ^= SimulationTimeInNanoseconds.GetHashCode();
            if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
            }
            return hash;
        }

        [DebuggerNonUserCode]
        public override string ToString()
        {
            return JsonFormatter.ToDiagnosticString(this);
        }

        [DebuggerNonUserCode]
        public void WriteTo(CodedOutputStream output)
        {
            output.WriteRawMessage(this);
        }

        [DebuggerNonUserCode]
        void IBufferMessage.InternalWriteTo(ref WriteContext output)
        {
            if (SimulationTimeInNanoseconds != 0L)
            {
                // Tag 8 is field 1 as a varint, which matches ReadInt64 on the parse side.
                output.WriteRawTag(8);
                output.WriteInt64(SimulationTimeInNanoseconds);
            }
            if (_unknownFields != null)
            {
                _unknownFields.WriteTo(ref output);
            }
        }

        [DebuggerNonUserCode]
        public int CalculateSize()
        {
            int size = 0;
            if (SimulationTimeInNanoseconds != 0L)
            {
                // For example, 1 ns fits one varint byte, for a size of 2; any negative time takes
                // ten varint bytes, for a size of 11.
                size += 1 + CodedOutputStream.ComputeInt64Size(SimulationTimeInNanoseconds);
            }
            if (_unknownFields != null)
            {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [DebuggerNonUserCode]
        public void MergeFrom(Starting other)
        {
            if (other == null)
            {
                return;
            }
            // A zero source time leaves this instance's time as it is.
            if (other.SimulationTimeInNanoseconds != 0L)
            {
                SimulationTimeInNanoseconds = other.SimulationTimeInNanoseconds;
            }
            _unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [DebuggerNonUserCode]
        public void MergeFrom(CodedInputStream input)
        {
            input.ReadRawMessage(this);
        }

        [DebuggerNonUserCode]
        void IBufferMessage.InternalMergeFrom(ref ParseContext input)
        {
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                if ((tag & 7) == 4) {
                // Abort on any end group tag.
                return;
                }
                switch (tag)
                {
                    default:
                        // Tags other than 8 are kept in the unknown field set so that WriteTo can
                        // reproduce them.
                        _unknownFields = global::Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8: {
                        // A repeated field 1 overwrites the earlier value, so the last occurrence
                        // wins.
                        SimulationTimeInNanoseconds = input.ReadInt64();
                        break;
                    }
                }
            }
        }
    }
}
