namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents the result of a stop simulation process.
/// </summary>
public readonly record struct StopResult
{
    /// <summary>
    /// Specifies whether the simulation has been stopped (true) or not.
    /// </summary>
    public bool StateChanged { get; init; }

    /// <summary>
    /// Represents the current time (<see cref="Simulation.SimulationTime"/>) of the simulation.
    /// </summary>
    public required SimulationTime SimulationTime { get; init; }
}
