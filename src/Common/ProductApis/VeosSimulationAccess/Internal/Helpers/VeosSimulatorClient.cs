/*
 * Wraps a gRPC channel to a simulator kernel at one address and turns each kernel command into a
 * blocking call with a timeout. Use follows an order: OpenConnection creates the channel and
 * service client, and Connect opens a server stream. A background reader on that stream hands the
 * connect response back through a buffered channel and forwards messages and events. Commands then
 * run, and Disconnect followed by Close or Dispose tears everything down. Every command sends this
 * instance's client identity and passes the reply's fault through CheckFault, which maps it to a
 * typed exception, while a one-second ping loop reports a lost connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using torneTec.Veos.Contracts.VeosKernel;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;
using Google.Protobuf;
using Grpc.Core;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{
    internal class VeosSimulatorClient : IDisposable
    {
        private readonly IVeosAccess veosAccess;
        private readonly EventForwarder eventForwarder;
        private readonly MessageForwarder messageForwarder;
        /// <summary>
        /// Carries the connect response from the background stream reader to the thread blocked in
        /// Connect.
        /// </summary>
        private readonly BufferedChannel<ConnectResponse> connectResponseChannel = new BufferedChannel<ConnectResponse>();
        /// <summary>
        /// Identity sent with every request; ClientId is a new GUID per instance, so two instances
        /// in one process count as separate clients.
        /// </summary>
        private readonly Client client;

        private Channel channel;
        private VeosKernelService.VeosKernelServiceClient serviceClient;
        /// <summary>
        /// Created anew by each OpenConnection; its token is cancelled only when Disconnect stops
        /// waiting for the stream reader.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        private CancellationToken cancellationToken;
        private Task callbacksTask;
        private Task cyclicPingTask;
        /// <summary>
        /// Auto-reset, so one Set releases one wait; a Set made while no ping loop is waiting stays
        /// pending until the next wait consumes it.
        /// </summary>
        private readonly AutoResetEvent stopCyclicPingEvent = new AutoResetEvent(false);
        /// <summary>
        /// Kept for the ping loop, which probes the same port the channel uses.
        /// </summary>
        private int tcpPort;

        // This timeout is used for commands like initialize or load that might take long
        private TimeSpan timeoutForSlowCommands =
            Utilities.DefaultTimeoutForSlowCommands;

        // This timeout is used for commands that usually finish relatively quick
        private TimeSpan timeoutForFastCommands =
            Utilities.DefaultTimeoutForFastCommands;

        public VeosSimulatorClient(
            IPAddress ipAddress,
            VeosAccessFactory.ClientData clientData,
            IVeosAccess veosAccess = null,
            EventForwarder eventForwarder = null,
            MessageForwarder messageForwarder = null)
        {
            IpAddress = ipAddress;
            client = new Client()
            {
                ClientId = Guid.NewGuid().ToString(),
                HostName = clientData.HostName,
                ProcessId = clientData.ProcessId,
                ProcessName = clientData.ProcessName,
                UserName = clientData.UserName,
            };
            this.veosAccess = veosAccess;
            this.eventForwarder = eventForwarder;
            this.messageForwarder = messageForwarder;
        }

        public IPAddress IpAddress { get; }

        public void Dispose()
        {
            Close();
        }

        public bool OpenConnection(int tcpPort)
        {
            // One connection per instance at a time; once Close clears serviceClient, the instance
            // can open again.
            if (serviceClient != null)
            {
                throw new InvalidOperationException("Connection already opened.");
            }
            // Get some information about the settings in VeosAccessFactory
            timeoutForSlowCommands = VeosAccessFactory.Instance.Settings.TimeoutForSlowCommands ?? Utilities.DefaultTimeoutForSlowCommands;
            // Settings left unset fall back to the same defaults the fields started with.
            timeoutForFastCommands = VeosAccessFactory.Instance.Settings.TimeoutForFastCommands ?? Utilities.DefaultTimeoutForFastCommands;
            // Connect to VEOS Kernel
            this.tcpPort = tcpPort;
            Utilities.LogEntry(IpAddress, $"Establishing connection to VEOS Simulator on {IpAddress}:{tcpPort}...");
            // A quick probe runs first, so an absent simulator gives false without a channel being
            // created.
            if (!Utilities.Ping(IpAddress, tcpPort))
            {
                Utilities.LogEntry(IpAddress, "VEOS Simulator is not running or not responding.");
                return false;
            }
            cancellationTokenSource = new CancellationTokenSource();
            cancellationToken = cancellationTokenSource.Token;
            channel = new Channel(IpAddress.ToString(), tcpPort, ChannelCredentials.Insecure);
            // Waits at most five seconds for the channel to reach the ready state.
            if (!channel.ConnectAsync().Wait(TimeSpan.FromSeconds(5.0)))
            {
                Utilities.LogEntry(IpAddress, "VEOS Simulator is not running or not responding.");
                // The channel that did not become ready is shut down, so a retry does not leak it.
                Close();
                return false;
            }
            // Set only after the channel is ready, so a non-null service client means an open
            // connection, which GetServiceClient relies on.
            serviceClient = new VeosKernelService.VeosKernelServiceClient(channel);
            return true;
        }

        public void Close()
        {
            // A ping task left running by a close without Disconnect is stopped first.
            if (cyclicPingTask?.IsCompleted == false)
            {
                // Close does not wait for the ping loop; the loop sees the signal at its next
                // one-second wait.
                stopCyclicPingEvent.Set();
            }
            // Each wait is capped at five seconds, so Close returns even if the shutdown or the
            // stream reader does not finish.
            channel?.ShutdownAsync()?.Wait(TimeSpan.FromSeconds(5.0));
            callbacksTask?.Wait(TimeSpan.FromSeconds(5.0));
            // Clearing both fields makes later commands fail in GetServiceClient and allows a new
            // OpenConnection.
            serviceClient = null;
            channel = null;
        }

        public ConnectResponse Connect(ConnectSettings settings)
        {
            // A null settings object means no periodic simulation time is requested.
            bool receivePeriodicSimulationTime = settings?.ReceivePeriodicSimulationTime ?? (false);
            TimeSpan timeout = timeoutForFastCommands;

            // Send connect message
            ConnectRequest request = new ConnectRequest()
            {
                Client = client,
                ReceivePeriodicSimulationTime = receivePeriodicSimulationTime,
            };
            VeosKernelService.VeosKernelServiceClient serviceClient = GetServiceClient();
            // Server-streaming call whose stream carries the connect response together with
            // messages, pings and events, which HandleConnectResponsesAsync sorts.
            AsyncServerStreamingCall<ConnectStreamResponse> connectStreamResult = serviceClient.Connect(request);

            // Receive connect response on separate thread
            callbacksTask = Task.Run(() => HandleConnectResponsesAsync(connectStreamResult.ResponseStream));

            // Wait until connect response arrives
            if (!connectResponseChannel.TryReceive(timeout, out ConnectResponse result))
            {
                // Only this wait is bounded by the fast-command timeout; the reader task is not
                // cancelled when this throws.
                throw new VeosTimeoutException($"Connecting to VEOS Simulator on {IpAddress} took longer than {timeout}.");
            }

            // Check fault
            CheckFault(result.Fault);
            if (result.VeosKernelInfo == null)
            {
                throw new ConnectionException("Could not find VEOS Simulator information in connect response.");
            }
            if (result.SimulationSettings == null)
            {
                throw new ConnectionException("Could not find simulation settings in connect response.");
            }
            // Only checks that the version text parses, for example 5.2.1; the parsed value itself
            // is discarded.
            if (!Version.TryParse(result.VeosKernelInfo.Version, out _))
            {
                throw new ConnectionException($"Could not deteremine version of the currently running VEOS Simulator on {IpAddress}.");
            }

            // Start ping task (crashed connection would otherwise go unnoticed)
            cyclicPingTask = Task.Run(() => DoCyclicPing());

            return result;
        }

        public void Disconnect()
        {
            try
            {
                // Stop ping
                stopCyclicPingEvent.Set();
                // Waits at most one second, and the loop wakes from its one-second wait as soon as
                // the event is set.
                cyclicPingTask?.Wait(TimeSpan.FromSeconds(1.0));

                // Send disconnect message
                DisconnectRequest request = new DisconnectRequest()
                {
                    Client = client,
                };
                // With no service client there is nothing to tell the kernel, so the method
                // returns. The reply itself is never awaited; the next step waits for the stream
                // reader instead.
                Task<DisconnectResponse> receiveDisconnectResponse = serviceClient?.DisconnectAsync(request)?.ResponseAsync;
                if (receiveDisconnectResponse == null)
                {
                    return;
                }
                // If the reader has not finished within one second, its token is cancelled and it
                // is then waited for without a limit; HandleConnectResponsesAsync swallows the
                // resulting cancelled RpcException.
                if (callbacksTask?.Wait(TimeSpan.FromSeconds(1.0)) == false)
                {
                    cancellationTokenSource.Cancel();
                    callbacksTask.Wait();
                }
            }
            catch (Exception ex)
            {
                // Disconnect never throws, because any failure is logged and dropped.
                Utilities.LogEntry(IpAddress, $"The following excpetion occurred during disconnecting: {ex} Exception will be ignored.");
            }
        }

        public VeosKernelInfo GetInfo()
        {
            GetInfoRequest request = new GetInfoRequest()
            {
                Client = client,
            };
            // Same pattern as every unary command below: send, wait up to the command's timeout,
            // check the fault, then read the payload.
            Task<GetInfoResponse> task = GetServiceClient().GetInfoAsync(request).ResponseAsync;
            Utilities.WaitFor(task, timeoutForFastCommands);
            CheckFault(task.Result.Fault);
            return task.Result.VeosKernelInfo;
        }

        public void Shutdown(bool ignoreAccessRestriction)
        {
            // Send message
            ShutdownRequest request = new ShutdownRequest()
            {
                Client = client,
                Force = ignoreAccessRestriction,
            };
            Task<ShutdownResponse> task = GetServiceClient().ShutdownAsync(request).ResponseAsync;
            Utilities.WaitFor(task, timeoutForFastCommands);
            CheckFault(task.Result.Fault);
        }

        public void SetAccessLevel(AccessLevelType accessLevel)
        {
            // Send message
            SetAccessLevelRequest request = new SetAccessLevelRequest()
            {
                Client = client,
                AccessLevel = accessLevel,
            };
            Task<SetAccessLevelResponse> task = GetServiceClient().SetAccessLevelAsync(request).ResponseAsync;
            Utilities.WaitFor(task, timeoutForFastCommands);
            CheckFault(task.Result.Fault);
        }

        public void SetApplicationProcessSetting(ApplicationProcessSetting applicationProcessSetting)
        {
            // Send message
            SetApplicationProcessSettingRequest request = new SetApplicationProcessSettingRequest()
            {
                Client = client,
                ApplicationProcessSetting = applicationProcessSetting,
            };
            Task<SetApplicationProcessSettingResponse> task =
                GetServiceClient().SetApplicationProcessSettingAsync(request).ResponseAsync;
            Utilities.WaitFor(task, timeoutForFastCommands);
            CheckFault(task.Result.Fault);
        }

        public void SetSimulationSetting(SimulationSetting simulationSetting)
        {
            // Send message
            SetSimulationSettingRequest request = new SetSimulationSettingRequest()
            {
                Client = client,
                SimulationSetting = simulationSetting,
            };
            Task<SetSimulationSettingResponse> task =
                GetServiceClient().SetSimulationSettingAsync(request).ResponseAsync;
            Utilities.WaitFor(task, timeoutForFastCommands);
            CheckFault(task.Result.Fault);
        }

        public IExecutableApplication Initialize(string osaFilePath)
        {
            // Send first message (but don't wait for response yet)
            InitializeRequest request = new InitializeRequest()
            {
                Metadata = new InitializeRequest.Types.Metadata()
                {
                    Client = client,
                    OsaFilePath = osaFilePath,
                }
            };
            VeosKernelService.VeosKernelServiceClient serviceClient = GetServiceClient();
            // Client-streaming call: the request stream carries a metadata message and then the
            // file in chunks, and one response comes back for the whole stream.
            AsyncClientStreamingCall<InitializeRequest, InitializeResponse> call = serviceClient.Initialize();

            // Send the rest of messages
            Task<InitializeResponse> task = Task.Run(async () =>
            {
                // The first write carries only the metadata, since Bytes has not been set yet.
                await call.RequestStream.WriteAsync(request);
                byte[] buffer = new byte[65536];
                using (FileStream fs = File.OpenRead(osaFilePath))
                {
                    while (true)
                    {
                        // Chunks hold at most 64 KiB, so a 150,000-byte file goes out as 65,536,
                        // 65,536 and 18,928 bytes.
                        int read = fs.Read(buffer, 0, 65536);
                        if (read <= 0)
                        {
                            break;
                        }
                        // The same request object is reused for every chunk; CopyFrom copies the
                        // bytes, so refilling the buffer does not change data already handed to a
                        // message.
                        request.Bytes = ByteString.CopyFrom(buffer, 0, read);
                        await call.RequestStream.WriteAsync(request);
                    }
                    // A final message with empty Bytes follows the last chunk, and for an empty
                    // file it follows the metadata directly.
                    request.Bytes = ByteString.Empty;
                    await call.RequestStream.WriteAsync(request);
                }
                // Awaiting the reply inside the wrapper task lets the slow-command wait below
                // bound the upload and the kernel's answer together.
                return await call.ResponseAsync;
            });
            Utilities.WaitFor(task, timeoutForSlowCommands);
            CheckFault(task.Result.Fault);
            // This client is passed to the converter together with the returned application data.
            return Converter.Convert(task.Result.ExecutableApplication, this);
        }

        public void Load()
        {
            LoadRequest request = new LoadRequest()
            {
                Client = client,
            };
            // Load, Unload, Start, Stop, Step and Pause all wait with the slow-command timeout.
            Task<LoadResponse> task = GetServiceClient().LoadAsync(request).ResponseAsync;
            Utilities.WaitFor(task, timeoutForSlowCommands);
            CheckFault(task.Result.Fault);
        }

        public void Unload()
        {
            UnloadRequest request = new UnloadRequest()
            {
                Client = client,
            };
            Task<UnloadResponse> task = GetServiceClient().UnloadAsync(request).ResponseAsync;
            Utilities.WaitFor(task, timeoutForSlowCommands);
            CheckFault(task.Result.Fault);
        }

        public void Start()
        {
            StartRequest request = new StartRequest()
            {
                Client = client,
            };
            Task<StartResponse> task = GetServiceClient().StartAsync(request).ResponseAsync;
            Utilities.WaitFor(task, timeoutForSlowCommands);

            CheckFault(task.Result.Fault);
        }

        public void Stop()
        {
            StopRequest request = new StopRequest()
            {
                Client = client,
            };
            Task<StopResponse> task = GetServiceClient().StopAsync(request).ResponseAsync;
            Utilities.WaitFor(task, timeoutForSlowCommands);
            CheckFault(task.Result.Fault);
        }

        public void Step()
        {
            StepRequest request = new StepRequest()
            {
                Client = client,
            };
            Task<StepResponse> task = GetServiceClient().StepAsync(request).ResponseAsync;
            Utilities.WaitFor(task, timeoutForSlowCommands);
            CheckFault(task.Result.Fault);
        }

        public void Pause()
        {
            PauseRequest request = new PauseRequest()
            {
                Client = client,
            };
            Task<PauseResponse> task = GetServiceClient().PauseAsync(request).ResponseAsync;
            Utilities.WaitFor(task, timeoutForSlowCommands);
            CheckFault(task.Result.Fault);
        }

        private void DoCyclicPing()
        {
            // WaitOne returns false after a quiet second, so a probe runs about once per second
            // until the stop event is set.
            while (!stopCyclicPingEvent.WaitOne(TimeSpan.FromSeconds(1.0)))
            {
                if (!Utilities.Ping(IpAddress, tcpPort))
                {
                    // A failed probe raises connection lost once and ends the loop, and no further
                    // probes run until the next Connect.
                    eventForwarder?.SendConnectionLost();
                    return;
                }
            }
        }

        /// <summary>
        /// CallerMemberName fills in the calling method's name, for example GetInfo, for the error
        /// text.
        /// </summary>
        private void CheckFault(Fault fault, [CallerMemberName] string method = "")
        {
            if (fault == null)
            {
                // A reply without a fault is treated as a broken connection, not as success.
                throw new ConnectionException($"Could not find fault information in VEOS Simulator response for the following command: {method}.");
            }
            if (fault.Type != FaultType.Ok)
            {
                throw ConvertException(fault);
            }
        }

        private Exception ConvertException(Fault fault)
        {
            // Error and any fault type not listed here both map to the base VeosAccessException.
            switch (fault.Type)
            {
                case FaultType.AccessRestriction:
                    return new AccessRestrictionException(fault.Message);
                case FaultType.InvalidSimulationSetting:
                    return new InvalidSimulationSettingException(fault.Message);
                case FaultType.InvalidSimulatorState:
                    return new InvalidSimulatorStateException(fault.Message);
                case FaultType.InvalidApplicationProcessSetting:
                    return new InvalidApplicationProcessSettingException(fault.Message);
                case FaultType.InvalidOsaFile:
                    return new InvalidOsaFileException(fault.Message);
                case FaultType.PendingCommand:
                    return new PendingCommandException(fault.Message);
                case FaultType.SimulationTerminated:
                    return new SimulationTerminatedException(fault.Message);
                case FaultType.Error:
                    return new VeosAccessException(fault.Message);
                case FaultType.NotConnected:
                    // NotConnected also raises connection lost before the exception is returned.
                    eventForwarder?.SendConnectionLost();
                    return new ConnectionException(fault.Message);
                default:
                    return new VeosAccessException(fault.Message);
            }
        }

        private VeosKernelService.VeosKernelServiceClient GetServiceClient()
        {
            // The field is read once into a local, so a Close that clears it between the check and
            // the return cannot hand back null.
            VeosKernelService.VeosKernelServiceClient result = serviceClient;
            if (result == null)
            {
                throw new ConnectionException($"Not connected to the VEOS Simulator on {IpAddress}.");
            }
            return result;
        }

        private async Task HandleConnectResponsesAsync(IAsyncStreamReader<ConnectStreamResponse> streamReader)
        {
            try
            {
                // A normal end of the stream ends the loop without raising connection lost.
                // MoveNext throws when the token is cancelled or the call fails.
                while (await streamReader.MoveNext(cancellationToken))
                {
                    ConnectStreamResponse connectStreamResponse = streamReader.Current;
                    switch (connectStreamResponse.ResponseCase)
                    {
                        // Kernel messages go to the message forwarder together with the access
                        // object given at construction.
                        case ConnectStreamResponse.ResponseOneofCase.Message:
                            // Send message to console
                            messageForwarder?.SendMessage(IpAddress, connectStreamResponse.Message, veosAccess);
                            break;
                        // The response is handed through the buffered channel to the thread
                        // waiting in Connect.
                        case ConnectStreamResponse.ResponseOneofCase.ConnectResponse:
                            // Store the response and reuse it when the client calls Connect()
                            connectResponseChannel.Send(connectStreamResponse.ConnectResponse);
                            break;
                        case ConnectStreamResponse.ResponseOneofCase.Ping:
                            // Ignore ping response
                            break;
                        // Every other response case is forwarded as an event.
                        default:
                            eventForwarder?.Send(connectStreamResponse);
                            break;
                    }
                }
            }
            catch (RpcException ex) when (ex.StatusCode == StatusCode.Cancelled && cancellationToken.IsCancellationRequested)
            {
                // Ignore this exception. It is part of the disconnect.
            }
            catch (RpcException ex)
            {
                // Any other gRPC failure ends the reader and is reported as a lost connection.
                Utilities.LogEntry(IpAddress, $"The following exception occurred in event receiver: {ex.Message} Event received will be stopped.");
                eventForwarder?.SendConnectionLost();
            }
            catch (Exception ex)
            {
                // Non-gRPC failures are logged in full, stack trace included, and are handled the
                // same way.
                Utilities.LogEntry(IpAddress, $"The following exception occurred in event receiver: {ex} Event received will be stopped.");
                eventForwarder?.SendConnectionLost();
            }
        }
    }
}
