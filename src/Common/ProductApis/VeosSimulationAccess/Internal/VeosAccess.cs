/*
 * Exposes one VEOS endpoint as an IVeosAccess. The public Connect, Disconnect and Dispose calls
 * pass through Guard.GuardedCommand into private handlers that take a single lock, hand the
 * network work to a Connector and keep a Simulation object in step. Connection loss and
 * reestablishment come in through OnConnectionLost and OnConnectionReestablished, which pass
 * private handlers to Utilities.SendEvent. Those handlers take the same lock. The shared state is
 * isConnected, ConnectionState and automaticReconnect. ConnectionState moves between NotConnected,
 * Connected and Unplugged, where Unplugged means the link dropped while automatic reconnection was
 * requested.
 */
namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal;

using System;
using System.Net;
using torneTec.Common.ProductApis.VeosSimulationAccess.AccessRestriction;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Simulation;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;
using torneTec.Common.ProductApis.VeosSimulationAccess.Properties;

/// <summary>
/// Implementation of <see cref="IVeosAccess"/>.
/// </summary>
internal sealed class VeosAccess : IVeosAccess
{
    // ReSharper disable once PrivateFieldCanBeConvertedToLocalVariable
    private readonly Connector connector;
    /// <summary>
    /// Created once in the constructor and told about each connect and disconnect, so the same
    /// instance serves every connection made by this object.
    /// </summary>
    private readonly Simulation.Simulation simulation;

    /// <summary>
    /// Serializes connect, disconnect, loss and reestablishment handling so that isConnected,
    /// ConnectionState and automaticReconnect always change together.
    /// </summary>
    private readonly object lockObject = new();

    /// <summary>
    /// Copied from ConnectSettings whenever Connect runs while not connected. It decides whether a
    /// lost connection becomes Unplugged and whether reestablishing starts.
    /// </summary>
    private bool automaticReconnect;
    /// <summary>
    /// False both when NotConnected and when Unplugged, which lets the loss handler ignore a loss
    /// report while no connection is up.
    /// </summary>
    private bool isConnected;

    /// <summary>
    /// Initializes a new instance of the <see cref="VeosAccess"/> class.
    /// </summary>
    /// <param name="clientData">Client data.</param>
    /// <param name="veosVersion">VEOS version.</param>
    /// <param name="ipAddress">VEOS IP address.</param>
    public VeosAccess(ClientData clientData, Version veosVersion, IPAddress ipAddress)
    {
        // Holds only the address and version until InternalConnect replaces it with the endpoint
        // carried in the connect result.
        this.EndPoint = new VeosEndPoint
                            {
                                IpAddress = ipAddress,
                                Version = veosVersion,
                            };

        // The connector receives this instance, and the simulation shares both the connector and
        // the initial endpoint.
        this.connector = new Connector(this, clientData, veosVersion);
        this.simulation = new Simulation.Simulation(this.EndPoint, this.connector);
    }

    /// <inheritdoc />
    public event EventHandler<ConnectionLostEventArgs> ConnectionLost
    {
        add
        {
            // Handlers go into a private event so that attaching and detaching can be logged; the
            // private event is the one the internal handlers raise.
            this.ConnectionLostInternal += value;
            Utilities.LogEventAttached(nameof(this.ConnectionLost));
        }

        remove
        {
            this.ConnectionLostInternal -= value;
            Utilities.LogEventDetached(nameof(this.ConnectionLost));
        }
    }

    /// <inheritdoc />
    public event EventHandler<ConnectionReestablishedEventArgs> ConnectionReestablished
    {
        add
        {
            this.ConnectionReestablishedInternal += value;
            Utilities.LogEventAttached(nameof(this.ConnectionReestablished));
        }

        remove
        {
            this.ConnectionReestablishedInternal -= value;
            Utilities.LogEventDetached(nameof(this.ConnectionReestablished));
        }
    }

    private event EventHandler<ConnectionLostEventArgs>? ConnectionLostInternal;

    private event EventHandler<ConnectionReestablishedEventArgs>? ConnectionReestablishedInternal;

    /// <summary>
    /// Gets the current connection state.
    /// </summary>
    public ConnectionState ConnectionState { get; private set; } = ConnectionState.NotConnected;

    /// <inheritdoc />
    public AccessLevel AccessLevel
    {
        get
        {
            // At the moment VEOS doesn't have a user management, so there is only one available AccessLevel.
            return AccessLevel.Basic;
        }
    }

    /// <inheritdoc />
    public IVeosEndPoint EndPoint { get; private set; }

    /// <inheritdoc />
    public torneTec.Common.ProductApis.VeosSimulationAccess.Simulation.ISimulation Simulation
    {
        get
        {
            return this.simulation;
        }
    }

