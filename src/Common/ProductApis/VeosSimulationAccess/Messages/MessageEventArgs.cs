using System.Net;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

/// <summary>
/// Provides information about information, warning, and error messages.
/// </summary>
public sealed class MessageEventArgs : EventArgs
{
    /// <summary>
    /// Gets the IP address of the VEOS Simulator.
    /// </summary>
    public IPAddress? IpAddress { get; init; }

    /// <summary>
    /// Gets the message.
    /// </summary>
    public required IMessage Message { get; init; }

    /// <inheritdoc />
    public override string ToString() => $"{nameof(Message)}(\"{Message}\")";
}
