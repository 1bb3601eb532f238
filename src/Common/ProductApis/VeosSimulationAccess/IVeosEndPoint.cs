using System;
using System.Net;

namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Represents a VEOS end point used by VEOS connections.
/// </summary>
public interface IVeosEndPoint
{
    /// <summary>
    /// Gets the name of the host.
    /// </summary>
    /// <value>The name of the host.</value>
    string HostName { get; }

    /// <summary>
    /// Gets the VEOS installation path.
    /// </summary>
    /// <value>The VEOS installation path.</value>
    string InstallationPath { get; }

    /// <summary>
    /// Gets the IP address.
    /// </summary>
    /// <value>The IP address.</value>
    IPAddress IpAddress { get; }

    /// <summary>
    /// Gets a value indicating whether the end point is the local host.
    /// </summary>
    /// <value><see langword="true"/> when this end point is the local host, <see langword="false"/> otherwise.</value>
    bool IsLocal { get; }

    /// <summary>
    /// Gets the VEOS version.
    /// </summary>
    /// <value>The VEOS version.</value>
    Version Version { get; }
}
