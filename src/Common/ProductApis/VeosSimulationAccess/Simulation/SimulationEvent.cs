namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Specifies the possible simulation event.
/// </summary>
public enum SimulationEvent
{
    /// <summary>
    /// Simulation event continued.
    /// </summary>
    Continued,

    /// <summary>
    /// Simulation event continuing.
    /// </summary>
    Continuing,

    /// <summary>
    /// Simulation event loaded.
    /// </summary>
    Loaded,

    /// <summary>
    /// Simulation event loading.
    /// </summary>
    Loading,

    /// <summary>
    /// Simulation event paused.
    /// </summary>
    Paused,

    /// <summary>
    /// Simulation event pausing.
    /// </summary>
    Pausing,

    /// <summary>
    /// Simulation event pre-loaded.
    /// </summary>
    PreLoaded,

    /// <summary>
    /// Simulation event pre-loading.
    /// </summary>
    PreLoading,

    /// <summary>
    /// Simulation event started.
    /// </summary>
    Started,

    /// <summary>
    /// Simulation event starting.
    /// </summary>
    Starting,

    /// <summary>
    /// Simulation event stopped.
    /// </summary>
    Stopped,

    /// <summary>
    /// Simulation event stopping.
    /// </summary>
    Stopping,

    /// <summary>
    /// Simulation event terminated.
    /// </summary>
    Terminated,

    /// <summary>
    /// Simulation event terminating.
    /// </summary>
    Terminating,

    /// <summary>
    /// Simulation event unloaded.
    /// </summary>
    Unloaded,

    /// <summary>
    /// Simulation event unloading.
    /// </summary>
    Unloading
}