    /// <inheritdoc />
    public IConnectResult Connect()
    {
        // Uses default ConnectSettings and CallOptions. The four overloads differ only in these
        // arguments and in the description text given to the guard.
        return Guard.GuardedCommand<ConnectSettings, IConnectResult>(
            this.EndPoint.IpAddress,
            this.ConnectInternal,
            new ConnectSettings(),
            $"{nameof(this.Connect)}() to {this.EndPoint}",
            default(CallOptions));
    }

    /// <inheritdoc />
    public IConnectResult Connect(ConnectSettings settings)
    {
        return Guard.GuardedCommand<ConnectSettings, IConnectResult>(
            this.EndPoint.IpAddress,
            this.ConnectInternal,
            settings,
            $"{nameof(this.Connect)}(ConnectSettings: ({settings})) to {this.EndPoint}",
            default(CallOptions));
    }

    /// <inheritdoc />
    public IConnectResult Connect(CallOptions callOptions)
    {
        return Guard.GuardedCommand<ConnectSettings, IConnectResult>(
            this.EndPoint.IpAddress,
            this.ConnectInternal,
            new ConnectSettings(),
            $"{nameof(this.Connect)}(CallOptions: ({callOptions})) to {this.EndPoint}",
            callOptions);
    }

    /// <inheritdoc />
    public IConnectResult Connect(ConnectSettings settings, CallOptions callOptions)
    {
        return Guard.GuardedCommand<ConnectSettings, IConnectResult>(
            this.EndPoint.IpAddress,
            this.ConnectInternal,
            settings,
            $"{nameof(this.Connect)}(ConnectSettings: ({settings}), CallOptions: ({callOptions})) to {this.EndPoint}",
            callOptions);
    }

    /// <inheritdoc />
    public void Disconnect()
    {
        Guard.GuardedCommand(
            this.EndPoint.IpAddress,
            this.DisconnectInternal,
            $"{nameof(this.Disconnect)}() from {this.EndPoint}",
            default(CallOptions));
    }

    /// <inheritdoc />
    public void Dispose()
    {
        // Runs the same disconnect as Disconnect, so disposing an object that is already
        // NotConnected returns early from InternalDisconnect.
        Guard.GuardedCommand(this.EndPoint.IpAddress, this.DisconnectInternal, $"{nameof(this.Dispose)}()", default(CallOptions));
    }

    /// <inheritdoc />
    public void SetAccessLevel(AccessLevel accessLevel)
    {
        // At the moment VEOS doesn't have user management, so no further actions needed.
    }

    /// <inheritdoc />
    public void SetAccessLevel(AccessLevel accessLevel, CallOptions callOptions)
    {
        // At the moment VEOS doesn't have user management, so no further actions needed.
    }

    public override string ToString()
    {
        return $"VEOS Access instance for {this.EndPoint}";
    }

    public void OnConnectionLost()
    {
        var args = new ConnectionLostEventArgs
                       {
                           EndPoint = this.EndPoint,
                       };
        // SendEvent receives OnConnectionLostInternal, which tears the connection down under the
        // lock and only then raises ConnectionLost.
        Utilities.SendEvent(this.OnConnectionLostInternal, args, this.EndPoint.IpAddress);
    }

    public void OnConnectionReestablished(InternalConnectResult result)
    {
        Utilities.SendEvent(this.OnConnectionReestablishedInternal, result, this.EndPoint.IpAddress);
    }

    public void OnFile(IFile file)
    {
        // Only log files are handled; any other kind produces a trace message and is otherwise
        // dropped.
        switch (file.FileKind)
        {
            case FileKind.LogFile:
                // A loopback endpoint means the server is on this machine, so its path is used as
                // it is; a remote endpoint gets a URL built from the file and the endpoint
                // address.
                string serverFilePathUrl = this.EndPoint.IsLocal
                                               ? file.FullServerFilePath
                                               : Utilities.GenerateUrl(file, this.EndPoint.IpAddress);

                var logFileCreatedMessage = new LogFileCreatedMessage(Utilities.GenerateModuleName(this.EndPoint.IpAddress), serverFilePathUrl);
                Utilities.SendMessage(logFileCreatedMessage, this.EndPoint.IpAddress);
                break;
            default:
                Utilities.SendTraceMessage($"Don't know how to handle file type {file.FileKind}.", this.EndPoint.IpAddress);
                break;
        }
    }

