/*
 * Connects one client identity to a VEOS simulator over gRPC and wraps the kernel service's
 * commands as blocking or async calls that turn response faults into exceptions. ConnectAsync
 * opens a server stream, dispatches event messages until the first ConnectResponse arrives, then
 * hands the same stream reader to a background thread that keeps dispatching events to the owning
 * VeosAccess, its Simulation and its SimulationSettings. Every command call sends the same Client
 * record and passes its response's Fault through CheckFault. Dispose sets the closing flag and
 * cancels the shared token source, so the stream thread ends without reporting a lost connection;
 * it then joins that thread and disposes the channel.
 */
using System.Net.Sockets;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Simulation;
using torneTec.Veos.Contracts.VeosKernel;
using Grpc.Core;
using Api = torneTec.Common.ProductApis.VeosSimulationAccess;
using Version = System.Version;
using File = System.IO.File;
using SimulationSettings = torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Simulation.SimulationSettings;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

/// <summary>
/// Owns the gRPC channel and the stream thread; create it, call ConnectAsync once, issue commands,
/// then Dispose it.
/// </summary>
internal class SimulatorClient : IDisposable
{
    /// <summary>
    /// Built once from the version and address, so the thread name and the start and stop traces
    /// match.
    /// </summary>
    private readonly string callbacksThreadName;
    private readonly GrpcChannelAdapter channel;
    /// <summary>
    /// Identity sent in every request; its ClientId is a fresh GUID per instance, so two instances
    /// with the same ClientData are still separate clients.
    /// </summary>
    private readonly Client client;
    private readonly VeosKernelService.VeosKernelServiceClient grpcClient;
    private readonly System.Net.IPAddress ipAddress;
    private readonly VeosAccess veosAccess;
    private readonly Version veosVersion;
    /// <summary>
    /// Cancels the connect stream, for both the connect phase and the background reader; Dispose
    /// triggers it, and during connect the caller's token is linked to it as well.
    /// </summary>
    private readonly CancellationTokenSource cancellationTokenSource = new();
    /// <summary>
    /// Set only when the server version matches nearly, and taken back atomically by Dispose, so
    /// the thread is joined at most once.
    /// </summary>
    private Thread callbacksThread;
    /// <summary>
    /// Set before cancelling in Dispose so DoHandlingCallbacks can tell a requested close from a
    /// dropped stream.
    /// </summary>
    private bool closing;

    public SimulatorClient(ClientData clientData, System.Net.IPAddress ipAddress, int port, Version veosVersion,
        VeosAccess veosAccess = null)
    {
        // The same Client instance is reused for every request, so the server sees one consistent
        // identity for connect, commands and disconnect.
        client = new Client
        {
            ClientId = Guid.NewGuid().ToString(),
            HostName = clientData.HostName,
            ProcessId = clientData.ProcessId,
            ProcessName = clientData.ProcessName,
            UserName = clientData.UserName
        };

        this.ipAddress = ipAddress;
        this.veosVersion = veosVersion;
        this.veosAccess = veosAccess;

        callbacksThreadName = $"Callbacks Thread for VEOS Simulator {veosVersion} on {ipAddress}";
        channel = new GrpcChannelAdapter(ipAddress, port);
        grpcClient = new VeosKernelService.VeosKernelServiceClient(channel);
    }

    /// <summary>
    /// Null when there is no VeosAccess or its Simulation is not the internal Simulation type, and
    /// the event handlers then skip the call through the null-conditional.
    /// </summary>
    private Simulation.Simulation Simulation => veosAccess?.Simulation as Simulation.Simulation;

    private SimulationSettings SimulationSettings => veosAccess?.Simulation.SimulationSettings as SimulationSettings;

