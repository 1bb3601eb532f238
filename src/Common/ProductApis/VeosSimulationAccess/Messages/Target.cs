namespace torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

/// <summary>
/// Specifies the possible message target.
/// </summary>
public enum Target
{
    /// <summary>
    /// The message target is unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// The log file is the target.
    /// </summary>
    LogFile,

    /// <summary>
    /// The log view is the target.
    /// </summary>
    LogView
}
