namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents an object containing the current information about the simulation.
/// </summary>
public sealed class PreLoadedEventArgs : SimulationStateEventArgs
{
    /// <summary>
    /// Converts to string.
    /// </summary>
    /// <returns>Returns all properties and their values as string.</returns>
    public override string ToString()
    {
        // This repeats the base property list instead of calling base.ToString(). A property added
        // to SimulationStateEventArgs must also be added here. ExecutableApplication prints
        // through its own ToString.
        return $"{nameof(PreLoadedEventArgs)} " +
            $"{{ " +
            $"{nameof(ExecutableApplication)} = {ExecutableApplication}" +
            $", {nameof(ElapsedRealTimeSinceSimulationStart)} = {ElapsedRealTimeSinceSimulationStart}" +
            $", {nameof(SimulationTime)} = {SimulationTime}" +
            $", {nameof(State)} = {State}" +
            $", {nameof(Event)} = {Event}" +
            $" }}";
    }

    /// <summary>
    /// Gets the loaded <see cref="IExecutableApplication"/>.
    /// </summary>
    public required IExecutableApplication ExecutableApplication { get; init; }
}
