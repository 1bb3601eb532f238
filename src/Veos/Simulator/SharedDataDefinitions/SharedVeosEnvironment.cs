using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Config;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

namespace torneTec.Veos.Simulator.SharedDataDefinitions;

/// <summary>
/// Ports, local configuration and file locations shared by the VEOS Simulator and its clients.
/// </summary>
internal static class SharedVeosEnvironment
{
    /// <summary>
    /// The well-known port of the VEOS Simulation Service.
    /// </summary>
    public const int ServicePort = 50321;

    /// <summary>
    /// The port of the VEOS Simulator kernel when no configuration names another.
    /// </summary>
    public const int DefaultSimulatorPort = 50322;

    /// <summary>
    /// Gets the simulator port set by the environment variable VEOS_SIMULATOR_PORT, or <c>null</c> when it is not set.
    /// </summary>
    public static int? OverriddenSimulatorPort
        => int.TryParse(Environment.GetEnvironmentVariable("VEOS_SIMULATOR_PORT"), out var port) ? port : null;

    /// <summary>
    /// Reads the configuration of the locally installed VEOS Simulator of the major.minor version,
    /// or returns <c>null</c> when no configuration file exists for it.
    /// </summary>
    public static T? ReadConfig<T>(Version version)
        where T : GenericVeosSimulatorSettings, new()
    {
        var configFilePath = Path.Combine(new SimulationAccessEnvironment().VeosConfigDirectoryPath, $"{version.ToString(2)}.config");
        if (!File.Exists(configFilePath))
        {
            return null;
        }

        var (port, executablePath) = SimulatorConfigFileReader.ReadConfigForLocalSimulator(version);
        return new T { SimulatorPort = port, ExecutablePath = executablePath };
    }

    /// <summary>
    /// Returns the path of a log file in the per-user log folder of the VEOS version; the folder is created if missing.
    /// </summary>
    public static string GetLogFilePath(string fileName, Version version)
    {
        var directoryPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
            "tornetec",
            "VEOS",
            version.ToString(2),
            "Log");
        Directory.CreateDirectory(directoryPath);
        return Path.Combine(directoryPath, fileName);
    }
}
