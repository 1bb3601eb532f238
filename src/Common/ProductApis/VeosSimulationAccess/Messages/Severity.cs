namespace torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

/// <summary>
/// Specifies the possible message severity.
/// </summary>
public enum Severity
{
    /// <summary>
    /// The message severity is unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// The message severity is information.
    /// </summary>
    Info,

    /// <summary>
    /// The message severity is warning.
    /// </summary>
    Warning,

    /// <summary>
    /// The message severity is error.
    /// </summary>
    Error,

    /// <summary>
    /// The message severity is trace.
    /// </summary>
    Trace
}
