using System.Diagnostics.CodeAnalysis;
using Google.Protobuf.Reflection;

namespace torneTec.Veos.Contracts.VeosConnectionService;

/// <summary>
/// The numbers differ from the public Severity enum, which has Unknown at 0 but places Trace last
/// as well; mapping must go by name, not by casting.
/// </summary>
[SuppressMessage("Naming", "CA1707:Remove the underscores from member name")]
[SuppressMessage("Naming", "CA1711:The Enum suffix is not appropriate for this type name")]
[SuppressMessage("Design", "CA1027:Mark enums with FlagsAttribute")]
[SuppressMessage("Design", "CA1028:Enum Storage should be Int32", Justification = "Auto-generated code.")]
[SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "Auto-generated code.")]
internal enum MessageSeverity
{
    /// <summary>
    /// Unspecified.
    /// </summary>
    [OriginalName("MESSAGESEVERITY_UNSPECIFIED")]
    Unspecified = 0,

    /// <summary>
    /// The message is of severity info.
    /// </summary>
    [OriginalName("MESSAGESEVERITY_INFO")]
    Info = 1,

    /// <summary>
    /// The message is of severity warning.
    /// </summary>
    [OriginalName("MESSAGESEVERITY_WARNING")]
    Warning = 2,

    /// <summary>
    /// The message is of severity error.
    /// </summary>
    [OriginalName("MESSAGESEVERITY_ERROR")]
    Error = 3,

    /// <summary>
    /// The message is of severity trace.
    /// </summary>
    [OriginalName("MESSAGESEVERITY_TRACE")]
    Trace = 4
}