    private IConnectResult ConnectInternal(ConnectSettings settings, CallOptions callOptions)
    {
        lock (this.lockObject)
        {
            // A second Connect while connected neither reconnects nor changes automaticReconnect.
            // It reports the current application and state with an empty file list.
            if (this.isConnected)
            {
                Utilities.SendTraceMessage($"Already connected to {Utilities.ToLogString(this.EndPoint)}.", this.EndPoint.IpAddress);
                return new ConnectResult
                           {
                               ExecutableApplication = this.Simulation.ExecutableApplication,
                               State = this.Simulation.SimulationSettings.CurrentState,
                               EndPoint = this.EndPoint,
                               Files = Array.Empty<IFile>(),
                           };
            }

            // Stored before connecting, so later loss handling follows the settings of this call.
            this.automaticReconnect = settings.AutomaticReconnect;
            var result = this.connector.Connect(settings, callOptions);
            // Passing false selects the ConnectedTo message instead of ReconnectedTo.
            return this.InternalConnect(result, false);
        }
    }

    private void DisconnectInternal(CallOptions callOptions)
    {
        lock (this.lockObject)
        {
            this.InternalDisconnect(false, callOptions);
        }
    }

    private ConnectResult InternalConnect(InternalConnectResult internalConnectResult, bool forConnectionReestablished)
    {
        // The endpoint from the result replaces the one built in the constructor, so later log
        // text, messages and events use it.
        this.EndPoint = internalConnectResult.ConnectResult.EndPoint;
        // The simulation is updated before isConnected and ConnectionState are set.
        this.simulation.OnConnect(internalConnectResult);

        this.isConnected = true;
        this.ConnectionState = ConnectionState.Connected;

        string connected = forConnectionReestablished
                               ? string.Format(
                                   Resources.ReconnectedTo,
                                   Utilities.ToLogString(this.EndPoint))
                               : string.Format(Resources.ConnectedTo, Utilities.ToLogString(this.EndPoint));

        Utilities.SendInfoMessage(connected, this.EndPoint.IpAddress);
        return internalConnectResult.ConnectResult;
    }

    private void InternalDisconnect(bool forConnectionLost, CallOptions callOptions)
    {
        // Each path stops at its own end state: a loss report does nothing when already Unplugged,
        // and an explicit disconnect does nothing when NotConnected. An explicit disconnect while
        // Unplugged continues, stops reestablishing and ends in NotConnected.
        if (forConnectionLost ? this.ConnectionState == ConnectionState.Unplugged : this.ConnectionState == ConnectionState.NotConnected)
        {
            return;
        }

        if (!forConnectionLost)
        {
            // Only an explicit disconnect stops reestablishing; a loss must leave it to
            // OnConnectionLostInternal to start.
            this.connector.StopReestablishing();
        }

        this.connector.Disconnect(forConnectionLost, callOptions);
        this.simulation.OnDisconnect();

        // Example: a loss with automaticReconnect true gives Unplugged. A loss with it false, or
        // any explicit disconnect, gives NotConnected.
        this.ConnectionState = forConnectionLost && this.automaticReconnect
                                   ? ConnectionState.Unplugged
                                   : ConnectionState.NotConnected;

        this.isConnected = false;

        string disconnected = forConnectionLost
                             ? string.Format(
                                 Resources.ConnectionLost,
                                 Utilities.ToLogString(this.EndPoint))
                             : string.Format(Resources.DisconnectedFrom, Utilities.ToLogString(this.EndPoint));

        Utilities.SendInfoMessage(disconnected, this.EndPoint.IpAddress);
    }

    private void OnConnectionLostInternal(ConnectionLostEventArgs args)
    {
        lock (this.lockObject)
        {
            // Ignores a loss report while not connected, including a repeated report after
            // isConnected has already been cleared.
            if (!this.isConnected)
            {
                return;
            }

            this.InternalDisconnect(true, default);
            // Subscribers run while the lock is held and after the state has changed. The same
            // thread can reenter the lock, but other threads block until the handlers return.
            this.ConnectionLostInternal?.Invoke(this, args);

            if (this.automaticReconnect)
            {
                // Reestablishing starts only after the state is Unplugged, which is the state the
                // reestablished handler requires before it accepts a new connection.
                this.connector.StartReestablishing();
            }
        }
    }

    private void OnConnectionReestablishedInternal(InternalConnectResult result)
    {
        lock (this.lockObject)
        {
            // Ignores a reestablished connection when a manual Connect has already succeeded or an
            // explicit Disconnect or Dispose has ended the Unplugged state.
            if (this.ConnectionState != ConnectionState.Unplugged)
            {
                return;
            }

            // Passing true selects the ReconnectedTo message; the event arguments are then copied
            // field by field from the returned result.
            IConnectResult connectResult = this.InternalConnect(result, true);
            var args = new ConnectionReestablishedEventArgs
                           {
                               EndPoint = connectResult.EndPoint,
                               ElapsedRealTimeSinceSimulationStart = connectResult.ElapsedRealTimeSinceSimulationStart,
                               ExecutableApplication = connectResult.ExecutableApplication,
                               Files = connectResult.Files,
                               State = connectResult.State,
                           };

            this.ConnectionReestablishedInternal?.Invoke(this, args);
        }
    }
}
