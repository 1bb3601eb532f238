using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Contains the information of the <see cref="IVeosAccess.ConnectionReestablished"/> event.
/// </summary>
public sealed class ConnectionReestablishedEventArgs : EventArgs
{
    /// <summary>
    /// Gets the VEOS end point that is connected again.
    /// </summary>
    public required IVeosEndPoint EndPoint { get; init; }

    /// <summary>
    /// Gets the elapsed real-time since simulation start.
    /// </summary>
    public TimeSpan ElapsedRealTimeSinceSimulationStart { get; init; }

    /// <summary>
    /// Gets the executable application, or <c>null</c> when none is loaded.
    /// </summary>
    public IExecutableApplication? ExecutableApplication { get; init; }

    /// <summary>
    /// Gets the files.
    /// </summary>
    public required IEnumerable<IFile> Files { get; init; }

    /// <summary>
    /// Gets the simulation state.
    /// </summary>
    public SimulationState State { get; init; }

    /// <summary>
    /// Converts to string.
    /// </summary>
    /// <returns>Returns all properties and their values as string.</returns>
    public override string ToString()
    {
        return $"{nameof(ConnectionReestablishedEventArgs)} {{ {nameof(EndPoint)} = {EndPoint}, {nameof(State)} = {State} }}";
    }
}