    public void Dispose()
    {
        // Set before Cancel so that a reader woken by the cancellation already sees closing as
        // true.
        closing = true;
        cancellationTokenSource.Cancel();

        var timeout = ConfigurationWrapper.Instance.TimeoutForClose;
        // Exchange yields null if no thread was ever started or Dispose ran before, and null
        // compared with false is false, so nothing is traced; only a Join that times out returns
        // false and gets traced.
        if (Interlocked.Exchange(ref callbacksThread, null)?.Join(timeout) == false)
        {
            Utilities.SendTraceMessage($"Stopping callback thread did not respond within {timeout}.", ipAddress);
        }

        // Disposed after the join so the reader thread is not left reading from a released
        // channel.
        channel.Dispose();
    }

    public async Task<InternalConnectResult> ConnectAsync(ConnectSettings settings, CallOptions callOptions)
    {
        var connectRequest = new ConnectRequest
        {
            Client = client, ReceivePeriodicSimulationTime = settings.ReceivePeriodicSimulationTime
        };

        ConnectResponse response;
        IAsyncStreamReader<ConnectStreamResponse> streamReader;

        // The registration lets the caller cancel the whole stream while connecting, and disposing
        // it after the initial response keeps later cancellation of that token from ending the
        // event stream.
        await using (callOptions.CancellationToken.Register(cancellationTokenSource.Cancel).ConfigureAwait(false))
        {
            // No deadline is given because the stream stays open for the whole connection; only
            // the token source can end it.
            var asyncCall = grpcClient.Connect(connectRequest, null, null, cancellationTokenSource.Token);
            streamReader = asyncCall.ResponseStream;
            // Events that arrive before the connect response are dispatched here; the call returns
            // on the first ConnectResponse, or a synthetic Error fault if the stream ends first,
            // which CheckFault then turns into an exception.
            response = await HandleCallbacksAsync(streamReader, callOptions.CancellationToken).ConfigureAwait(false);
        }

        CheckFault(response.Fault);

        if (response.SimulatorInfo == null)
        {
            throw new VeosAccessException("Could not find VEOS Simulator information in connect response.");
        }

        if (response.Settings == null)
        {
            throw new VeosAccessException("Could not find simulation settings in connect response.");
        }

        if (!Version.TryParse(response.SimulatorInfo.Version, out var serverVeosVersion))
        {
            throw new VeosAccessException(
                $"Could not determine version of the currently running VEOS Simulator on {ipAddress}.");
        }

        // With a non-matching version no thread reads the stream further, but the result below is
        // still built and returned.
        if (Utilities.EqualsNearly(serverVeosVersion, veosVersion))
        {
            // Background thread, so an open stream does not keep the process alive at exit.
            callbacksThread = new Thread(DoHandlingCallbacks)
            {
                IsBackground = true, Name = callbacksThreadName
            };

            // The same reader continues past the ConnectResponse, so the thread picks up with the
            // next event.
            callbacksThread.Start(streamReader);
        }

        // The response's State is converted twice, once into ConnectResult.State and once into
        // SimulationState, and a missing elapsed time becomes TimeSpan.Zero.
        return new InternalConnectResult
        {
            AccelerationFactor = Api.Simulation.Factor.FromDouble(response.Settings.AccelerationFactor),
            ConnectResult = new ConnectResult
            {
                EndPoint = Converter.Convert(response.SimulatorInfo, ipAddress),
                ElapsedRealTimeSinceSimulationStart =
                    response.ElapsedRealTimeSinceSimulationStart?.ToTimeSpan() ?? TimeSpan.Zero,
                ExecutableApplication = Converter.Convert(response.ExecutableApplication),
                Files = Converter.Convert(response.Files),
                State = Converter.Convert(response.State)
            },
            CurrentTime = Api.Simulation.SimulationTime.FromNanoseconds(response.Settings
                .SimulationTimeInNanoseconds),
            IsBusLoggingEnabled = response.Settings.IsBusLoggingEnabled,
            IsEventTracingEnabled = response.Settings.IsEventTracingEnabled,
            IsSimulationLoggingEnabled = response.Settings.IsSimulationLoggingEnabled,
            IsXcpLoggingEnabled = response.Settings.IsXcpLoggingEnabled,
            PauseTime = Api.Simulation.SimulationTime.FromNanoseconds(response.Settings.PauseTimeInNanoseconds),
            SimulationState = Converter.Convert(response.State),
            StepTime = Api.Simulation.SimulationTime.FromNanoseconds(response.Settings.StepTimeInNanoseconds),
            StopTime = Api.Simulation.SimulationTime.FromNanoseconds(response.Settings.StopTimeInNanoseconds)
        };
    }

