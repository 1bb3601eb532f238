using System.Diagnostics.CodeAnalysis;
using Google.Protobuf.Reflection;

namespace torneTec.Veos.Contracts.VeosConnectionService;

/// <summary>
/// Values mirror the wire enum and must keep their numbers; Unspecified (0) is what an unset field
/// decodes to, so it is distinct from Ok.
/// </summary>
[SuppressMessage("Naming", "CA1707:Remove the underscores from member name")]
[SuppressMessage("Naming", "CA1711:The Enum suffix is not appropriate for this type name")]
[SuppressMessage("Design", "CA1027:Mark enums with FlagsAttribute")]
[SuppressMessage("Design", "CA1028:Enum Storage should be Int32", Justification = "Auto-generated code.")]
[SuppressMessage("Naming", "CA1720:Identifier contains type name", Justification = "Auto-generated code.")]
internal enum FaultKind
{
    /// <summary>
    /// Unspecified.
    /// </summary>
    [OriginalName("FAULTKIND_UNSPECIFIED")]
    Unspecified = 0,

    /// <summary>
    /// There was no fault condition.
    /// </summary>
    [OriginalName("FAULTKIND_OK")]
    Ok = 1,

    /// <summary>
    /// There was an error.
    /// </summary>
    [OriginalName("FAULTKIND_ERROR")]
    Error = 2,

    /// <summary>
    /// An access restriction violation occurred.
    /// </summary>
    [OriginalName("FAULTKIND_ACCESS_RESTRICTION")]
    AccessRestriction = 3
}
