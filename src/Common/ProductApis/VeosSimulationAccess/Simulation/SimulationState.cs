namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Specifies the possible simulation state.
/// </summary>
public enum SimulationState
{
    /// <summary>
    /// The simulation state is unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// The simulation state is unloaded.
    /// </summary>
    Unloaded,

    /// <summary>
    /// The simulation state is pre-loaded.
    /// </summary>
    PreLoaded,

    /// <summary>
    /// The simulation state is stopped.
    /// </summary>
    Stopped,

    /// <summary>
    /// The simulation state is running.
    /// </summary>
    Running,

    /// <summary>
    /// The simulation state is paused.
    /// </summary>
    Paused,

    /// <summary>
    /// The simulation state is terminated.
    /// </summary>
    Terminated,

    /// <summary>
    /// The simulation state is unloading.
    /// </summary>
    Unloading,

    /// <summary>
    /// The simulation state is pre-loading.
    /// </summary>
    PreLoading,

    /// <summary>
    /// The simulation state is loading.
    /// </summary>
    Loading,

    /// <summary>
    /// The simulation state is stopping.
    /// </summary>
    Stopping,

    /// <summary>
    /// The simulation state is starting.
    /// </summary>
    Starting,

    /// <summary>
    /// The simulation state is continuing.
    /// </summary>
    Continuing,

    /// <summary>
    /// The simulation state is pausing.
    /// </summary>
    Pausing,

    /// <summary>
    /// The simulation state is terminating.
    /// </summary>
    Terminating
}
