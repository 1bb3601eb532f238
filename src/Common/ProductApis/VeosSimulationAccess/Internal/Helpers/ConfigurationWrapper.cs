/*
 * Reads the access layer's settings once, when the process-wide Instance is created. Each key is
 * looked up first as an environment variable, then as a file named after the key in a per-user
 * dsenv directory, then in a machine-wide one, and a built-in default is used when none is found
 * or the value does not parse. Every override found is recorded as a message, and these messages
 * are emitted only when ShowConfigurationMessages is called.
 */
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

internal class ConfigurationWrapper
{
    public static ConfigurationWrapper Instance { get; } = new();

    private readonly string globalDsEnv;
    private readonly string localDsEnv;

    private readonly List<string> messages = [];

    private ConfigurationWrapper()
    {
        // DoNotVerify returns the folder path even if the folder does not exist; on other systems
        // a fixed path is used.
        globalDsEnv = OperatingSystem.IsWindows() ?
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData,
                             Environment.SpecialFolderOption.DoNotVerify),
                         "tornetec", "dsenv") : "/usr/share/tornetec/dsenv";

        var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,
                                                     Environment.SpecialFolderOption.DoNotVerify);
        localDsEnv = Path.Combine(localAppData, "tornetec", "dsenv");

        // The directory fields must be set before these reads, because FindValue searches them.
        CurrentVersion = ReadVersion("VEOS_SIMULATOR_VERSION", GlobalSpecs.Version);
        TimeoutForCommands = ReadTimeSpan("VEOS_ACCESS_TIMEOUT_COMMAND", TimeSpan.FromMinutes(5));
        TimeoutForClose = ReadTimeSpan("VEOS_ACCESS_TIMEOUT_CLOSE", TimeSpan.FromSeconds(1));
        TimeoutForConnections = ReadTimeSpan("VEOS_ACCESS_TIMEOUT_CONNECTION", TimeSpan.FromSeconds(3));
        TimeoutForKeepAlive = ReadTimeSpan("VEOS_ACCESS_TIMEOUT_KEEP_ALIVE", TimeSpan.FromSeconds(30));
        DelayForKeepAlive = ReadTimeSpan("VEOS_ACCESS_DELAY_KEEP_ALIVE", TimeSpan.FromSeconds(60));
        EnableKeepAlive = ReadBool("VEOS_ACCESS_ENABLE_KEEP_ALIVE", false);
    }

    public Version CurrentVersion { get; }
    public TimeSpan TimeoutForClose { get; }
    public TimeSpan TimeoutForConnections { get; }
    public TimeSpan TimeoutForCommands { get; }
    public TimeSpan TimeoutForKeepAlive { get; }
    public TimeSpan DelayForKeepAlive { get; }
    public bool EnableKeepAlive { get; }

    /// <summary>
    /// Emits the messages collected during construction, one info message per override found.
    /// </summary>
    public void ShowConfigurationMessages()
    {
        foreach (var message in messages)
        {
            Utilities.SendInfoMessage(message);
        }
    }

    private string? FindKeyPerFile(string directory, string key, string defaultValue)
    {
        var path = Path.Combine(directory, key);
        // The file's content, trimmed, is the whole value.
        string? value = Path.Exists(path) ? File.ReadAllText(path).Trim() : null;
        if (!string.IsNullOrEmpty(value))
        {
            messages.Add($"File {path} exists. Using '{value}' instead of '{defaultValue}'.");
        }

        return value;
    }

    private string? FindEnvironmentVariable(string key, string defaultValue)
    {
        var value = Environment.GetEnvironmentVariable(key)?.Trim();
        if (value is not null)
        {
            messages.Add($"Environment variable {key} is set. Using '{value}' instead of '{defaultValue}'.");
        }

        return value;
    }

    /// <summary>
    /// Version.TryParse needs at least two components, so an override such as "5" falls back to the
    /// default, while "5.1" is used.
    /// </summary>
    private Version ReadVersion(string key, Version defaultVersion)
    {
        var value = FindValue(key, defaultVersion.ToString());
        return Version.TryParse(value, out var version) ? version : defaultVersion;
    }

    private TimeSpan ReadTimeSpan(string key, TimeSpan defaultTimeSpan)
    {
        string? value = FindValue(key, defaultTimeSpan.ToString());
        // A value that SimulationTime accepts takes priority and is converted through its total
        // seconds; TimeSpan's own format is tried only after that.
        if (SimulationTime.TryParse(value, out var simulationTime))
        {
            return TimeSpan.FromSeconds(simulationTime.TotalSeconds);
        }

        if (TimeSpan.TryParse(value, out var timeSpan))
        {
            return timeSpan;
        }

        return defaultTimeSpan;
    }

    /// <summary>
    /// bool.TryParse accepts "true" or "FALSE" in any case; an integer counts as true when it is
    /// not zero, so "0" gives false and "2" gives true. Any other text gives the default.
    /// </summary>
    private bool ReadBool(string key, bool defaultValue)
    {
        string? value = FindValue(key, defaultValue.ToString());
        if (!string.IsNullOrWhiteSpace(value))
        {
            if (bool.TryParse(value, out var boolValue))
            {
                return boolValue;
            }

            if (int.TryParse(value, out var intValue))
            {
                return intValue != 0;
            }
        }

        return defaultValue;
    }

    /// <summary>
    /// The first source that returns a non-null value wins, so an environment variable hides both
    /// files, and the per-user file hides the machine-wide one.
    /// </summary>
    private string? FindValue(string key, string defaultValue)
    {
        return FindEnvironmentVariable(key, defaultValue) ??
               FindKeyPerFile(localDsEnv, key, defaultValue) ??
               FindKeyPerFile(globalDsEnv, key, defaultValue);
    }
}
