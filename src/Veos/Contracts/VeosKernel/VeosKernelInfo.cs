/*
 * Holds three strings (host name, root directory path and version) as a Protocol Buffers message
 * and converts it to and from the protobuf binary wire format. The static parser creates an empty
 * instance and fills it through MergeFrom from a CodedInputStream. Writing pairs CalculateSize,
 * which sizes the buffer, with WriteTo, which must emit exactly that many bytes. Empty fields are
 * never written. Tags this message does not know are kept in the unknown-field set, so they
 * survive a parse-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace torneTec.Veos.Contracts.VeosKernel {

  /// <summary>
  /// Equality, hashing, cloning, both merge paths and both serialization methods all cover the same
  /// three fields plus the unknown fields, so a new field must be added to each of them to keep
  /// them consistent.
  /// </summary>
  internal sealed class VeosKernelInfo : pb::IMessage<VeosKernelInfo>
  {
    /// <summary>
    /// The factory gives the parser a fresh, all-empty instance to merge each input into.
    /// </summary>
    private static readonly pb::MessageParser<VeosKernelInfo> _parser = new pb::MessageParser<VeosKernelInfo>(() => new VeosKernelInfo());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, and every use below checks for
    /// null or passes the null through.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "host_name" field.</summary>
    public const int HostNameFieldNumber = 1;
    /// <summary>Field number for the "root_directory_path" field.</summary>
    public const int RootDirectoryPathFieldNumber = 2;
    /// <summary>Field number for the "version" field.</summary>
    public const int VersionFieldNumber = 3;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 60 picks this message's entry by position in the descriptor's message list, so it
      // must match where the message is declared there.
      get { return global::torneTec.Veos.Contracts.VeosKernel.VeosKernelServiceReflection.Descriptor.MessageTypes[60]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>Parser for this message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<VeosKernelInfo> Parser {
      get { return _parser; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VeosKernelInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VeosKernelInfo(VeosKernelInfo other) : this() {
      hostName_ = other.hostName_;
      rootDirectoryPath_ = other.rootDirectoryPath_;
      version_ = other.version_;
      // The strings are immutable and can be shared, but the unknown-field set is cloned so that
      // later merges into the copy leave the source unchanged.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public VeosKernelInfo Clone() {
      return new VeosKernelInfo(this);
    }

    private string hostName_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string HostName {
      get { return hostName_; }
      set {
        // Null is rejected with an ArgumentNullException, so each string field stays non-null and
        // the Length checks elsewhere need no null test.
        hostName_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string rootDirectoryPath_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string RootDirectoryPath {
      get { return rootDirectoryPath_; }
      set {
        rootDirectoryPath_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    private string version_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Version {
      get { return version_; }
      set {
        version_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as VeosKernelInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(VeosKernelInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (HostName != other.HostName) return false;
      if (RootDirectoryPath != other.RootDirectoryPath) return false;
      if (Version != other.Version) return false;
      // Strings are compared by value. The static object.Equals treats two null unknown-field sets
      // as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-empty field, skipping empty strings, so an
      // instance with all defaults hashes to 1.
      int hash = 1;
      if (HostName.Length != 0) hash ^= HostName.GetHashCode();
      if (RootDirectoryPath.Length != 0) hash ^= RootDirectoryPath.GetHashCode();
      if (Version.Length != 0) hash ^= Version.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HostName.Length != 0) {
        // Tag 10 is field number 1 shifted left by three bits and ORed with wire type 2
        // (length-delimited): 1×8+2=10. Tags 18 and 26 follow the same rule for fields 2 and 3.
        output.WriteRawTag(10);
        output.WriteString(HostName);
      }
      if (RootDirectoryPath.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(RootDirectoryPath);
      }
      if (Version.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Version);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (HostName.Length != 0) {
        // One byte for the tag plus the length prefix and the UTF-8 bytes, so "abc" takes 1+1+3=5
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HostName);
      }
      if (RootDirectoryPath.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(RootDirectoryPath);
      }
      if (Version.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Version);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(VeosKernelInfo other) {
      if (other == null) {
        return;
      }
      // Only non-empty values overwrite, so an empty string in the other message never clears a
      // value already set here.
      if (other.HostName.Length != 0) {
        HostName = other.HostName;
      }
      if (other.RootDirectoryPath.Length != 0) {
        RootDirectoryPath = other.RootDirectoryPath;
      }
      if (other.Version.Length != 0) {
        Version = other.Version;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears twice
      // keeps the last value read.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag other than the three known ones is stored with its value in the
            // unknown-field set instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            HostName = input.ReadString();
            break;
          }
          case 18: {
            RootDirectoryPath = input.ReadString();
            break;
          }
          case 26: {
            Version = input.ReadString();
            break;
          }
        }
      }
    }

  }

}

#endregion Designer generated code
