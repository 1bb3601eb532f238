using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Simulation;

/// <summary>
/// Holds the information about an application process of an executable application.
/// </summary>
internal sealed record ApplicationProcess : IApplicationProcess
{
    /// <inheritdoc />
    public uint ApplicationId { get; init; }

    /// <inheritdoc />
    public string Author { get; init; } = string.Empty;

    /// <inheritdoc />
    public DateTime BuildTime { get; init; }

    /// <inheritdoc />
    public string Description { get; init; } = string.Empty;

    /// <inheritdoc />
    public Factor Drift { get; init; }

    /// <inheritdoc />
    public IReadOnlyList<IApplicationProcessFeature> Features { get; set; } = [];

    /// <inheritdoc />
    public string Hash { get; init; } = string.Empty;

    /// <inheritdoc />
    public Guid Id { get; init; }

    /// <inheritdoc />
    public ApplicationProcessKind Kind { get; init; }

    /// <inheritdoc />
    public string Name { get; init; } = string.Empty;

    /// <inheritdoc />
    public string NormalizedName { get; init; } = string.Empty;

    /// <inheritdoc />
    public SimulationTime Offset { get; init; }
}
