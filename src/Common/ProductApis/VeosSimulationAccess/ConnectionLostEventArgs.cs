namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Contains the information of the <see cref="IVeosAccess.ConnectionLost"/> event.
/// </summary>
public sealed class ConnectionLostEventArgs : EventArgs
{
    /// <summary>
    /// Gets the VEOS end point whose connection was lost.
    /// </summary>
    public required IVeosEndPoint EndPoint { get; init; }

    /// <summary>
    /// Converts to string.
    /// </summary>
    /// <returns>Returns all properties and their values as string.</returns>
    public override string ToString()
    {
        return $"{nameof(ConnectionLostEventArgs)} {{ {nameof(EndPoint)} = {EndPoint} }}";
    }
}
