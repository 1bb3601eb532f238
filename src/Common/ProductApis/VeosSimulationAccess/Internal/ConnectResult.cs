using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal;

/// <summary>
/// Contains connection information.
/// </summary>
internal sealed record ConnectResult : IConnectResult
{
    /// <inheritdoc />
    public required IVeosEndPoint EndPoint { get; init; }

    /// <inheritdoc />
    public IExecutableApplication? ExecutableApplication { get; init; }

    /// <inheritdoc />
    public required IEnumerable<IFile> Files { get; init; }

    /// <inheritdoc />
    public SimulationState State { get; init; }

    /// <inheritdoc />
    public TimeSpan ElapsedRealTimeSinceSimulationStart { get; init; }
}