    public void Disconnect(CallOptions callOptions)
    {
        try
        {
            var request = new DisconnectRequest { Client = client };

            // The deadline falls back to TimeoutForConnections rather than TimeoutForCommands, as
            // CreateCallOptions would use.
            grpcClient.Disconnect(request, null,
                callOptions.Deadline ?? DateTime.UtcNow + ConfigurationWrapper.Instance.TimeoutForConnections,
                callOptions.CancellationToken);
        }
        catch (Exception e)
        {
            // Every failure is traced and swallowed, so disconnecting never throws to the caller.
            Utilities.SendTraceMessage($"Could not disconnect. The following exception will be ignored: {e.GetReason()}",
                ipAddress);
        }
    }

    public async Task<SimulatorInfo> GetInfoAsync(CallOptions callOptions)
    {
        var getInfoRequest = new GetInfoRequest { Client = client };
        var getInfoResponse =
            await grpcClient.GetInfoAsync(getInfoRequest, CreateCallOptions(callOptions, CommandKind.Command))
                .ConfigureAwait(false);

        // A NotConnected fault also reports a lost connection before the exception, as in every
        // command below.
        CheckFault(getInfoResponse.Fault);

        return getInfoResponse.SimulatorInfo;
    }

    public Api.Simulation.SimulationState GetState(CallOptions callOptions)
    {
        var getSimulationStateRequest = new GetSimulationStateRequest { Client = client };
        var getSimulationStateResponse =
            grpcClient.GetSimulationState(getSimulationStateRequest, CreateCallOptions(callOptions,
                CommandKind.Command));

        CheckFault(getSimulationStateResponse.Fault);

        return Converter.Convert(getSimulationStateResponse.SimulationState);
    }

    public void Load(CallOptions callOptions)
    {
        var loadRequest = new LoadRequest { Client = client };
        var loadResponse = grpcClient.Load(loadRequest, CreateCallOptions(callOptions, CommandKind.Command));

        CheckFault(loadResponse.Fault);
    }

    public Api.Simulation.PauseResult Pause(CallOptions callOptions)
    {
        var pauseRequest = new PauseRequest { Client = client };
        var pauseResponse = grpcClient.Pause(pauseRequest, CreateCallOptions(callOptions, CommandKind.Command));

        CheckFault(pauseResponse.Fault);

        return new Api.Simulation.PauseResult
        {
            StateChanged = pauseResponse.StateChanged,
            SimulationTime = Api.Simulation.SimulationTime.FromNanoseconds(pauseResponse.SimulationTimeInNanoseconds)
        };
    }

