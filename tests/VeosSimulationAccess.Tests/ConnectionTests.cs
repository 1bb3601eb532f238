/*
 * Exercises an accessor's connection life cycle against real simulators: connecting locally,
 * connecting to the remote host, disconnecting, and reconnecting automatically after the simulator
 * stops. Shared helpers such as ConnectUnloaded and WaitFor supply connected accessors and poll
 * for events that arrive on other threads. Several cases shut simulators down, so each one brings
 * up the simulator it needs before it starts.
 */
using System.Net;
using torneTec.Common.ProductApis.VeosSimulationAccess;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;
using torneTec.Veos.Contracts.VeosKernel;
using Xunit;
using static VeosSimulationAccess.Tests.StandIn;
using SimulationState = torneTec.Common.ProductApis.VeosSimulationAccess.Simulation.SimulationState;

namespace VeosSimulationAccess.Tests;

/// <summary>Connecting, disconnecting and surviving a lost connection.</summary>
public class ConnectionTests
{
    [Fact]
    public void ConnectLocallyStartsTheSimulatorWhenNoneAnswers()
    {
        // The empty using block connects once and disposes, so a local simulator has run and the
        // shutdown below has one to stop; the Connect afterwards must then start the simulator
        // itself.
        using (ConnectUnloaded(IPAddress.Loopback))
        {
        }

        Factory.Shutdown(IPAddress.Loopback, false);
        // The recorder must exist before Connect, or the command line the accessor runs and the
        // message ending in " up" are not captured.
        using var recorder = new MessageRecorder();
        using var access = Factory.CreateVeosAccess(IPAddress.Loopback);

        var result = access.Connect();

        Assert.True(recorder.Has("Running the following command: ") && recorder.Messages.Any(m => m.MessageText.EndsWith(" up")));
        Assert.Equal(ConnectionState.Connected, access.ConnectionState);
        Assert.Equal(new Version(25, 2), result.EndPoint.Version);
        Assert.True(result.EndPoint.IsLocal);
        Assert.Equal(SimulationState.Unloaded, result.State);
        Assert.Null(result.ExecutableApplication);
        Assert.NotNull(result.Files);
        Assert.Equal(SimulationState.Unloaded, access.Simulation.SimulationSettings.CurrentState);

        // A second Connect on an accessor that is already connected keeps the connection and
        // reports the same state, but its Files come back empty, unlike the first result.
        var again = access.Connect(new CallOptions(DateTime.UtcNow.AddSeconds(30)));
        Assert.Equal(ConnectionState.Connected, access.ConnectionState);
        Assert.Equal(result.State, again.State);
        Assert.Empty(again.Files);

        // The connect answer keeps its settings and state on the wire.
        var response = new ConnectStreamResponse
        {
            ConnectResponse = new ConnectResponse
            {
                Fault = new Fault { Kind = FaultKind.Ok },
                SimulatorInfo = new SimulatorInfo { HostName = result.EndPoint.HostName, Version = "25.2" },
                Settings = new SimulationSettings { StepTimeInNanoseconds = 1_000_000, AccelerationFactor = 1, StopTimeInNanoseconds = long.MaxValue, IsBusLoggingEnabled = true },
                State = torneTec.Veos.Contracts.VeosKernel.SimulationState.Paused
            }
        };
        // Serializing to protobuf bytes and parsing them back must give an equal message, so each
        // field set above survives the wire, including the paused state and a stop time of
        // long.MaxValue.
        Assert.Equal(response, ConnectStreamResponse.Parser.ParseFrom(Google.Protobuf.MessageExtensions.ToByteArray(response)));
    }

    [Fact]
    public void ConnectRemotelyGetsThePortFromTheService()
    {
        Factory.Shutdown(RemoteAddress, false);
        using var access = Factory.CreateVeosAccess(RemoteAddress);

        var result = access.Connect(new ConnectSettings(), new CallOptions(DateTime.UtcNow.AddSeconds(30)));

        Assert.Equal(ConnectionState.Connected, access.ConnectionState);
        Assert.Equal(RemoteAddress, result.EndPoint.IpAddress);
        Assert.False(result.EndPoint.IsLocal);

        // NobodyAddress has nothing listening, so Connect fails with a text naming both the
        // simulator and its service.
        var exception = Assert.Throws<VeosAccessException>(() => Factory.CreateVeosAccess(FactoryTests.NobodyAddress).Connect());
        Assert.Contains("Neither VEOS Simulator nor VEOS Simulation Service are running", exception.Message);
    }

    [Fact]
    public void DisconnectEndsTheConnectionOnce()
    {
        using var recorder = new MessageRecorder();
        var access = ConnectUnloaded(IPAddress.Loopback);

        // Messages are handed on in order: once this connect is told, earlier ones are through.
        WaitFor(() => recorder.Has("Connected to VEOS Simulator 25.2 on 127.0.0.1."), "the connected message");
        // Clearing only after the connected message has arrived ensures that every later message
        // comes from the disconnect.
        recorder.Messages.Clear();
        access.Disconnect();
        Assert.Equal(ConnectionState.NotConnected, access.ConnectionState);
        WaitFor(() => recorder.Has("Disconnected from VEOS Simulator 25.2 on 127.0.0.1."), "the disconnected message");

        // A second Disconnect and the Dispose must not report another disconnect; the sleep gives
        // any late message time to arrive before the count.
        access.Disconnect();
        access.Dispose();
        Thread.Sleep(200);
        Assert.Single(recorder.Messages, message => message.MessageText.StartsWith("Disconnected from"));

        // After disconnecting, simulation calls fail with "Not connected." instead of connecting
        // again.
        var exception = Assert.Throws<VeosAccessException>(() => access.Simulation.Load());
        Assert.Equal("Not connected.", exception.Message);
    }

    [Fact]
    public void LostConnectionIsReestablishedAutomatically()
    {
        using var access = ConnectUnloaded(IPAddress.Loopback, new ConnectSettings { AutomaticReconnect = true });
        // The handlers store their event arguments so that WaitFor can poll them from the test
        // thread.
        ConnectionLostEventArgs lost = null;
        ConnectionReestablishedEventArgs reestablished = null;
        access.ConnectionLost += (_, e) => lost = e;
        access.ConnectionReestablished += (_, e) => reestablished = e;

        // With AutomaticReconnect the accessor goes to Unplugged when its simulator stops;
        // FactoryTests shows that it goes to NotConnected without the setting.
        Factory.Shutdown(IPAddress.Loopback, false);
        WaitFor(() => lost != null, "the lost connection");
        Assert.Equal(ConnectionState.Unplugged, access.ConnectionState);
        Assert.Equal(IPAddress.Loopback, lost.EndPoint.IpAddress);

        // Another accessor starts the simulator again.
        using (var other = Factory.CreateVeosAccess(IPAddress.Loopback))
        {
            other.Connect();
        }

        // Restarting can take longer than the other waits, so this one gets a larger limit.
        WaitFor(() => reestablished != null, "the reestablished connection", 30);
        Assert.Equal(ConnectionState.Connected, access.ConnectionState);
        Assert.Equal(SimulationState.Unloaded, reestablished.State);
    }
}
