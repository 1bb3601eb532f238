namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Specifies the possible connection state.
/// </summary>
public enum ConnectionState
{
    /// <summary>
    /// The connection state is unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// The object is not connected.
    /// </summary>
    NotConnected,

    /// <summary>
    /// The object is connected.
    /// </summary>
    Connected,

    /// <summary>
    /// The connection is lost.
    /// </summary>
    Unplugged
}
