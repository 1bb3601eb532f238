using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Messages;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;
using torneTec.Veos.Contracts.VeosConnectionService;
using torneTec.Veos.Contracts.VeosKernel;
using Grpc.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using ProtoSimulatorInfo = torneTec.Veos.Contracts.VeosConnectionService.SimulatorInfo;
using SimulatorInfo = torneTec.Veos.Contracts.VeosKernel.SimulatorInfo;
using File = System.IO.File;
using Message = torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Messages.Message;

namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Provides methods for client connection preferences.</summary>
public sealed class VeosAccessFactory : IVeosAccessFactory
{
    /// <summary>
    /// Singleton instance.</summary>
    private static VeosAccessFactory instance;

    /// <summary>
    /// Object for locking.</summary>
    private readonly object lockObject = new object();

    /// <summary>
    /// Contains client data.</summary>
    private ClientData client;

    /// <summary>
    /// Contains VEOS version.</summary>
    private Version currentVersion;

    /// <summary>
    /// Contains handler to dispatch events.</summary>
    private EventForwarder eventForwarder;

    /// <summary>
    /// Gets or sets the minimal severity value for events of type <see cref="Message"/>.</summary>
    public Severity MinimalSeverity { get; set; } = Severity.Info;

    /// <summary>
    /// Initializes a new instance of the <see cref="VeosAccessFactory"/> class.</summary>
    private VeosAccessFactory()
    { }

    /// <summary>
    /// Occurs when a message has to be displayed.</summary>
    public event EventHandler<MessageEventArgs> Message
    {
        add
        {
          // Handlers are stored on the private MessageInternal event, which SendMessage raises
          // only after the severity filter. Handlers attached before the factory is initialized
          // still receive later messages.
          MessageInternal += value;
        }
        remove
        {
          MessageInternal -= value;
        }
    }

    /// <summary>
    /// Occurs when a message has to be displayed.</summary>
    private event EventHandler<MessageEventArgs> MessageInternal;

    /// <summary>
    /// Gets the singleton instance.</summary>
    public static IVeosAccessFactory Instance
    {
        // Creates the single instance lazily on first access. The private constructor leaves this
        // property as the only way to obtain one.
        get { return LazyInitializer.EnsureInitialized(ref instance, () => new VeosAccessFactory()); }
    }

    /// <summary>
    /// Gets a value that defines the <c>Version</c> of VEOS, which
    /// is used to find and communicate with the VEOS Simulator
    /// when not specified otherwise
    /// with <see cref="CreateVeosAccess(IPAddress,Version)"/> or
    /// <see cref="FindVeosEndPoint(IPAddress,Version)"/>.
    /// The version of VEOS is determined by this
    /// <see cref="IVeosAccessFactory"/>.</summary>
    public Version CurrentVersion
    {
        get
        {
          // Initialize runs first so the event forwarder and client data exist before the
          // configuration is read.
          Initialize();
          // The configured version is read once and cached, so this property never reads the
          // configuration again after the first non-null value.
          return currentVersion ??= ConfigurationWrapper.Instance.CurrentVersion;
        }
    }

    /// <summary>
    /// Creates a new accessor for a VEOS Simulator on the local machine
    /// or the specified host.</summary>
    /// <param name="ipAddress">The IP address of the VEOS Simulator.</param>
    /// <returns>An instance to access the VEOS Simulator.</returns>
    public IVeosAccess CreateVeosAccess(IPAddress ipAddress)
    {
        // Initialize must run before the guarded call, because the internal method hands the
        // client data it sets to the new accessor.
        Initialize();

        return Guard.GuardedCommand(
          ipAddress,
          CreateVeosAccessInternal,
          (ipAddress, CurrentVersion),
          $"{nameof(CreateVeosAccessInternal)}(IpAddress: {ipAddress})");
    }

    /// <summary>
    /// Creates a new accessor for a VEOS Simulator on the local machine
    /// or the specified host.</summary>
    /// <param name="ipAddress">The IP address of the VEOS Simulator.</param>
    /// <param name="veosVersion">The <c>Version</c> of the VEOS Simulator.</param>
    /// <returns>An instance to access the VEOS Simulator.</returns>
    public IVeosAccess CreateVeosAccess(IPAddress ipAddress, Version veosVersion)
    {
        Initialize();

        return Guard.GuardedCommand(
          ipAddress,
          CreateVeosAccessInternal,
          (ipAddress, veosVersion),
          $"{nameof(CreateVeosAccessInternal)}(IpAddress: {ipAddress}, VeosVersion: {veosVersion})");
    }

