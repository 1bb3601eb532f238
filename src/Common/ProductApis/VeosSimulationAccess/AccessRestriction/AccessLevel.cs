namespace torneTec.Common.ProductApis.VeosSimulationAccess.AccessRestriction;

/// <summary>
/// Specifies the possible access levels.
/// </summary>
public enum AccessLevel
{
    /// <summary>
    /// The access level is unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// The basic level has read-only access without any write or control permissions.
    /// </summary>
    Basic,

    /// <summary>
    /// The shared level has reading, writing and controlling permissions on simulation objects.
    /// </summary>
    Shared,

    /// <summary>
    /// The exclusive level has reading, writing and controlling permissions on all simulation objects.
    /// </summary>
    Exclusive
}
