/*
 * Protocol enumeration of where a service message is meant to go, with each member bound to its
 * protobuf name through OriginalName. Unspecified is zero, the proto3 default for an unset field.
 * The values 0 to 2 line up in order with the public Target enum's Unknown, LogFile and LogView.
 */
using System.Diagnostics.CodeAnalysis;
using Google.Protobuf.Reflection;

namespace torneTec.Veos.Contracts.VeosConnectionService;

[SuppressMessage("Naming", "CA1707:Remove the underscores from member name")]
[SuppressMessage("Naming", "CA1711:The Enum suffix is not appropriate for this type name")]
[SuppressMessage("Design", "CA1027:Mark enums with FlagsAttribute")]
[SuppressMessage("Design", "CA1028:Enum Storage should be Int32", Justification = "Auto-generated code.")]
[SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "Auto-generated code.")]
internal enum MessageTarget
{
    /// <summary>
    /// Unspecified.
    /// </summary>
    [OriginalName("MESSAGETARGET_UNSPECIFIED")]
    Unspecified = 0,

    /// <summary>
    /// The log file.
    /// </summary>
    [OriginalName("MESSAGETARGET_LOG_FILE")]
    LogFile = 1,

    /// <summary>
    /// The log view.
    /// </summary>
    [OriginalName("MESSAGETARGET_LOG_VIEW")]
    LogView = 2
}
