using System.Collections.Generic;

namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Represents a result obtained by calling the <see cref="IVeosAccessFactory.ScanForVeosEndPoints()"/> method.
/// </summary>
public interface IScanResult
{
    /// <summary>
    /// Gets the found VEOS end points.
    /// </summary>
    /// <value>The VEOS end points found.</value>
    IReadOnlyList<IVeosEndPoint> EndPoints { get; }
}
