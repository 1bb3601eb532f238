/*
 * Checks rules that need no running simulator: how Guard turns exceptions from a command into
 * VeosAccessException texts, how a deadline becomes a wait timeout, how messages are converted,
 * and how end points are ordered. Each guarded call runs a command that does nothing but throw, so
 * only the translation is under test.
 */
using System.Net;
using Grpc.Core;
using torneTec.Common.ProductApis.VeosSimulationAccess;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using Xunit;
using Kernel = torneTec.Veos.Contracts.VeosKernel;
using CallOptions = torneTec.Common.ProductApis.VeosSimulationAccess.CallOptions;

namespace VeosSimulationAccess.Tests;

/// <summary>The rules the library rests on: error texts of guarded calls, message conversion and end point order.</summary>
public class RuleTests
{
    /// <summary>
    /// Returns the message of the VeosAccessException that Guard throws for the given exception;
    /// the case fails if Guard throws another type or nothing.
    /// </summary>
    private static string MessageOfGuarded(Exception exception)
        => Assert.Throws<VeosAccessException>(() => Guard.GuardedCommand<int>(IPAddress.Loopback, _ => throw exception, "Test()")).Message;

    [Fact]
    public void GuardedCallsTellCancelledTimedOutAndLostCalls()
    {
        Assert.Equal("Operation cancelled.", MessageOfGuarded(new OperationCanceledException()));
        Assert.Equal("Operation cancelled.", MessageOfGuarded(new RpcException(new Status(StatusCode.Cancelled, ""))));
        Assert.Equal("Deadline exceeded.", MessageOfGuarded(new RpcException(new Status(StatusCode.DeadlineExceeded, ""))));
        Assert.Equal("Connection lost.", MessageOfGuarded(new RpcException(new Status(StatusCode.Unavailable, ""))));
        // An Unknown status counts as a lost connection when its detail is "Stream removed".
        Assert.Equal("Connection lost.", MessageOfGuarded(new RpcException(new Status(StatusCode.Unknown, "Stream removed"))));
        // Each inner exception of an AggregateException is translated in order, and the texts are
        // joined after a common prefix.
        Assert.Equal(
            "Multiple exceptions were thrown: Deadline exceeded. Connection lost.",
            MessageOfGuarded(new AggregateException(new RpcException(new Status(StatusCode.DeadlineExceeded, "")), new RpcException(new Status(StatusCode.Unavailable, "")))));
        Assert.StartsWith("Unexpected gRPC exception: StatusCode = NotFound", MessageOfGuarded(new RpcException(new Status(StatusCode.NotFound, "x"))));

        var original = new VeosAccessException("Not connected.");
        // A VeosAccessException passes through as the same instance instead of being wrapped
        // again.
        Assert.Same(original, Assert.Throws<VeosAccessException>(() => Guard.GuardedCommand(IPAddress.Loopback, _ => throw original, "Test()")));
    }

    [Fact]
    public void PassedDeadlineFailsBeforeWaiting()
    {
        // A deadline one second in the past throws at once instead of producing a zero or negative
        // wait; the default CallOptions deadline gives an infinite wait.
        var exception = Assert.Throws<VeosAccessException>(() => Utilities.GetAvailableTimeout(DateTime.UtcNow.AddSeconds(-1)));
        Assert.Equal("Deadline exceeded.", exception.Message);
        Assert.Equal(Timeout.InfiniteTimeSpan, Utilities.GetAvailableTimeout(new CallOptions().Deadline));
    }

    [Fact]
    public void ConversionDropsMessagesWithBlankTexts()
    {
        var message = new Kernel.Message { ModuleName = "Kernel", Text = "Loaded.", Severity = Kernel.MessageSeverity.Warning, Target = Kernel.MessageTarget.LogView };
        // This child's text is only whitespace, so it is dropped and only "Child." remains among
        // the children.
        message.ChildMessages.Add(new Kernel.Message { Text = "  " });
        message.ChildMessages.Add(new Kernel.Message { Text = "Child." });

        var converted = Converter.Convert(message, IPAddress.Loopback);

        // For the loopback address the module name is prefixed with "VEOS[local]/".
        Assert.Equal("VEOS[local]/Kernel", converted.ModuleName);
        Assert.Equal(torneTec.Common.ProductApis.VeosSimulationAccess.Messages.Severity.Warning, converted.Severity);
        Assert.Equal("Child.", Assert.Single(converted.Children).MessageText);
        // A message whose own text is blank converts to null, for both kernel messages and
        // connection service messages.
        Assert.Null(Converter.Convert(new Kernel.Message { Text = "" }, IPAddress.Loopback));
        Assert.Null(Converter.Convert(new torneTec.Veos.Contracts.VeosConnectionService.Message { Text = " " }, IPAddress.Loopback));
    }

    [Fact]
    public void EndPointsSortLocalFirstThenByHostThenCurrentVersionFirst()
    {
        VeosEndPoint At(string ip, string host, string version) => new() { IpAddress = IPAddress.Parse(ip), HostName = host, Version = Version.Parse(version) };
        var remoteB = At("198.18.0.9", "b", "25.2");
        var remoteAOld = At("198.18.0.8", "a", "24.1");
        var remoteACurrent = At("198.18.0.7", "a", "25.2");
        var remoteANew = At("198.18.0.6", "a", "26.1");
        var local = At("127.0.0.1", "z", "25.2");
        // The inputs are shuffled so that the sort, not the insertion order, produces the expected
        // order.
        var endPoints = new List<IVeosEndPoint> { remoteB, remoteAOld, remoteANew, local, remoteACurrent };

        endPoints.Sort(new VeosEndPointComparer(new Version(25, 2)));

        // Tracing the order: the local end point comes first even with host "z"; then host "a"
        // before "b"; within "a", current 25.2 comes first, then 26.1 before 24.1, so other
        // versions follow newest first.
        Assert.Equal(new IVeosEndPoint[] { local, remoteACurrent, remoteANew, remoteAOld, remoteB }, endPoints);
    }
}
