namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Specifies the file kind.
/// </summary>
public enum FileKind
{
    /// <summary>
    /// The file kind is unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// The file kind is log file.
    /// </summary>
    LogFile
}
