namespace torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

/// <summary>
/// Specifies the possible message parameter kind.
/// </summary>
public enum ParameterKind
{
    /// <summary>
    /// The parameter kind is unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// The parameter kind normal.
    /// </summary>
    Normal,

    /// <summary>
    /// The parameter kind is path link.
    /// </summary>
    PathLink
}
