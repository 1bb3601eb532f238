/*
 * Checks that the settings wrapper takes its values from environment variables when it is built,
 * logs each value it used, and falls back to defaults for text it cannot parse. Each case sets one
 * variable, builds a fresh wrapper and clears the variable again, so no setting leaks into another
 * case.
 */
using System.Reflection;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using Xunit;

namespace VeosSimulationAccess.Tests;

/// <summary>Client settings read from the environment, with their fallbacks.</summary>
public class ConfigurationWrapperTests
{
    /// <summary>
    /// The wrapper reads the environment in its non-public constructor, so the variable only has to
    /// exist during construction; the finally removes it even when construction throws.
    /// </summary>
    private static ConfigurationWrapper ReadWith(string key, string value)
    {
        Environment.SetEnvironmentVariable(key, value);
        try
        {
            return (ConfigurationWrapper)Activator.CreateInstance(typeof(ConfigurationWrapper), nonPublic: true);
        }
        finally
        {
            Environment.SetEnvironmentVariable(key, null);
        }
    }

    /// <summary>
    /// Reads the private messages field by reflection; the cast holds only while that field is a
    /// List&lt;string&gt;.
    /// </summary>
    private static IReadOnlyList<string> MessagesOf(ConfigurationWrapper wrapper)
        => (List<string>)typeof(ConfigurationWrapper).GetField("messages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wrapper);

    [Fact]
    public void SetValueIsUsedAndTold()
    {
        var wrapper = ReadWith("VEOS_ACCESS_TIMEOUT_COMMAND", "2s");

        Assert.Equal(TimeSpan.FromSeconds(2), wrapper.TimeoutForCommands);
        Assert.Contains(MessagesOf(wrapper), message => message.Contains("VEOS_ACCESS_TIMEOUT_COMMAND") && message.Contains("'2s'"));
        Assert.Equal(new Version(1, 2), ReadWith("VEOS_SIMULATOR_VERSION", "1.2").CurrentVersion);
        Assert.True(ReadWith("VEOS_ACCESS_ENABLE_KEEP_ALIVE", "1").EnableKeepAlive);
        Assert.Equal(TimeSpan.FromMinutes(1.5), ReadWith("VEOS_ACCESS_TIMEOUT_CLOSE", "00:01:30").TimeoutForClose);
    }

    [Fact]
    public void UnparsableValueFallsBackToTheDefault()
    {
        // "soon" is not a duration, so the command timeout keeps its default of five minutes;
        // "latest" and "maybe" likewise keep 25.2 and false.
        Assert.Equal(TimeSpan.FromMinutes(5), ReadWith("VEOS_ACCESS_TIMEOUT_COMMAND", "soon").TimeoutForCommands);
        Assert.Equal(new Version(25, 2), ReadWith("VEOS_SIMULATOR_VERSION", "latest").CurrentVersion);
        Assert.False(ReadWith("VEOS_ACCESS_ENABLE_KEEP_ALIVE", "maybe").EnableKeepAlive);
    }
}
