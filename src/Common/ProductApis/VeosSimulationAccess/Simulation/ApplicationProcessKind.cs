namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Specifies the possible application process kind.
/// </summary>
public enum ApplicationProcessKind
{
    /// <summary>
    /// The kind of the application process is unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// The kind of the application process is VEcu.
    /// </summary>
    VEcu,

    /// <summary>
    /// The kind of the application process is controller.
    /// </summary>
    Controller,

    /// <summary>
    /// The kind of the application process is environment.
    /// </summary>
    Environment,

    /// <summary>
    /// The kind of the application process is adaptive VEcu.
    /// </summary>
    AdaptiveVEcu,

    /// <summary>
    /// The kind of the application process is simulator extension.
    /// </summary>
    SimulatorExtension
}
