namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents an object containing the current information about the simulation.
/// </summary>
public sealed class PreLoadingEventArgs : SimulationStateEventArgs
{
    /// <summary>
    /// Converts to string.
    /// </summary>
    /// <returns>Returns all properties and their values as string.</returns>
    public override string ToString()
    {
        // This matches the base class text but starts with OsaFileName. The base list is copied,
        // not inherited, so a new base property must also be added here.
        return $"{nameof(PreLoadingEventArgs)} " +
            $"{{ " +
            $"{nameof(OsaFileName)} = {OsaFileName}" +
            $", {nameof(ElapsedRealTimeSinceSimulationStart)} = {ElapsedRealTimeSinceSimulationStart}" +
            $", {nameof(SimulationTime)} = {SimulationTime}" +
            $", {nameof(State)} = {State}" +
            $", {nameof(Event)} = {Event}" +
            $" }}";
    }

    /// <summary>
    /// Gets the loaded OSA file name.
    /// </summary>
    public required string OsaFileName { get; init; }
}
