namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents an application process feature.
/// </summary>
public interface IApplicationProcessFeature
{
    /// <summary>
    /// Gets the key.
    /// </summary>
    /// <value>The key.</value>
    string Key { get; }

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <value>The value.</value>
    string Value { get; }
}
