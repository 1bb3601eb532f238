namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Specifies the possible simulation setting.
/// </summary>
public enum SimulationSetting
{
    /// <summary>
    /// The simulation setting is unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// The simulation setting is pause time.
    /// </summary>
    PauseTime,

    /// <summary>
    /// The simulation setting is step time.
    /// </summary>
    StepTime,

    /// <summary>
    /// The simulation setting is stop time.
    /// </summary>
    StopTime,

    /// <summary>
    /// The simulation setting is acceleration factor.
    /// </summary>
    AccelerationFactor,

    /// <summary>
    /// The simulation setting is bus logging.
    /// </summary>
    IsBusLoggingEnabled,

    /// <summary>
    /// The simulation setting is simulation logging.
    /// </summary>
    IsSimulationLoggingEnabled,

    /// <summary>
    /// The simulation setting is XCP logging.
    /// </summary>
    IsXcpLoggingEnabled,

    /// <summary>
    /// The simulation setting is event tracing.
    /// </summary>
    IsEventTracingEnabled
}