    /// <summary>
    /// Streams the file at osaFilePath to the server through the Initialize client-streaming call
    /// and blocks until the server answers with the executable application.
    /// </summary>
    public Api.Simulation.IExecutableApplication PreLoad(string osaFilePath, CallOptions callOptions)
    {
        var preLoadRequest = new PreLoadRequest
        {
            Metadata = new PreLoadRequest.Types.Metadata { Client = client, OsaFilePath = osaFilePath }
        };

        // Chunk size of 65536 bytes; a 150000-byte file goes out as chunks of 65536, 65536 and
        // 18928 bytes, followed by the empty message.
        const int bufferSize = 0x10000;
        var buffer = new byte[bufferSize];

        using var clientAsyncStreamingCall = grpcClient.Initialize(CreateCallOptions(callOptions, CommandKind.Command));

        // The first message carries only the metadata, since Bytes has not been set yet.
        clientAsyncStreamingCall.RequestStream.WriteAsync(preLoadRequest).GetAwaiter().GetResult();

        using (var fileStream = File.OpenRead(osaFilePath))
        {
            int count;
            while ((count = fileStream.ReadAsync(buffer, 0, bufferSize, callOptions.CancellationToken).GetAwaiter()
                       .GetResult()) > 0)
            {
                // The same request object is reused, so its Metadata is sent with every chunk and
                // only Bytes changes.
                preLoadRequest.Bytes = Google.Protobuf.ByteString.CopyFrom(buffer, 0, count);
                clientAsyncStreamingCall.RequestStream.WriteAsync(preLoadRequest).GetAwaiter().GetResult();
            }

            // After the last chunk a final message with empty Bytes is sent.
            preLoadRequest.Bytes = Google.Protobuf.ByteString.Empty;
            clientAsyncStreamingCall.RequestStream.WriteAsync(preLoadRequest).GetAwaiter().GetResult();
        }

        // Blocks until the server answers after reading the stream; a read or write failure
        // surfaces here as an exception before any fault check.
        var preLoadResponse = clientAsyncStreamingCall.ResponseAsync.GetAwaiter().GetResult();

        CheckFault(preLoadResponse.Fault);

        // A null conversion throws InvalidOperationException instead of returning null to the
        // caller.
        return Converter.Convert(preLoadResponse.ExecutableApplication) ??
               throw new InvalidOperationException("Executable application should not be null.");
    }

    public Api.Simulation.SetSimulationSettingResult SetSimulationSetting(SimulationSetting simulationSetting,
        CallOptions callOptions)
    {
        var setSimulationSettingRequest =
            new SetSimulationSettingRequest { Client = client, SimulationSetting = simulationSetting };
        var setSimulationSettingResponse =
            grpcClient.SetSimulationSetting(setSimulationSettingRequest,
                CreateCallOptions(callOptions, CommandKind.Command));

        CheckFault(setSimulationSettingResponse.Fault);

        // Only SettingChanged comes from the server; the setting kind and value echo the request
        // that was sent.
        return new Api.Simulation.SetSimulationSettingResult
        {
            SimulationSettingChanged = setSimulationSettingResponse.SettingChanged,
            SimulationSetting = Converter.Convert(simulationSetting.SettingCase),
            Value = Converter.GetValue(simulationSetting)
        };
    }

    public async Task ShutdownAsync(CallOptions callOptions)
    {
        // Force is always true, so shutdown is never requested gently through this client.
        var shutdownRequest = new ShutdownRequest { Client = client, Force = true };
        var shutdownResponse =
            await grpcClient.ShutdownAsync(shutdownRequest, CreateCallOptions(callOptions, CommandKind.Command))
                .ConfigureAwait(false);

        CheckFault(shutdownResponse.Fault);
    }

    public Api.Simulation.StartResult Start(CallOptions callOptions)
    {
        var startRequest = new StartRequest { Client = client };
        var startResponse = grpcClient.Start(startRequest, CreateCallOptions(callOptions, CommandKind.Command));

        CheckFault(startResponse.Fault);

        return new Api.Simulation.StartResult
        {
            StateChanged = startResponse.StateChanged,
            SimulationTime = Api.Simulation.SimulationTime.FromNanoseconds(startResponse.SimulationTimeInNanoseconds)
        };
    }

    public Api.Simulation.StepResult Step(CallOptions callOptions)
    {
        var stepRequest = new StepRequest { Client = client };
        var stepResponse = grpcClient.Step(stepRequest, CreateCallOptions(callOptions, CommandKind.Command));

        CheckFault(stepResponse.Fault);

        return new Api.Simulation.StepResult
        {
            StateChanged = stepResponse.StateChanged,
            SimulationTime = Api.Simulation.SimulationTime.FromNanoseconds(stepResponse.SimulationTimeInNanoseconds)
        };
    }