    /// <summary>
    /// Finds the end point in terms of ip address and port number
    /// of a VEOS Simulator on the local machine or the specified host.
    /// </summary>
    /// <param name="ipAddress">The IP address of the VEOS Simulator.</param>
    /// <returns>An instance of <see cref="IVeosEndPoint"/> on success,
    /// <c>null</c> otherwise.</returns>
    public IVeosEndPoint FindVeosEndPoint(IPAddress ipAddress)
    {
        Initialize();

        return Guard.GuardedCommand(
          ipAddress,
          FindVeosEndPointInternal,
          (ipAddress, CurrentVersion),
          $"{nameof(FindVeosEndPointInternal)}(IpAddress: {ipAddress})");
    }

    /// <summary>
    /// Finds the end point in terms of ip address and port number
    /// of a VEOS Simulator on the local machine or the specified host.
    /// </summary>
    /// <param name="ipAddress">The IP address of the VEOS Simulator.</param>
    /// <param name="veosVersion">The <c>Version</c> of the VEOS Simulator.</param>
    /// <returns>An instance of <see cref="IVeosEndPoint"/> on success,
    /// <c>null</c> otherwise.</returns>
    public IVeosEndPoint FindVeosEndPoint(IPAddress ipAddress, Version veosVersion)
    {
        Initialize();

        return Guard.GuardedCommand(
          ipAddress,
          FindVeosEndPointInternal,
          (ipAddress, veosVersion),
          $"{nameof(FindVeosEndPointInternal)}(IpAddress: {ipAddress}, VeosVersion: {veosVersion})");
    }

    /// <summary>
    /// Finds the end point in terms of ip address and port number
    /// of a VEOS Simulator on the local machine or the specified host.</summary>
    /// <param name="ipAddress">The IP address of the VEOS Simulator.</param>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    /// <returns>An instance of <see cref="IVeosEndPoint"/> on success,
    /// <c>null</c> otherwise.</returns>
    public IVeosEndPoint FindVeosEndPoint(IPAddress ipAddress, CallOptions callOptions)
    {
        Initialize();

        // The call options go as the last argument. The overloads without them pass none.
        return Guard.GuardedCommand(
          ipAddress,
          FindVeosEndPointInternal,
          (ipAddress, CurrentVersion),
          $"{nameof(FindVeosEndPointInternal)}(IpAddress: {ipAddress}, CallOptions: ({callOptions}))",
          callOptions);
     }

    /// <summary>
    /// Finds the end point in terms of ip address and port number
    /// of a VEOS Simulator on the local machine or the specified host.</summary>
    /// <param name="ipAddress">The IP address of the VEOS Simulator.</param>
    /// <param name="veosVersion">The <c>Version</c> of the VEOS Simulator.</param>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    /// <returns>An instance of <see cref="IVeosEndPoint"/> on success,
    /// <c>null</c> otherwise.</returns>
    public IVeosEndPoint FindVeosEndPoint(IPAddress ipAddress, Version veosVersion, CallOptions callOptions)
    {
        Initialize();

        return Guard.GuardedCommand(
          ipAddress,
          FindVeosEndPointInternal,
          (ipAddress, veosVersion),
          $"{nameof(FindVeosEndPointInternal)}(IpAddress: {ipAddress}, VeosVersion: {veosVersion}, CallOptions: ({callOptions}))",
          callOptions);
  }

    /// <summary>
    /// Scans the network for VEOS Simulators with the <c>Version</c>
    /// of this <see cref="IVeosAccessFactory"/>.</summary>
    /// <returns>An instance of <see cref="IScanResult"/>
    /// when at least one VEOS Simulator was found,
    /// <c>null</c> otherwise.</returns>
    public IScanResult ScanForVeosEndPoints()
    {
        Initialize();

        // A scan addresses no single host, so a null address is passed.
        return Guard.GuardedCommand<Version, ScanResult>(
          default(IPAddress),
          ScanForVeosEndPointsInternal,
          CurrentVersion,
          $"{nameof(ScanForVeosEndPoints)}()");
    }

