namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Contains the settings for connecting to the VEOS Simulator.
/// </summary>
public sealed class ConnectSettings
{
    /// <summary>
    /// Gets or sets a value indicating whether a lost connection is reestablished automatically.
    /// </summary>
    public bool AutomaticReconnect { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the simulation time is received periodically while the simulation runs.
    /// </summary>
    public bool ReceivePeriodicSimulationTime { get; set; }

    /// <summary>
    /// Converts to string.
    /// </summary>
    /// <returns>Returns all properties and their values as string.</returns>
    public override string ToString()
    {
        return $"{nameof(AutomaticReconnect)} = {AutomaticReconnect}, {nameof(ReceivePeriodicSimulationTime)} = {ReceivePeriodicSimulationTime}";
    }
}
