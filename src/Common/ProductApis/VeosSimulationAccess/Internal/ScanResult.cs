namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal;

using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Holds the result of a <see cref="IVeosAccessFactory.ScanForVeosEndPoints"/> call.
/// </summary>
internal sealed record ScanResult : IScanResult
{
    /// <inheritdoc />
    public required IReadOnlyList<IVeosEndPoint> EndPoints { get; init; }
}
