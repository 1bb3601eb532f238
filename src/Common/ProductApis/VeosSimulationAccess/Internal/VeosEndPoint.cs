namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal;

using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;

/// <summary>
/// Holds all the necessary data to communicate with a VEOS endpoint.
/// </summary>
internal sealed record VeosEndPoint : IVeosEndPoint
{
    /// <inheritdoc />
    public string? HostName { get; init; }

    /// <inheritdoc />
    public string? InstallationPath { get; init; }

    /// <inheritdoc />
    public required IPAddress IpAddress { get; init; }

    /// <inheritdoc />
    public bool IsLocal
    {
        get
        {
            // Only loopback addresses count as local; the machine's own network address is treated
            // as remote.
            return IPAddress.IsLoopback(this.IpAddress);
        }
    }

    /// <inheritdoc />
    public required Version Version { get; init; }
}
