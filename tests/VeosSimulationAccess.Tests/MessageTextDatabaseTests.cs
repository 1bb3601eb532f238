/*
 * Checks that the message text database returns the text for a known message with its parameters
 * filled in, and that it returns false with a null text for a message it has no entry for.
 */
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.MessageHandling;
using torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;
using Xunit;

namespace VeosSimulationAccess.Tests;

/// <summary>Message texts of module 99/910 from the message resource file.</summary>
public class MessageTextDatabaseTests
{
    [Fact]
    public void KnownCodesGiveTheirTextWithParametersReplaced()
    {
        var database = new MessageTextDatabase();

        // A log view info message's text comes back unchanged.
        Assert.True(database.TryGetMessageText(InfoMessage.CreateForLogView("module", "Simulation started."), out var infoText));
        Assert.Equal("Simulation started.", infoText);

        var supportMessage = new SupportInformationMessage(System.Net.IPAddress.Loopback, "/tmp/support.zip");
        Assert.True(database.TryGetMessageText(supportMessage, out var supportText));
        Assert.Contains("127.0.0.1", supportText);
        Assert.Contains("/tmp/support.zip", supportText);
        // No "%" left in the text means every placeholder in the template was replaced by an
        // argument.
        Assert.DoesNotContain("%", supportText);
    }

    [Fact]
    public void UnknownCodeGivesFalse()
    {
        Assert.False(new MessageTextDatabase().TryGetMessageText(new VeosAccessMessage(), out var text));
        Assert.Null(text);
    }
}