    /// <summary>
    /// Scans the network for VEOS Simulators with the <c>Version</c>
    /// of this <see cref="IVeosAccessFactory"/>.</summary>
    /// <param name="veosVersion">The <c>Version</c> of the VEOS Simulator.</param>
    /// <returns>An instance of <see cref="IScanResult"/>
    /// when at least one VEOS Simulator was found,
    /// <c>null</c> otherwise.</returns>
    public IScanResult ScanForVeosEndPoints(Version veosVersion)
    {
        Initialize();

        return Guard.GuardedCommand<Version, ScanResult>(
          default(IPAddress),
          ScanForVeosEndPointsInternal,
          veosVersion,
          $"{nameof(ScanForVeosEndPoints)}(VeosVersion: {veosVersion})");
    }

    /// <summary>
    /// Scans the network for VEOS Simulators with the <c>Version</c>
    /// of this <see cref="IVeosAccessFactory"/>.</summary>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    /// <returns>An instance of <see cref="IScanResult"/>
    /// when at least one VEOS Simulator was found,
    /// <c>null</c> otherwise.</returns>
    public IScanResult ScanForVeosEndPoints(CallOptions callOptions)
    {
        Initialize();

        return Guard.GuardedCommand<Version, ScanResult>(
          default(IPAddress),
          ScanForVeosEndPointsInternal,
          CurrentVersion,
          $"{nameof(ScanForVeosEndPoints)}(CallOptions: ({callOptions}))",
          callOptions);
    }

    /// <summary>
    /// Scans the network for VEOS Simulators with the <c>Version</c>
    /// of this <see cref="IVeosAccessFactory"/>.</summary>
    /// <param name="veosVersion">The <c>Version</c> of the VEOS Simulator.</param>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    /// <returns>An instance of <see cref="IScanResult"/>
    /// when at least one VEOS Simulator was found,
    /// <c>null</c> otherwise.</returns>
    public IScanResult ScanForVeosEndPoints(Version veosVersion, CallOptions callOptions)
    {
        Initialize();

        return Guard.GuardedCommand<Version, ScanResult>(
          default(IPAddress),
          ScanForVeosEndPointsInternal,
          veosVersion,
          $"{nameof(ScanForVeosEndPoints)}(VeosVersion: {veosVersion}, CallOptions: ({callOptions}))",
          callOptions);
    }

    /// <summary>
    /// Shuts the VEOS Simulator down on the local machine or the specified host.</summary>
    /// <param name="ipAddress">The IP address of the VEOS Simulator to shut down.</param>
    /// <param name="ignoreAccessRestriction">If <c>true</c> access restriction will be ignored.</param>
    public void Shutdown(IPAddress ipAddress, bool ignoreAccessRestriction)
    {
        Initialize();

        Guard.GuardedCommand(
          ipAddress,
          ShutdownInternal,
          (ipAddress, CurrentVersion),
          $"{nameof(Shutdown)}(IpAddress: {ipAddress})");
    }

    /// <summary>
    /// Shuts the VEOS Simulator down on the local machine or the specified host.</summary>
    /// <param name="ipAddress">The IP address of the VEOS Simulator to shut down.</param>
    /// <param name="veosVersion">The <c>Version</c> of the VEOS instance.</param>
    /// <param name="ignoreAccessRestriction">If <c>true</c> access restriction will be ignored.</param>
    public void Shutdown(IPAddress ipAddress, Version veosVersion, bool ignoreAccessRestriction)
    {
        Initialize();

        Guard.GuardedCommand(
          ipAddress,
          ShutdownInternal,
          (ipAddress, veosVersion),
          $"{nameof(Shutdown)}(IpAddress: {ipAddress}, VeosVersion: {veosVersion})");
    }

    /// <summary>
    /// Shuts the VEOS Simulator down on the local machine or the specified host.</summary>
    /// <param name="ipAddress">The IP address of the VEOS Simulator to shut down.</param>
    /// <param name="ignoreAccessRestriction">If <c>true</c> access restriction will be ignored.</param>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    public void Shutdown(IPAddress ipAddress, bool ignoreAccessRestriction, CallOptions callOptions)
    {
        Initialize();

        Guard.GuardedCommand(
          ipAddress,
          ShutdownInternal,
          (ipAddress, CurrentVersion),
          $"{nameof(Shutdown)}(IpAddress: {ipAddress}, CallOptions: ({callOptions}))",
          callOptions);
  }

