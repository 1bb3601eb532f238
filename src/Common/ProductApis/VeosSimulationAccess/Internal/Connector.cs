/*
 * Connects to a VEOS Simulator and keeps the resulting SimulatorClient only if the simulator's
 * version nearly equals the required one. Locally it may stop a running simulator with the
 * executable's "down" argument and start one with "up". Remotely it asks the service for a port
 * while also trying a direct connection. Connect stores the settings that every later connect and
 * reconnect attempt reuses, so it must run before StartReestablishing. After a lost connection, a
 * background thread retries until a compatible simulator answers, then passes the result to
 * VeosAccess.OnConnectionReestablished.
 */
using System.Diagnostics.CodeAnalysis;
using System.Net;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal;

/// <summary>
/// Handles the connection to VEOS Simulation Service or VEOS Simulator.
/// </summary>
internal class Connector
{
    /// <summary>
    /// Serializes StartReestablishing and StopReestablishing, so the event reset or set and the
    /// reconnectingThread field are never interleaved between two callers.
    /// </summary>
    private readonly object lockReestablishing = new();
    /// <summary>
    /// Set by StopReestablishing; DoReconnecting waits on it between attempts, so setting it both
    /// cuts the current wait short and ends the loop.
    /// </summary>
    private readonly AutoResetEvent stopReconnectingThread = new(false);
    private readonly ClientData clientData;
    private readonly string executablePath;
    private readonly IPAddress ipAddress;
    private readonly bool isLocal;
    private readonly int port;
    private readonly string reconnectingThreadName;
    private readonly VeosAccess veosAccess;
    private readonly Version veosVersion;
    /// <summary>
    /// Null while not connected; replaced on each successful connect or reconnect and cleared by
    /// Disconnect.
    /// </summary>
    private SimulatorClient? currentSimulatorClient;
    private Thread? reconnectingThread;
    /// <summary>
    /// Null until Connect runs; the null-forgiving uses in the connect and reconnect paths rely on
    /// that call having happened first.
    /// </summary>
    private ConnectSettings? settings;

    public Connector(VeosAccess veosAccess, ClientData clientData, Version veosVersion)
    {
        this.veosAccess = veosAccess;
        this.veosVersion = veosVersion;
        this.clientData = clientData;
        ipAddress = veosAccess.EndPoint.IpAddress;
        isLocal = veosAccess.EndPoint.IsLocal;
        (port, executablePath) = Utilities.GetSimulatorConnectInfo(ipAddress, this.veosAccess.EndPoint.Version);

        // Only the local path starts or stops processes, so a missing executable is fatal only
        // when the endpoint is local.
        if (isLocal && (string.IsNullOrWhiteSpace(executablePath) || !File.Exists(executablePath)))
        {
            throw new VeosAccessException("Executable path for VEOS Simulator is invalid.");
        }

        reconnectingThreadName = $"Reestablishing Connection Thread for {ipAddress}";
    }

    /// <summary>
    /// Gets the current SimulatorClient. Throws a <see cref="VeosAccessException"/> if not there.
    /// </summary>
    /// <exception cref="VeosAccessException">If not connected.</exception>
    public SimulatorClient SimulatorClient => currentSimulatorClient ?? throw new VeosAccessException("Not connected.");

    /// <summary>
    /// Stores the settings for later reconnection attempts, then picks the local or remote
    /// strategy; both return the connect result or throw VeosAccessException.
    /// </summary>
    public InternalConnectResult Connect(ConnectSettings connectSettings, CallOptions callOptions)
    {
        settings = connectSettings;
        return isLocal ? LocalConnect(callOptions) : RemoteConnect(callOptions);
    }

    /// <summary>
    /// Returns at once when no client exists, so repeated calls are harmless. When the connection
    /// was lost, the disconnect request is skipped, but the client is still disposed and cleared.
    /// </summary>
    public void Disconnect(bool forConnectionLost, CallOptions callOptions)
    {
        if (currentSimulatorClient is null)
        {
            return;
        }

        if (!forConnectionLost)
        {
            currentSimulatorClient.Disconnect(callOptions);
        }

        currentSimulatorClient.Dispose();
        currentSimulatorClient = null;
    }

