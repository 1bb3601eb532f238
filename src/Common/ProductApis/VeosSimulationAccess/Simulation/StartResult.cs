namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents the result of a start simulation process.
/// </summary>
public readonly record struct StartResult
{
    /// <summary>
    /// Specifies whether the simulation has been started (true) or not.
    /// </summary>
    public bool StateChanged { get; init; }

    /// <summary>
    /// Represents the current time (<see cref="Simulation.SimulationTime"/>) of the simulation.
    /// </summary>
    public required SimulationTime SimulationTime { get; init; }
}
