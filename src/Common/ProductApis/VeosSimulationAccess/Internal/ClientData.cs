using System.Diagnostics.CodeAnalysis;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal;

/// <summary>
/// Identifies a process and a host.
/// </summary>
[SuppressMessage("Design", "IDE0079")]
[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
internal record ClientData
{
    /// <summary>
    /// Gets the name of the VEOS client host.
    /// </summary>
    public required string HostName { get; init; }

    /// <summary>
    /// Gets the ID of the VEOS simulation client process.
    /// </summary>
    public int ProcessId { get; init; }

    /// <summary>
    /// Gets the name of the VEOS simulation client process.
    /// </summary>
    public required string ProcessName { get; init; }

    /// <summary>
    /// Gets the user name.
    /// </summary>
    public required string UserName { get; init; }
}