    /// <summary>
    /// Shuts the VEOS Simulator down on the local machine or the specified host.</summary>
    /// <param name="ipAddress">The IP address of the VEOS Simulator to shut down.</param>
    /// <param name="veosVersion">The <c>Version</c> of the VEOS instance.</param>
    /// <param name="ignoreAccessRestriction">If <c>true</c> access restriction will be ignored.</param>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    public void Shutdown(IPAddress ipAddress, Version veosVersion, bool ignoreAccessRestriction, CallOptions callOptions)
    {
        Initialize();

        Guard.GuardedCommand(
          ipAddress,
          ShutdownInternal,
          (ipAddress, veosVersion),
          $"{nameof(Shutdown)}(IpAddress: {ipAddress}, VeosVersion: {veosVersion}, CallOptions: ({callOptions}))",
          callOptions);
    }

    /// <summary>
    /// Returns the <see cref="string"/> representation of the object.</summary>
    /// <returns>A readable string containing the properties.</returns>
    public override string ToString()
    {
        // Reading CurrentVersion initializes the factory, so even ToString hooks the process
        // events and sends the start-up traces on first use.
        return $"VEOS Access Factory for VEOS {CurrentVersion}.";
    }

    /// <summary>
    /// Forwards a message to the client installed with the <see cref="eventForwarder"/>.</summary>
    /// <param name="message">Contains the message to send to the client.</param>
    /// <param name="ipAddress">The message is emitted from the access instance with this <c>IPAddress</c>.</param>
    internal void SendMessage(Message message, IPAddress ipAddress = null)
    {
        // There is no forwarder before initialization, so messages sent then are dropped.
        eventForwarder?.SendMessage(message, ipAddress);
    }

    /// <summary>
    /// Sends an event to the eventForwarder.</summary>
    /// <typeparam name="T">Parameter type of the event to invoke.</typeparam>
    /// <param name="action">The event to fire.</param>
    /// <param name="args">Contains the event arguments for the event.</param>
    /// <param name="ipAddress">Event is emitted from the access instance with the given <c>IPAddress</c>.</param>
    internal void SendEvent<T>(Action<T> action, T args, IPAddress ipAddress)
    {
        this.eventForwarder?.SendEvent<T>(action, args, ipAddress);
    }

    /// <summary>
    /// Gets the DNS host name of the local machine.</summary>
    /// <returns>The name of the machine.</returns>
    private static string GetDnsHostName()
    {
        try
        {
          return Dns.GetHostName();
        }
        catch (SocketException e)
        {
          const string Text = "Could not get DNS host name. Reason: ";
          Utilities.SendTraceMessage(Text + Utilities.GetReason(e) + ".");
          // An empty name lets initialization continue, and the client data then carries an empty
          // host name.
          return string.Empty;
        }
    }

    /// <summary>
    /// Executes an application with a specified execution path and command.</summary>
    /// <param name="executablePath">The execution path.</param>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    private static void ShutdownLocalInternal(string executablePath, CallOptions callOptions)
    {
        // The local simulator is stopped by running its executable with the argument "down". An
        // unsuccessful run becomes a VeosAccessException.
        ProcessResult processResult = Utilities.RunProcess(executablePath, "down", callOptions);
        if(!processResult.IsSuccess)
        {
          throw new VeosAccessException("Could not stop VEOS Simulator.");
        }
    }

    /// <summary>
    /// Forwards a message to the client.</summary>
    /// <param name="args">Contains the message to send to the client.</param>
    private void SendMessage(MessageEventArgs args)
    {
        // For example, with MinimalSeverity Warning, Info messages are dropped while Warning and
        // Error pass. A MinimalSeverity other than Info, Warning or Error lets every message
        // through.
        if(ShouldMessageBeSent(args.Message.Severity))
        {
          MessageInternal?.Invoke(this, args);
        }
    }

    /// <summary>
    /// Handles the <see cref="Console.CancelKeyPress"/> event.</summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">Contains the event arguments.</param>
    private void ConsoleOnCancelKeyPress(object sender, ConsoleCancelEventArgs e)
    {
        // This handler only traces. e.Cancel stays false, so the default Ctrl+C handling still
        // ends the process.
        eventForwarder?.TraceDirect($"Received console event {e.SpecialKey}.");
    }