    /// <summary>
    /// Each call creates a new thread. It is a background thread, so it does not keep the process
    /// alive on exit.
    /// </summary>
    public void StartReestablishing()
    {
        lock (lockReestablishing)
        {
            // Clears any earlier stop signal; otherwise the new thread's first WaitOne would
            // return true at once and the thread would quit without trying.
            stopReconnectingThread.Reset();
            reconnectingThread = new Thread(DoReconnecting)
            {
                Name = reconnectingThreadName,
                IsBackground = true
            };
            reconnectingThread.Start();
        }
    }

    public void StopReestablishing()
    {
        lock (lockReestablishing)
        {
            stopReconnectingThread.Set();
            // When no thread was ever started, the null-conditional yields null rather than false,
            // so nothing is traced.
            if (reconnectingThread?.Join(ConfigurationWrapper.Instance.TimeoutForClose) == false)
            {
                Utilities.SendTraceMessage($"Stopping reconnecting thread took longer than 1 second.", ipAddress);
            }
        }
    }

    /// <summary>
    /// First tries a simulator that may already be running on the default port. A compatible one is
    /// kept. An incompatible one is stopped with "down". A new one is then started with "up" and
    /// connected to.
    /// </summary>
    private InternalConnectResult LocalConnect(CallOptions callOptions)
    {
        var simulatorClient = new SimulatorClient(clientData, ipAddress, port, veosVersion, veosAccess);
        InternalConnectResult? connectResult = null;

        // Try to connect if a VEOS Simulator is already running
        try
        {
            // A failure here only means no simulator is running yet, so it is traced, not thrown,
            // and connectResult stays null.
            connectResult = simulatorClient.ConnectAsync(settings!, callOptions).GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            simulatorClient.Dispose();
            Utilities.SendTraceMessage($"Could not connect to local VEOS simulator. Reason: {e.Message}", ipAddress);
        }

        if (connectResult is not null)
        {
            // Check the version of the VEOS Simulator that is already running
            if (Utilities.EqualsNearly(veosVersion, connectResult.ConnectResult.EndPoint.Version))
            {
                currentSimulatorClient = simulatorClient;
                return connectResult;
            }

            simulatorClient.Dispose();
            Utilities.SendTraceMessage($"The following incompatible VEOS Simulator is running: {connectResult.ConnectResult.EndPoint.Version}.", ipAddress);

            // If another VEOS Simulator than required is already running, we send a STOP request to it in order to get to a clean state. If this succeeds, we start up a new one to connect to
            var downResult = Utilities.RunProcess(executablePath, "down", callOptions);
            // Stops here instead of starting a second simulator beside the incompatible one.
            if (!downResult.IsSuccess)
            {
                throw new VeosAccessException("Could not stop VEOS Simulator.");
            }
        }

        // No VEOS Simulator is running, we need to start it
        var upResult = Utilities.RunProcess(executablePath, "up", callOptions);
        if (upResult.IsSuccess)
        {
            // Try to connect
            simulatorClient = new SimulatorClient(clientData, ipAddress, port, veosVersion, veosAccess);

            // Unlike the first attempt, failure now is fatal because the simulator was just
            // started for this call.
            try
            {
                connectResult = simulatorClient.ConnectAsync(settings!, callOptions).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                simulatorClient.Dispose();
                throw new VeosAccessException($"Could not connect to local simulator. Reason: {e.Message}");
            }

            // Check the version of the VEOS Simulator that is now running in case a race condition has occurred that someone else has started VEOS Simulator just before us
            if (Utilities.EqualsNearly(veosVersion, connectResult.ConnectResult.EndPoint.Version))
            {
                currentSimulatorClient = simulatorClient;
                return connectResult;
            }

            // VEOS Simulator is incompatible, cleanup
            simulatorClient.Dispose();
            throw new VeosAccessException($"The following incompatible VEOS Simulator is running: {connectResult.ConnectResult.EndPoint.Version}.");
        }

        throw new VeosAccessException($"Could not start local VEOS Simulator {veosVersion}.");
    }

