using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Simulation;

/// <summary>
/// Holds the information about an executable application reported by the VEOS Simulator.
/// </summary>
internal sealed record ExecutableApplication : IExecutableApplication
{
    /// <inheritdoc />
    public required IReadOnlyList<IApplicationProcess> ApplicationProcesses { get; init; }

    /// <inheritdoc />
    public string Author { get; init; } = string.Empty;

    /// <inheritdoc />
    public DateTime BuildTime { get; init; }

    /// <inheritdoc />
    public string Description { get; init; } = string.Empty;

    /// <inheritdoc />
    public string FilePath { get; init; } = string.Empty;

    /// <inheritdoc />
    public string Hash { get; init; } = string.Empty;

    /// <inheritdoc />
    public Guid Id { get; init; }

    /// <inheritdoc />
    public string Name { get; init; } = string.Empty;
}
