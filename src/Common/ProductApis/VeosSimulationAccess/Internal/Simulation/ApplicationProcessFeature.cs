using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Simulation;

/// <summary>
/// Holds a key and value describing a feature of an application process.
/// </summary>
internal sealed record ApplicationProcessFeature : IApplicationProcessFeature
{
    /// <inheritdoc />
    public string Key { get; init; } = string.Empty;

    /// <inheritdoc />
    public string Value { get; init; } = string.Empty;
}
