using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Config;

namespace torneTec.Veos.Simulator.SharedDataDefinitions;

/// <summary>
/// Reads the settings of a locally installed VEOS Simulator from the legacy configuration location.
/// </summary>
internal static class LegacyVeosSimulatorSettingsProvider
{
    /// <summary>
    /// Returns the settings of the major.minor version, or <c>null</c> when no valid legacy configuration exists.
    /// </summary>
    public static GenericVeosSimulatorSettings? ReadConfig(Version version)
        => VeosKernelConfigFile.TryReadConfigForLocalVeosKernel(version, out var config)
            ? new GenericVeosSimulatorSettings { SimulatorPort = config.VeosKernelServicePort, ExecutablePath = config.ExecutablePath }
            : null;
}
