namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents the result of unloading FMUs or models.
/// </summary>
public readonly record struct UnloadResult
{
    /// <summary>
    /// Indicates if the simulation state has changed.
    /// </summary>
    public bool StateChanged { get; init; }

    /// <summary>
    /// The current simulation time.
    /// </summary>
    public required SimulationTime SimulationTime { get; init; }
}
