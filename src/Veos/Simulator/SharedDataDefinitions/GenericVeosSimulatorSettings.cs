namespace torneTec.Veos.Simulator.SharedDataDefinitions;

/// <summary>
/// Settings of a locally installed VEOS Simulator.
/// </summary>
internal class GenericVeosSimulatorSettings
{
    /// <summary>
    /// Gets or sets the port of the VEOS Simulator kernel.
    /// </summary>
    public int SimulatorPort { get; set; }

    /// <summary>
    /// Gets or sets the path of the executable that starts and stops the VEOS Simulator.
    /// </summary>
    public string ExecutablePath { get; set; } = string.Empty;
}