    /// <summary>
    /// Runs two attempts in parallel: asking the service for a simulator port, and connecting
    /// directly on the default port. A compatible direct connection wins; otherwise the service
    /// port is tried. The service client is disposed on every exit path.
    /// </summary>
    private InternalConnectResult RemoteConnect(CallOptions callOptions)
    {
        using var serviceClient = new ServiceClient(clientData, ipAddress);
        var simulatorClient = new SimulatorClient(clientData, ipAddress, port, veosVersion, veosAccess);

        // Open a Simulator or Service client
        try
        {
            var portTask = serviceClient.RequestSimulatorAsync(veosVersion, callOptions);
            var connectTask = simulatorClient.ConnectAsync(settings!, callOptions);
            // The checks below read each task's IsFaulted state, so one task may fail while the
            // other still succeeds.
            Utilities.WaitForAll(callOptions, portTask, connectTask);

            if (portTask.IsFaulted && connectTask.IsFaulted)
            {
                throw new VeosAccessException($"Neither VEOS Simulator nor VEOS Simulation Service are running on {ipAddress} or remote access is not enabled.");
            }

            // A direct connection that answers with the wrong version is not kept; control falls
            // through to the service port.
            if (!connectTask.IsFaulted)
            {
                // A VEOS Simulator is running and could be reached
                var connectResult = connectTask.Result;
                if (Utilities.EqualsNearly(veosVersion, connectResult.ConnectResult.EndPoint.Version))
                {
                    currentSimulatorClient = simulatorClient;
                    return connectResult;
                }
            }

            // Reached whenever the direct client is not kept, whether it faulted or had the wrong
            // version.
            simulatorClient.Dispose();

            if (!portTask.IsFaulted)
            {
                // VEOS Simulator is already running via VEOS Simulation Service or no VEOS Simulator is running at all, so use the remote port to connect to it
                simulatorClient = new SimulatorClient(clientData, ipAddress, portTask.Result, veosVersion, veosAccess);

                // If this connect throws, the catch below disposes this new client, because
                // simulatorClient now refers to it.
                var connectResult = simulatorClient.ConnectAsync(settings!, callOptions).GetAwaiter().GetResult();
                if (Utilities.EqualsNearly(veosVersion, connectResult.ConnectResult.EndPoint.Version))
                {
                    currentSimulatorClient = simulatorClient;
                    return connectResult;
                }

                simulatorClient.Dispose();
            }
        }
        catch
        {
            // Disposes whichever client simulatorClient currently refers to, then rethrows with
            // the original stack.
            simulatorClient.Dispose();
            throw;
        }

        // Reached when no attempt threw but none yielded a compatible simulator, for example a
        // service port with the wrong version.
        throw new VeosAccessException($"Could not connect to VEOS Simulator {veosVersion} on {ipAddress}.");
    }

    [SuppressMessage("Design", "CA1031:Do not catch general exception types", Justification = "Known implementation")]
    private void DoReconnecting()
    {
        try
        {
            // Each attempt, including the first, comes only after this delay.
            var wait = TimeSpan.FromSeconds(5);
            // WaitOne returns true when the stop event is set, ending the loop. A timeout returns
            // false and triggers another attempt.
            while (!stopReconnectingThread.WaitOne(wait))
            {
                var simulatorClient = new SimulatorClient(clientData, ipAddress, port, veosVersion, veosAccess);
                InternalConnectResult connectResult;

                // try to reconnect
                try
                {
                    // No caller exists on this thread, so default call options are used, together
                    // with the settings from the last Connect.
                    connectResult = simulatorClient.ConnectAsync(settings!, default).GetAwaiter().GetResult();
                }
                catch (Exception e)
                {
                    simulatorClient.Dispose();
                    Utilities.SendTraceMessage($"The following exception occurred while reconnecting: {Utilities.GetReason(e)}", ipAddress);
                    continue;
                }

                if (!Utilities.EqualsNearly(veosVersion, connectResult.ConnectResult.EndPoint.Version))
                {
                    Utilities.SendTraceMessage($"Currently, an incompatible {Constants.SimulatorName} {connectResult.ConnectResult.EndPoint.Version} is running on {ipAddress}. Retrying again in a few seconds...", ipAddress);

                    // Once an incompatible version has been seen, every later attempt waits 10
                    // seconds, including attempts that fail with exceptions.
                    wait = TimeSpan.FromSeconds(10);
                    simulatorClient.Dispose();
                    continue;
                }

                // Assigned before the callback, so the SimulatorClient property already returns
                // the new client while OnConnectionReestablished runs.
                currentSimulatorClient = simulatorClient;
                veosAccess.OnConnectionReestablished(connectResult);

                // The thread ends after one success; a later connection loss needs another
                // StartReestablishing call.
                break;
            }
        }
        catch (Exception e)
        {
            // An exception escaping a thread would terminate the process, so any failure here is
            // only traced and the thread ends.
            Utilities.SendTraceMessage($"Unexpected exception occurred in {reconnectingThreadName}: {e}", ipAddress);
        }
    }
}