    public Api.Simulation.StopResult Stop(CallOptions callOptions)
    {
        var stopRequest = new StopRequest { Client = client };
        var stopResponse = grpcClient.Stop(stopRequest, CreateCallOptions(callOptions, CommandKind.Command));

        CheckFault(stopResponse.Fault);

        return new Api.Simulation.StopResult
        {
            StateChanged = stopResponse.StateChanged,
            SimulationTime = Api.Simulation.SimulationTime.FromNanoseconds(stopResponse.SimulationTimeInNanoseconds)
        };
    }

    public Api.Simulation.UnloadResult Unload(CallOptions callOptions)
    {
        var unloadRequest = new UnloadRequest { Client = client };
        var unloadResponse = grpcClient.Unload(unloadRequest, CreateCallOptions(callOptions, CommandKind.Command));

        CheckFault(unloadResponse.Fault);

        return new Api.Simulation.UnloadResult
        {
            StateChanged = unloadResponse.StateChanged,
            SimulationTime = Api.Simulation.SimulationTime.FromNanoseconds(unloadResponse.SimulationTimeInNanoseconds)
        };
    }

    /// <summary>
    /// Uses the caller's deadline if one is set, otherwise now plus the configured timeout for the
    /// command kind; with TimeoutForCommands at 30 seconds a call started at 12:00:00 UTC gets a
    /// 12:00:30 deadline.
    /// </summary>
    private static Grpc.Core.CallOptions CreateCallOptions(CallOptions callOptions, CommandKind commandKind)
    {
        var configuration = ConfigurationWrapper.Instance;

        var timeout = commandKind switch
        {
            CommandKind.Ping => configuration.TimeoutForConnections,
            CommandKind.Command => configuration.TimeoutForCommands,
            _ => throw new ArgumentOutOfRangeException(nameof(commandKind), commandKind, null)
        };

        // Headers are left null; only the deadline and the caller's token are carried over.
        return new Grpc.Core.CallOptions(null,
            callOptions.Deadline ?? DateTime.UtcNow + timeout,
            callOptions.CancellationToken);
    }

    /// <summary>
    /// Throws VeosAccessException for any kind other than Ok, and for a missing fault, since that
    /// response cannot be judged.
    /// </summary>
    private void CheckFault(Fault fault)
    {
        if (fault == null)
        {
            throw new VeosAccessException("Could not find fault information in VEOS Simulator response.");
        }

        // Checked before the general test so the connection loss is reported first; a NotConnected
        // fault still throws below.
        if (fault.Kind == FaultKind.NotConnected)
        {
            veosAccess?.OnConnectionLost();
        }

        if (fault.Kind != FaultKind.Ok)
        {
            throw new VeosAccessException(fault.Message);
        }
    }

