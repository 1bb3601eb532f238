using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Veos.Contracts.VeosService;
using Grpc.Core;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{
    /// <summary>
    /// Simple client to VEOS Service.
    /// Forwards messages from THE VEOS service to registered event receivers.
    /// </summary>
    internal sealed class VeosServiceClient : IDisposable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VeosServiceClient"/> class.
        /// </summary>
        /// <param name="ipAddress">The ip address of the VEOS service instance.</param>
        /// <param name="clientData">The client data.</param>
        /// <param name="messageForwarder">The message forwarder.</param>
        public VeosServiceClient(IPAddress ipAddress, VeosAccessFactory.ClientData clientData, MessageForwarder messageForwarder = null)
        {
            this.ipAddress = ipAddress;
            client = Converter.Convert(clientData);
            this.messageForwarder = messageForwarder;
        }

        /// <summary>
        /// Opens the connection to the GRPC VEOS service using given TCP port.
        /// </summary>
        /// <param name="tcpPort">The TCP port.</param>
        /// <returns>True if connection was opened successfully, otherwise false is returned.</returns>
        /// <exception cref="System.InvalidOperationException">Connection already opened.</exception>
        public bool OpenConnection(int tcpPort)
        {
            // Each client opens one connection at most. A second call throws even if the first one
            // failed.
            if (serviceClient != null)
            {
                throw new InvalidOperationException("Connection already opened.");
            }

            Utilities.LogEntry(ipAddress, $"Establishing connection to VEOS Service on {ipAddress}:{tcpPort}...");

            // A quick reachability check first avoids waiting on the gRPC connect when nothing is
            // listening.
            if (!Utilities.Ping(ipAddress, tcpPort))
            {
                Utilities.LogEntry(ipAddress, $"VEOS Service is not running or not responding.");
                return false;
            }

            // The channel uses insecure credentials, so traffic is not encrypted.
            channel = new Channel(ipAddress.ToString(), tcpPort, ChannelCredentials.Insecure);
            var connectTask = channel.ConnectAsync();
            // Connecting is given 5 seconds. On a timeout the channel stays assigned, but
            // serviceClient stays null, so later calls report that the client is not connected.
            var connectTaskSucceeded = connectTask.Wait(TimeSpan.FromSeconds(5));
            if (!connectTaskSucceeded)
            {
                Utilities.LogEntry(ipAddress, $"VEOS Service is not running or not responding.");
                return false;
            }

            serviceClient = new VeosConnectionService.VeosConnectionServiceClient(channel);
            return true;
        }

        /// <summary>
        /// Requests existing VEOS Simulator of given version from VEOS Service.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <returns>TCP port the VEOS Simulator is listening to.</returns>
        /// <exception cref="ConnectionException">Could not find VEOS Simulator TCP port in request response.</exception>
        public int RequestVeosKernel(Version version)
        {
            Utilities.LogEntry(ipAddress, $"Requesting VEOS Simulator {version} from VEOS Service on {ipAddress}.");

            var request = new RequestSimulatorRequest
            {
                Client = client,
                Version = version.ToString()
            };

            var cts = new CancellationTokenSource(timeout);
            // The service streams any number of messages before the one final response. Messages
            // are forwarded as they arrive, and the first response ends the loop.
            var task = Task.Run(async () =>
            {
                using var call = GetServiceClient().RequestSimulator(request, null, null, default);
                while (await call.ResponseStream.MoveNext(cts.Token))
                {
                    var current = call.ResponseStream.Current;
                    switch (current.ResponseCase)
                    {
                        case RequestSimulatorStreamResponse.ResponseOneofCase.Response:
                            return current.Response;

                        case RequestSimulatorStreamResponse.ResponseOneofCase.Message:
                            messageForwarder?.SendMessage(ipAddress, current.Message);
                            break;
                    }
                }

                // Null means the stream ended without a response; the fault check then throws.
                return null;
            });
            // Waits up to the one-minute timeout defined below.
            Utilities.WaitFor(task, timeout);
            // A missing fault object or a fault kind other than Ok becomes an exception before the
            // port is read.
            CheckForFault(task.Result?.Fault);

            // Port 0 is what protobuf gives for an unset field, so 0 is treated as no port.
            if (task.Result.Port == default)
            {
                throw new ConnectionException("Could not find VEOS Simulator TCP port in request response.");
            }

            return task.Result.Port;
        }

        /// <summary>
        /// Requests information of given VEOS Simulator version from VEOS Service.
        /// </summary>
        /// <param name="version">The version.</param>
        /// <returns>Information of VEOS Simulator version.</returns>
        /// <exception cref="ConnectionException">Could not find VEOS Simulator information in get information response.</exception>
        public SimulatorInfo GetVeosKernelInfo(Version version)
        {
            var request = new GetSimulatorInfoRequest
            {
                Client = client,
                Version = version.ToString()
            };

            var cts = new CancellationTokenSource(timeout);

            var task = Task.Run(async () =>
            {
                using var call = GetServiceClient().GetSimulatorInfo(request, null, null, default);
                while (await call.ResponseStream.MoveNext(cts.Token))
                {
                    var current = call.ResponseStream.Current;
                    switch (current.ResponseCase)
                    {
                        case GetSimulatorInfoStreamResponse.ResponseOneofCase.Response:
                            return current.Response;

                        case GetSimulatorInfoStreamResponse.ResponseOneofCase.Message:
                            messageForwarder?.SendMessage(ipAddress, current.Message);
                            break;
                    }
                }

                return null;
            });
            Utilities.WaitFor(task, timeout);
            CheckForFault(task.Result?.Fault);

            // A successful fault without simulator info is reported as a connection error.
            return task.Result.SimulatorInfo ?? throw new ConnectionException("Could not find VEOS Simulator information in get information response.");
        }

        /// <summary>
        /// Requests VEOS Simulator to shutdown.
        /// </summary>
        /// <param name="ignoreAccessRestriction">If true is passed, the shutdown is forced.</param>
        public void ShutdownVeosKernel(bool ignoreAccessRestriction)
        {
            var request = new ShutdownSimulatorRequest
            {
                Client = client,
                IgnoreAccessRestriction = ignoreAccessRestriction,
            };

            var cts = new CancellationTokenSource(timeout);

            var task = Task.Run(async () =>
            {
                using var call = GetServiceClient().ShutdownSimulator(request, null, null, default);
                while (await call.ResponseStream.MoveNext(cts.Token))
                {
                    var current = call.ResponseStream.Current;
                    switch (current.ResponseCase)
                    {
                        case ShutdownSimulatorStreamResponse.ResponseOneofCase.Response:
                            return current.Response;

                        case ShutdownSimulatorStreamResponse.ResponseOneofCase.Message:
                            messageForwarder?.SendMessage(ipAddress, current.Message);
                            break;
                    }
                }

                return null;
            });
            Utilities.WaitFor(task, timeout);
            CheckForFault(task.Result?.Fault);
        }

        public void Dispose()
        {
            // Shutdown is given at most 100 ms so that Dispose does not block.
            channel?.ShutdownAsync()?.Wait(100);
        }

        private VeosConnectionService.VeosConnectionServiceClient GetServiceClient()
        {
            return serviceClient ?? throw new ConnectionException($"Not connected to the VEOS Service on {ipAddress}.");
        }

        /// <summary>
        /// Checks the fault response.
        /// </summary>
        /// <param name="fault">The fault.</param>
        /// <param name="method">The method.</param>
        /// <exception cref="ConnectionException">
        /// Could not find fault information in VEOS Simulator response for the following command: " + method + ".
        /// </exception>
        private static void CheckForFault(Fault fault, [CallerMemberName] string method = "")
        {
            if (fault == null)
            {
                throw new ConnectionException(
                    "Could not find fault information in VEOS Simulator response for the following command: " + method + ".");
            }

            if (fault.Type != Fault.Types.Kind.Ok)
            {
                throw Convert(fault);
            }
        }

        /// <summary>
        /// Converts the fault into an exception.
        /// </summary>
        /// <param name="fault">The fault.</param>
        /// <returns>Converted exception.</returns>
        private static Exception Convert(Fault fault)
        {
            switch (fault.Type)
            {
                case Fault.Types.Kind.Error:
                    return new VeosAccessException(fault.Message);

                // AccessRestriction gets its own exception type so callers can tell it apart and
                // retry with the ignoreAccessRestriction option set.
                case Fault.Types.Kind.AccessRestriction:
                    return new AccessRestrictionException(fault.Message);
            }

            // Kinds not listed above become a general VeosAccessException.
            return new VeosAccessException(fault.Message);
        }

        private readonly IPAddress ipAddress;

        private readonly TimeSpan timeout = TimeSpan.FromMinutes(1);

        private readonly MessageForwarder messageForwarder;

        private readonly Client client;

        private Channel channel;

        private VeosConnectionService.VeosConnectionServiceClient serviceClient;
    }
}
