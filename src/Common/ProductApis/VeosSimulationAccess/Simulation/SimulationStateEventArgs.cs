namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents an object containing the current information about the simulation.
/// </summary>
public class SimulationStateEventArgs : EventArgs
{
    /// <summary>
    /// Converts to string.
    /// </summary>
    /// <returns>Returns all properties and their values as string.</returns>
    public override string ToString()
    {
        // ElapsedRealTimeSinceSimulationStart is nullable and prints as empty when unset.
        // PreLoadedEventArgs and PreLoadingEventArgs copy this list into their own ToString, so a
        // change here must be made there as well.
        return $"{nameof(SimulationStateEventArgs)} " +
            $"{{ " +
            $"{nameof(ElapsedRealTimeSinceSimulationStart)} = {ElapsedRealTimeSinceSimulationStart}" +
            $", {nameof(SimulationTime)} = {SimulationTime}" +
            $", {nameof(State)} = {State}" +
            $", {nameof(Event)} = {Event}" +
            $" }}";
    }

    /// <summary>
    /// Gets the elapsed real time since the simulation started.
    /// </summary>
    public TimeSpan? ElapsedRealTimeSinceSimulationStart { get; init; }

    /// <summary>
    /// Gets the current simulation time.
    /// </summary>
    public SimulationTime SimulationTime { get; init; }

    /// <summary>
    /// Gets the <see cref="SimulationState"/> the simulation notification is valid for.
    /// </summary>
    public SimulationState State { get; init; }

    /// <summary>
    /// Gets the <see cref="SimulationEvent"/> that has occurred.
    /// </summary>
    public SimulationEvent Event { get; init; }
}