    /// <summary>
    /// Handles the <see cref="AppDomain.DomainUnload"/> event.</summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">Contains the event arguments.</param>
    private void CurrentDomainOnDomainUnload(object sender, EventArgs e)
    {
        // The trace is issued before Stop, while the forwarder still runs.
        eventForwarder?.TraceDirect("Received domain unload event.");
        eventForwarder?.Stop();
    }

    /// <summary>
    /// Handles the <see cref="AppDomain.ProcessExit"/> event.</summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">Contains the event arguments.</param>
    private void CurrentDomainOnProcessExit(object sender, EventArgs e)
    {
        eventForwarder?.TraceDirect("Received process exit event.");
        eventForwarder?.Stop();
    }

    /// <summary>
    /// Handles the <see cref="AppDomain.UnhandledException"/> event.</summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">Contains the event arguments.</param>
    private void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        eventForwarder?.TraceDirect($"Received unhandled exception event: {e.ExceptionObject}");

        // The forwarder is stopped only when the runtime is terminating. Otherwise it keeps
        // forwarding after the trace.
        if(e.IsTerminating)
        {
          eventForwarder?.Stop();
        }
    }

    /// <summary>
    /// Creates a new accessor for a VEOS Simulator on the local machine
    /// or the specified host.</summary>
    /// <param name="argument">Contains the IP address and the Version of the VEOS Simulator.</param>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    /// <returns>An instance to access the VEOS Simulator.</returns>
    private VeosAccess CreateVeosAccessInternal((IPAddress ipAddress, Version veosVersion) argument, CallOptions callOptions)
    {
        (IPAddress ipAddress, Version veosVersion) = argument;

        // The public overloads pass caller values through unchecked, so both parts of the tuple
        // are checked here.
        if(ipAddress == null)
        {
          throw new VeosAccessInvalidArgumentException($"The parameter {nameof(ipAddress)} must not be null.");
        }

        if(veosVersion == null)
        {
          throw new VeosAccessInvalidArgumentException("The parameter veosVersion must not be null.");
        }

        // this.client is set by Initialize, which every public entry point calls before reaching
        // here.
        return new VeosAccess(this.client, veosVersion, ipAddress);
    }

    /// <summary>
    /// Finds the end point in terms of ip address and port number
    /// of a VEOS Simulator on the local machine or the specified host.
    /// </summary>
    /// <param name="argument">Contains the IP address and the Version of the VEOS Simulator.</param>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    /// <returns>An instance of <see cref="IVeosEndPoint"/> on success,
    /// <c>null</c> otherwise.</returns>
    private VeosEndPoint FindVeosEndPointInternal((IPAddress ipAddress, Version veosVersion) argument, CallOptions callOptions)
    {
        (IPAddress ipAddress, Version veosVersion) = argument;

        if(ipAddress == null)
        {
          throw new VeosAccessInvalidArgumentException($"The parameter {nameof(ipAddress)} must not be null.");
        }

        if(veosVersion == null)
        {
          throw new VeosAccessInvalidArgumentException("The parameter veosVersion must not be null.");
        }

        (int port, _) = Utilities.GetSimulatorConnectInfo(ipAddress, veosVersion);

        // Two routes are asked at once: the simulator kernel directly on its port, and the
        // connection service on the host. The first valid answer wins, so one unreachable route is
        // tolerated.
        using(SimulatorClient simulatorClient = new SimulatorClient(this.client, ipAddress, port, veosVersion))
        using(ServiceClient serviceClient = new ServiceClient(this.client, ipAddress))
        {
          Task<SimulatorInfo> infoTask = simulatorClient.GetInfoAsync(callOptions);

          Task<ProtoSimulatorInfo> protoInfoTask = serviceClient.GetSimulatorInfoAsync(veosVersion, callOptions);

          // ContinueWith without options also runs after a failed call. Reading task.Result then
          // rethrows, so a failed RPC faults this branch instead of producing an end point.
          Task<VeosEndPoint> infoEndPointTask = infoTask.ContinueWith((task) =>
          {
              if(Version.TryParse(task.Result.Version, out Version version))
              {
                return new VeosEndPoint
                {
                    Version        = version,
                    IpAddress      = ipAddress,
                    HostName       = task.Result.HostName,
                    InstallationPath = task.Result.RootDirectoryPath
                };
              }

              // An unparseable version string also fails this branch, leaving the other query to
              // decide.
              throw new VeosAccessException($"Invalid version: {task.Result.Version}.");
          });

          Task<VeosEndPoint> protoInfoEndPointTask = protoInfoTask.ContinueWith((task) =>
          {
              if(Version.TryParse(task.Result.Version, out Version version))
              {
                return new VeosEndPoint
                {
                    Version        = version,
                    IpAddress      = ipAddress,
                    HostName       = task.Result.HostName,
                    InstallationPath = task.Result.RootDirectoryPath
                };
              }

              throw new VeosAccessException($"Invalid version: {task.Result.Version}.");
          });

          // The wait blocks the calling thread, and both clients are disposed only after it
          // returns. A null result is treated as not found.
          VeosEndPoint endPoint = Utilities.WaitForFirstSucceeded(new Task<VeosEndPoint>[] { infoEndPointTask, protoInfoEndPointTask }).GetAwaiter().GetResult();

          if(endPoint != null)
          {
              return endPoint;
          }

          throw new VeosAccessException($"Could not find the following VEOS Simulator on {veosVersion}: {ipAddress}.");
        }
    }

    /// <summary>
    /// Scans the network for VEOS Simulators with a specified <c>Version</c>.</summary>
    /// <param name="veosVersion">The <c>Version</c> of the VEOS Simulator.</param>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    /// <returns>An instance of <see cref="IScanResult"/>
    /// when at least one VEOS Simulator was found,
    /// <c>null</c> otherwise.</returns>
    private ScanResult ScanForVeosEndPointsInternal(Version veosVersion, CallOptions callOptions)
    {
        if(veosVersion == null)
        {
          throw new VeosAccessInvalidArgumentException("The parameter veosVersion must not be null.");
        }

        // Each response can list several simulators of its host, so both levels are walked.
        IEnumerable<BroadcastClient.DiscoveryResponse> discoveryResponses = BroadcastClient.Broadcast(this.client, callOptions);

        List<IVeosEndPoint> endPoints = new List<IVeosEndPoint>();

        foreach(BroadcastClient.DiscoveryResponse discoveryResponse in discoveryResponses)
        {
          foreach(ProtoSimulatorInfo simulatorInfo in discoveryResponse.BroadcastResponse.SimulatorInfos)
          {
              // Entries with an unparseable version are skipped instead of failing the whole scan.
              if(!Version.TryParse(simulatorInfo.Version, out Version version))
              {
                continue;
              }

              // Only entries that Utilities.EqualsNearly matches to the requested version are
              // kept. The end point stores the parsed version, not the requested one.
              if(!Utilities.EqualsNearly(version, veosVersion))
              {
                continue;
              }

              // Broadcast reports all local VEOS instances but it won't find remote VEOS instances with "remote access enabled" = false
              if(IPAddress.IsLoopback(discoveryResponse.IpAddress) || simulatorInfo.IsRemoteAccessEnabled)
              {
                VeosEndPoint endPoint = new VeosEndPoint
                {
                    HostName = simulatorInfo.HostName,
                    InstallationPath = simulatorInfo.RootDirectoryPath,
                    IpAddress = discoveryResponse.IpAddress,
                    Version   = version
                };

                endPoints.Add(endPoint);
              }
          }
        }

        // The ordering is left to VeosEndPointComparer, which is given the requested version.
        endPoints.Sort(new VeosEndPointComparer(veosVersion));

        return new ScanResult
        {
          EndPoints = endPoints
        };
    }

    /// <summary>
    /// Indicates if a message has to be sent for a given severity or not.</summary>
    /// <param name="severity">The severity of the message.</param>
    /// <returns><c>true</c> if the message has to be sent, <c>false</c> otherwise.</returns>
    private bool ShouldMessageBeSent(Severity severity)  =>
        this.MinimalSeverity switch
        {
            Severity.Info => severity is Severity.Info or Severity.Warning or Severity.Error,
            Severity.Warning => severity is Severity.Warning or Severity.Error,
            Severity.Error => severity is Severity.Error,
            _ => true,
        };

    /// <summary>
    /// Shuts the VEOS Simulator down on the local machine or the specified host.</summary>
    /// <param name="argument">Contains the IP address and the Version of the VEOS Simulator.</param>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    private void ShutdownInternal((IPAddress ipAddress, Version veosVersion) argument, CallOptions callOptions)
    {
        (IPAddress ipAddress, Version veosVersion) = argument;

        if(ipAddress == null)
        {
          throw new VeosAccessInvalidArgumentException($"The parameter {nameof(ipAddress)} must not be null.");
        }

        if(veosVersion == null)
        {
          throw new VeosAccessInvalidArgumentException("The parameter veosVersion must not be null.");
        }

        (int port, string executablePath) = Utilities.GetSimulatorConnectInfo(ipAddress, veosVersion);

        // A loopback address is shut down by running the local executable, and any other address
        // over RPC. Locally only the path from the connect info is used; remotely only the port.
        if(IPAddress.IsLoopback(ipAddress))
        {
          if(string.IsNullOrWhiteSpace(executablePath) || !File.Exists(executablePath))
          {
            throw new VeosAccessException("Executable path for VEOS Simulator is invalid.");
          }

          ShutdownLocalInternal(executablePath, callOptions);
        }
        else
        {
          ShutdownRemoteInternal(ipAddress, port, veosVersion, callOptions);
        }
  }

    /// <summary>
    /// Shuts the VEOS Simulator on a specified host down.</summary>
    /// <param name="ipAddress">The IP address of the VEOS Simulator to shut down.</param>
    /// <param name="port">The port to use for communication
    /// with the VEOS Simulator to shut down.</param>
    /// <param name="veosVersion">The VEOS Version to use for communication.</param>
    /// <param name="callOptions">Contains options that are used when a RPC is being made.</param>
    private void ShutdownRemoteInternal(IPAddress ipAddress, int port, Version veosVersion, CallOptions callOptions)
    {
        using(ServiceClient serviceClient = new ServiceClient(this.client, ipAddress))
        using(SimulatorClient simulatorClient = new SimulatorClient(this.client, ipAddress, port, veosVersion))
        {
          // Both shutdown requests are sent at once, and a false result from the wait is turned
          // into an exception.
          Task serviceTask = serviceClient.ShutdownSimulatorAsync(callOptions);
          Task kernelTask  = simulatorClient.ShutdownAsync(callOptions);

          bool wasSuccessful = Utilities.WaitForFirstSucceeded(new[] { serviceTask, kernelTask }).GetAwaiter().GetResult();

          if(!wasSuccessful)
          {
              throw new VeosAccessException("Could not shutdown VEOS Simulator.");
          }
        }
    }

    /// <summary>
    /// Should be called at least one every public method to initialize the factory.</summary>
    private void Initialize()
    {
        // Check before enter the lock region for performance reason. The client data is only set
        // near the end of the initialization, so a caller that finds it set can use it.
        if(this.client != null)
        {
          return;
        }

        // The check is repeated inside the lock. A second caller waits here until the first one
        // has finished, then sees the forwarder set and returns, so only one forwarder is created.
        lock(this.lockObject)
        {
          // Check again after entering the lock region.
          if(this.eventForwarder != null)
          {
              return;
          }

          // The forwarder is assigned before the traces below. The version trace reads
          // CurrentVersion, which calls Initialize again, and the set forwarder makes that inner
          // call return at once instead of recursing.
          this.eventForwarder = new EventForwarder(SendMessage);

          // Only the thread that created the forwarder gets here, so the rest runs once per
          // factory, still inside the lock.
          Process process  = Process.GetCurrentProcess();
          string processName = process.ProcessName;
          int    processId = process.Id;
          string userName  = Environment.UserName;
          string dnsName   = GetDnsHostName();

          Utilities.SendTraceMessage("DNS host name: " + dnsName);
          Utilities.SendTraceMessage("Process name: " + processName);
          Utilities.SendTraceMessage($"Process id: {processId}");
          Utilities.SendTraceMessage("User name: " + userName);
          Utilities.SendTraceMessage($"VEOS version: {CurrentVersion}");

          ConfigurationWrapper configurationWrapper = ConfigurationWrapper.Instance;
          configurationWrapper.ShowConfigurationMessages();

          this.client = new ClientData
          {
            HostName    = dnsName,
            ProcessId   = process.Id,
            ProcessName = processName,
            UserName    = userName
          };

          // These handlers are registered once per factory. Registering on every call would add a
          // handler each time and repeat each trace.
          AppDomain.CurrentDomain.DomainUnload += CurrentDomainOnDomainUnload;
          AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;
          AppDomain.CurrentDomain.ProcessExit += CurrentDomainOnProcessExit;
          Console.CancelKeyPress += ConsoleOnCancelKeyPress;
        }
  }
}
