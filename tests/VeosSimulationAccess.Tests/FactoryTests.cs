/*
 * Exercises the static factory outside any single connection: routing messages by severity to
 * handlers and to the log file, creating accessors, and finding, scanning for and shutting down
 * simulators on the local and remote hosts. Most cases first connect and dispose once on loopback
 * so that a local simulator is running before they query it. OtherVersion has no configuration and
 * drives the cases where a version is not installed.
 */
using System.Diagnostics;
using System.Net;
using torneTec.Common.ProductApis.VeosSimulationAccess;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;
using torneTec.Veos.Contracts.VeosConnectionService;
using torneTec.Veos.Simulator.SharedDataDefinitions;
using Xunit;
using static VeosSimulationAccess.Tests.StandIn;

namespace VeosSimulationAccess.Tests;

/// <summary>What the factory offers before and beside a connection.</summary>
public class FactoryTests
{
    /// <summary>
    /// Has no configuration, so ReadConfig returns null for it, creating an accessor fails, and a
    /// scan finds nothing.
    /// </summary>
    private static readonly Version OtherVersion = new(9, 9);

    [Fact]
    public void MessagesReachHandlersAboveTheMinimalSeverityAndTheLogFile()
    {
        Assert.Equal(new Version(25, 2), Factory.CurrentVersion);
        Assert.Equal("VEOS Access Factory for VEOS 25.2.", Factory.ToString());
        using var recorder = new MessageRecorder();
        var marker = Guid.NewGuid().ToString();

        using (ConnectUnloaded(IPAddress.Loopback))
        {
            WaitFor(() => recorder.Has("Connected to VEOS Simulator 25.2 on 127.0.0.1."), "the connected message");
        }

        // MinimalSeverity is global to the factory, so the finally restores Info, or later cases
        // would miss their info messages.
        Factory.MinimalSeverity = Severity.Warning;
        try
        {
            recorder.Messages.Clear();
            // Handlers never get this info while the minimum is Warning, but the log file checks
            // below still find it, so the minimal severity filters only the handlers.
            Utilities.SendInfoMessage("An info that is filtered.");
            Utilities.SendWarningMessage($"A warning that passes {marker}.");
            // Waiting for the marker is enough here: messages are delivered in order, so the
            // earlier info would already have arrived if it had not been filtered.
            WaitFor(() => recorder.Has(marker), "the warning");
            Assert.DoesNotContain(recorder.Messages, message => message.Severity == Severity.Info);
        }
        finally
        {
            Factory.MinimalSeverity = Severity.Info;
        }

        // The log file is named after the user and the process for the current version; ReadWrite
        // sharing lets the file be opened while another handle may still write to it.
        var logFilePath = SharedVeosEnvironment.GetLogFilePath($"{Environment.UserName}.{Process.GetCurrentProcess().ProcessName}.log", Factory.CurrentVersion);
        using var reader = new StreamReader(new FileStream(logFilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
        var log = reader.ReadToEnd();
        // The expected line carries the test thread's managed id, so the log records the thread
        // that sent the warning.
        Assert.Contains($"WARN  [TID {Environment.CurrentManagedThreadId}] [veosPackage_veos-api] A warning that passes {marker}.", log);
        // TRACE entries reach the file even though handlers were limited to Warning.
        Assert.Contains("TRACE", log);
        Assert.Contains("An info that is filtered.", log);
    }

    [Fact]
    public void CreateVeosAccessGivesANotConnectedAccessorForTheEndPoint()
    {
        var access = Factory.CreateVeosAccess(IPAddress.Loopback);
        Assert.Equal(IPAddress.Loopback, access.EndPoint.IpAddress);
        Assert.Equal(Factory.CurrentVersion, access.EndPoint.Version);
        Assert.Equal(ConnectionState.NotConnected, access.ConnectionState);
        Assert.Equal(ConnectionState.NotConnected, Factory.CreateVeosAccess(RemoteAddress, Factory.CurrentVersion).ConnectionState);

        // The locally installed simulator is configured; a remote one gets the default port and no path.
        var (port, executablePath) = Utilities.GetSimulatorConnectInfo(IPAddress.Loopback, Factory.CurrentVersion);
        Assert.Equal(SharedVeosEnvironment.DefaultSimulatorPort, port);
        Assert.True(File.Exists(executablePath));
        Assert.Equal((SharedVeosEnvironment.DefaultSimulatorPort, string.Empty), Utilities.GetSimulatorConnectInfo(RemoteAddress, Factory.CurrentVersion));
        Assert.Null(SharedVeosEnvironment.ReadConfig<GenericVeosSimulatorSettings>(OtherVersion));
    }

    [Fact]
    public void CreateVeosAccessRejectsMissingArgumentsAndUnconfiguredVersions()
    {
        Assert.Throws<VeosAccessInvalidArgumentException>(() => Factory.CreateVeosAccess(null));
        Assert.Throws<VeosAccessInvalidArgumentException>(() => Factory.CreateVeosAccess(IPAddress.Loopback, null));
        // An unconfigured version fails when the accessor is created, before any connect is
        // attempted.
        var exception = Assert.Throws<VeosAccessException>(() => Factory.CreateVeosAccess(IPAddress.Loopback, OtherVersion));
        Assert.Equal("Executable path for VEOS Simulator is invalid.", exception.Message);
    }

    [Fact]
    public void FindVeosEndPointTellsHostInstallationAndVersion()
    {
        using (ConnectUnloaded(IPAddress.Loopback))
        {
        }

        var local = Factory.FindVeosEndPoint(IPAddress.Loopback);
        Assert.Equal(new Version(25, 2), local.Version);
        Assert.False(string.IsNullOrEmpty(local.HostName));
        Assert.False(string.IsNullOrEmpty(local.InstallationPath));
        Assert.True(local.IsLocal);

        // The remote simulator may be stopped; its service still answers.
        Factory.Shutdown(RemoteAddress, false);
        var remote = Factory.FindVeosEndPoint(RemoteAddress, Factory.CurrentVersion, new CallOptions(DateTime.UtcNow.AddSeconds(30)));
        Assert.Equal(RemoteAddress, remote.IpAddress);
        Assert.Equal(new Version(25, 2), remote.Version);
        Assert.False(remote.IsLocal);

        // The service's answer keeps its simulator information on the wire.
        var response = new GetSimulatorInfoStreamResponse
        {
            Response = new GetSimulatorInfoResponse
            {
                Fault = new Fault { Kind = FaultKind.Ok },
                SimulatorInfo = new SimulatorInfo { HostName = remote.HostName, RootDirectoryPath = remote.InstallationPath, Version = "25.2", SimulatorPort = 50322, IsRemoteAccessEnabled = true }
            }
        };
        // Serializing to bytes and parsing them back must give an equal message, so every
        // simulator info field set above is kept.
        Assert.Equal(response, GetSimulatorInfoStreamResponse.Parser.ParseFrom(Google.Protobuf.MessageExtensions.ToByteArray(response)));

        var exception = Assert.Throws<VeosAccessException>(() => Factory.FindVeosEndPoint(NobodyAddress));
        Assert.Contains("Could not find", exception.Message);
    }

    [Fact]
    public void ScanFindsTheLocalSimulatorOfTheVersion()
    {
        using (ConnectUnloaded(IPAddress.Loopback))
        {
        }

        // Assert.Single requires exactly one end point for the current version, and that end point
        // must be the local one.
        var endPoint = Assert.Single(Factory.ScanForVeosEndPoints().EndPoints);
        Assert.True(endPoint.IsLocal);
        Assert.Equal(new Version(25, 2), endPoint.Version);
        Assert.Empty(Factory.ScanForVeosEndPoints(OtherVersion, new CallOptions(DateTime.UtcNow.AddSeconds(30))).EndPoints);
    }

    [Fact]
    public void ShutdownStopsTheLocalAndTheRemoteSimulator()
    {
        using (ConnectUnloaded(IPAddress.Loopback))
        {
        }

        // After the shutdown nothing answers on loopback, so finding the local end point throws.
        Factory.Shutdown(IPAddress.Loopback, false);
        Assert.Throws<VeosAccessException>(() => Factory.FindVeosEndPoint(IPAddress.Loopback));

        // Without automatic reconnect, an accessor whose simulator stops ends not connected.
        using var remote = Factory.CreateVeosAccess(RemoteAddress);
        var lost = 0;
        // The event is raised on a thread other than the one that polls the counter, so the
        // handler increments it with Interlocked.
        remote.ConnectionLost += (_, _) => Interlocked.Increment(ref lost);
        remote.Connect();
        Factory.Shutdown(RemoteAddress, Factory.CurrentVersion, true, new CallOptions(DateTime.UtcNow.AddSeconds(30)));
        WaitFor(() => lost == 1, "the lost connection");
        // Without AutomaticReconnect, losing the simulator leaves the accessor NotConnected, and
        // the event fires once.
        Assert.Equal(ConnectionState.NotConnected, remote.ConnectionState);
    }

    /// <summary>The host side of the remote host's link: nothing listens there.</summary>
    internal static IPAddress NobodyAddress
    {
        get
        {
            var bytes = RemoteAddress.GetAddressBytes();
            bytes[3] = 1;
            return new IPAddress(bytes);
        }
    }
}