    /// <summary>
    /// Shared by the connect phase and the background thread: it loops over stream messages, sends
    /// each event to its handler, and returns the first ConnectResponse; if the stream ends first,
    /// it returns a synthetic response with an Error fault.
    /// </summary>
    private async Task<ConnectResponse> HandleCallbacksAsync(
        IAsyncStreamReader<ConnectStreamResponse> streamReader,
        CancellationToken cancellationToken)
    {
        // MoveNext returns false when the server closes the stream and throws when the token is
        // cancelled or the call fails.
        while (await streamReader.MoveNext(cancellationToken).ConfigureAwait(false))
        {
            var connectStreamResponse = streamReader.Current;
            switch (connectStreamResponse.ResponseCase)
            {
                case ConnectStreamResponse.ResponseOneofCase.Message:
                    Utilities.SendMessage(
                        Converter.Convert(connectStreamResponse.Message, ipAddress), ipAddress);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.ConnectResponse:
                    // Returning here leaves the reader positioned just after the connect response,
                    // for the thread to continue.
                    return connectStreamResponse.ConnectResponse;
                case ConnectStreamResponse.ResponseOneofCase.PreLoaded:
                    Simulation?.OnPreLoaded(connectStreamResponse.PreLoaded);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Loaded:
                    Simulation?.OnLoaded(connectStreamResponse.Loaded);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Unloaded:
                    Simulation?.OnUnloaded(connectStreamResponse.Unloaded);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Started:
                    Simulation?.OnStarted(connectStreamResponse.Started);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Stopped:
                    Simulation?.OnStopped(connectStreamResponse.Stopped);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Paused:
                    Simulation?.OnPaused(connectStreamResponse.Paused);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Continued:
                    Simulation?.OnContinued(connectStreamResponse.Continued);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Terminated:
                    Simulation?.OnTerminated(connectStreamResponse.Terminated);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.SimulationSettingChanged:
                    // Setting changes and time updates go to the settings object, not the
                    // simulation.
                    SimulationSettings?.OnSimulationSettingChanged(connectStreamResponse.SimulationSettingChanged);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.SimulationTimeInNanoseconds:
                    SimulationSettings?.OnSimulationTimeChanged(
                        Api.Simulation.SimulationTime.FromNanoseconds(connectStreamResponse
                            .SimulationTimeInNanoseconds));
                    break;
                case ConnectStreamResponse.ResponseOneofCase.PreLoading:
                    Simulation?.OnPreLoading(connectStreamResponse.PreLoading);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Loading:
                    Simulation?.OnLoading(connectStreamResponse.Loading);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Unloading:
                    Simulation?.OnUnloading(connectStreamResponse.Unloading);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Starting:
                    Simulation?.OnStarting(connectStreamResponse.Starting);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Stopping:
                    Simulation?.OnStopping(connectStreamResponse.Stopping);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Pausing:
                    Simulation?.OnPausing(connectStreamResponse.Pausing);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Continuing:
                    Simulation?.OnContinuing(connectStreamResponse.Continuing);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.Terminating:
                    Simulation?.OnTerminating(connectStreamResponse.Terminating);
                    break;
                case ConnectStreamResponse.ResponseOneofCase.File:
                    veosAccess?.OnFile(Converter.Convert(connectStreamResponse.File));
                    break;
                case ConnectStreamResponse.ResponseOneofCase.ApplicationProcessSettingChanged:
                // Known messages with nothing to do, so they are dropped without a trace.
                case ConnectStreamResponse.ResponseOneofCase.Ping:
                    break;
                case ConnectStreamResponse.ResponseOneofCase.None:
                default:
                    // Unknown or empty cases are traced but do not end the stream.
                    Utilities.SendTraceMessage($"Unhandled event: {connectStreamResponse.ResponseCase}.", ipAddress);
                    break;
            }
        }

        return new ConnectResponse
        {
            Fault = new Fault
            {
                Kind = FaultKind.Error, Message = "Could not get connect response."
            }
        };
    }

    /// <summary>
    /// Thread body started by ConnectAsync with the stream reader as its parameter; it runs until
    /// the stream ends or fails, and reports a lost connection unless Dispose started the close.
    /// </summary>
    private void DoHandlingCallbacks(object param)
    {
        Utilities.SendTraceMessage(callbacksThreadName + " started.");

        try
        {
            var streamReader = param as IAsyncStreamReader<ConnectStreamResponse>
                               ?? throw new InvalidOperationException("Invalid type.");
            // Uses the class token source, not the caller's token, so only Dispose stops this
            // reader; the returned ConnectResponse is discarded here.
            HandleCallbacksAsync(streamReader, cancellationTokenSource.Token).GetAwaiter().GetResult();

            // A normal end of the stream without Dispose means the server closed it.
            if (!closing)
            {
                veosAccess?.OnConnectionLost();
            }
        }
        catch (Exception e)
        {
            Utilities.SendTraceMessage($"The following exception occurred in event receiver: {e.GetReason()}",
                ipAddress);
            // A read cancelled by Dispose is a close that was asked for, not a lost connection.
            if (!closing)
            {
                veosAccess?.OnConnectionLost();
            }
        }

        // Reached on both the normal and the exception path.
        Utilities.SendTraceMessage(callbacksThreadName + " stopped.");
    }

    /// <summary>
    /// Chooses which configured timeout CreateCallOptions applies.
    /// </summary>
    private enum CommandKind
    {
        Ping,
        Command
    }
}
