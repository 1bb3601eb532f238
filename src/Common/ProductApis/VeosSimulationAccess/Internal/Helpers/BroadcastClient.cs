/*
 * Finds responders on the network by sending a protobuf-encoded BroadcastRequest to a multicast
 * group and gathering the replies that arrive during a fixed two-second window. One UdpClient is
 * created for each pair of usable local address and port. Each client is set up for multicast,
 * sends the request once, and gets its own background receive loop, which stores its replies in a
 * ThreadData. When the window ends, Broadcast cancels every loop, then disposes every socket,
 * waits for the loops and merges their replies by responder address. A reply that comes back from
 * the sending interface's own address is recorded under loopback.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

using torneTec.Veos.Contracts.VeosConnectionService;
using torneTec.Veos.Simulator.SharedDataDefinitions;

using Google.Protobuf;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

internal static class BroadcastClient
{
    /// <summary>
    /// Pairs a decoded reply with the address to use for reaching its sender;
    /// GetSocketResponseAsync puts loopback here when the sender was the local address the request
    /// left from.
    /// </summary>
    public class DiscoveryResponse
    {
        public DiscoveryResponse(BroadcastResponse broadcastResponse, IPAddress ipAddress)
        {
            BroadcastResponse = broadcastResponse;
            IpAddress = ipAddress;
        }

        public BroadcastResponse BroadcastResponse { get; }

        public IPAddress IpAddress { get; }
    }

    /// <summary>
    /// Returns at most one response per responder address; the result is empty when no socket could
    /// be set up or no reply could be parsed within the window.
    /// </summary>
    public static IEnumerable<DiscoveryResponse> Broadcast(ClientData clientData, CallOptions callOptions)
    {
        List<ThreadData> threadDataList = [];
        List<Task> receiveTasks = [];

        var broadcastRequest = new BroadcastRequest { Client = clientData.Convert() };
        var bytesBroadcastRequest = broadcastRequest.ToByteArray();

        var ports = CreatePortList();
        var myIpAddresses = GetIpAddresses(clientData.HostName);
        foreach (var myIpAddress in myIpAddresses)
        {
            var multiCastIpAddress = GetMultiCastAddressFor(myIpAddress.AddressFamily);

            foreach (var port in ports)
            {
                var multicastEndpoint = new IPEndPoint(multiCastIpAddress, port);

                UdpClient udpClient;
                try
                {
                    // Port 0 lets the operating system choose a free port, and binding to this
                    // interface address makes the request leave from that interface.
                    udpClient = new UdpClient(new IPEndPoint(myIpAddress, 0));
                }
                catch (SocketException socketException)
                {
                    var reason = Utilities.GetReason(socketException);
                    Utilities.SendTraceMessage($"Could not create UDP client for {myIpAddress}. Reason: {reason}.");
                    continue;
                }

                // A socket that fails configuration is closed and skipped.
                if (!ConfigureForMulticast(udpClient.Client, myIpAddress, multiCastIpAddress))
                {
                    udpClient.Dispose();
                    continue;
                }

                // The request is sent before the receive loop starts; a reply that arrives in
                // between waits in the socket's buffer until the first receive reads it.
                udpClient.Send(bytesBroadcastRequest, bytesBroadcastRequest.Length, multicastEndpoint);

                var threadData = new ThreadData
                {
                    UdpClient = udpClient,
                    IpAddress = myIpAddress
                };
                // If the caller's token is already cancelled, Task.Run does not start the loop,
                // but the socket is still tracked so it is disposed below.
                receiveTasks.Add(Task.Run(() => GetSocketResponseAsync(threadData),
                                          callOptions.CancellationToken));
                threadDataList.Add(threadData);
            }
        }

        // Replies that arrive within this fixed window are kept; this call blocks the calling
        // thread for the whole two seconds.
        Thread.Sleep(TimeSpan.FromSeconds(2));

        // Cancelling before disposing means a pending receive that completes because of the
        // dispose sees the cancellation and returns default instead of calling EndReceive on a
        // closed socket.
        threadDataList.ForEach(threadData => threadData.Source.Cancel());
        threadDataList.ForEach(threadData => threadData.UdpClient.Dispose());
        // If the caller's token is cancelled, Task.WaitAll throws OperationCanceledException
        // instead of returning; the sockets have already been released by then.
        Task.WaitAll([.. receiveTasks], callOptions.CancellationToken);

        Dictionary<IPAddress, DiscoveryResponse> results = [];
        foreach (var response in
                 threadDataList.SelectMany(threadData => threadData.Responses))
        {
            results[response.IpAddress] = response;
        }

        return results.Values;
    }

    /// <summary>
    /// Sets three socket options in order: hop limit, group membership, loopback. The first failure
    /// is logged and returns false, and the caller then disposes the socket.
    /// </summary>
    private static bool ConfigureForMulticast(Socket socket, IPAddress localIpAddress, IPAddress multicastAddress)
    {
        SocketOptionLevel socketOptionLevel;
        object socketOptionValue;

        switch (localIpAddress.AddressFamily)
        {
            case AddressFamily.InterNetwork:
                socketOptionLevel = SocketOptionLevel.IP;
                // For IPv4 the membership is tied to the given local interface; the IPv6 option
                // below names only the group.
                socketOptionValue = new MulticastOption(multicastAddress, localIpAddress);
                break;
            case AddressFamily.InterNetworkV6:
                socketOptionLevel = SocketOptionLevel.IPv6;
                socketOptionValue = new IPv6MulticastOption(multicastAddress);
                break;
            default:
                throw new InvalidOperationException(
                    $"Unsupported address family for multicast: {localIpAddress.AddressFamily}.");
        }

        try
        {
            // 255 is the largest hop limit a byte can hold, so the request can cross as many
            // routers as the protocol allows.
            socket.SetSocketOption(socketOptionLevel, SocketOptionName.MulticastTimeToLive, (int)byte.MaxValue);
        }
        catch (SocketException socketException)
        {
            var reason = Utilities.GetReason(socketException);
            Utilities.SendTraceMessage($"Could not set socket option multicast time to live. Reason: {reason}.");
            return false;
        }

        try
        {
            socket.SetSocketOption(socketOptionLevel, SocketOptionName.AddMembership, socketOptionValue);
        }
        catch (SocketException socketException)
        {
            var reason = Utilities.GetReason(socketException);
            Utilities.SendTraceMessage($"Could not set socket option add membership. Reason: {reason}.");
            return false;
        }

        try
        {
            // Loopback delivers the request to listeners on this same host as well, so a locally
            // running responder can answer.
            socket.SetSocketOption(socketOptionLevel, SocketOptionName.MulticastLoopback, 1);
        }
        catch (SocketException socketException)
        {
            var reason = Utilities.GetReason(socketException);
            Utilities.SendTraceMessage($"Could not set socket option multicast loopback. Reason: {reason}.");
            return false;
        }

        return true;
    }

    private static List<IPAddress> GetIpAddresses(string dnsHostName)
    {
        List<IPAddress> addresses = [];

        IPAddress[] myIpAddresses = [];
        try
        {
            myIpAddresses = Dns.GetHostAddresses(dnsHostName);
        }
        catch (SocketException socketException)
        {
            var reason = Utilities.GetReason(socketException);
            Utilities.SendTraceMessage($"Could not get IP addresses of localhost. Reason: {reason}.");
        }

        addresses.AddRange(myIpAddresses.Where(address => address.AddressFamily ==
                                                           AddressFamily.InterNetwork));
        addresses.AddRange(myIpAddresses.Where(address => address.AddressFamily ==
                                                           AddressFamily.InterNetworkV6));
        // Both IPv4 and IPv6 loopback entries are removed so the single IPv4 loopback added next
        // is not duplicated.
        _ = addresses.RemoveAll(IPAddress.IsLoopback);
        addresses.Add(IPAddress.Loopback);

        return addresses;
    }

    private static List<int> CreatePortList()
    {
        return [SharedVeosEnvironment.ServicePort, SharedVeosEnvironment.DefaultSimulatorPort];
    }

    private static IPAddress GetMultiCastAddressFor(AddressFamily addressFamily)
    {
        return addressFamily switch
        {
            AddressFamily.InterNetwork =>
                // see https://en.wikipedia.org/wiki/User_Datagram_Protocol#IPv4_multicast_address_space_within_LANs
                IPAddress.Parse("239.255.255.250"),
            AddressFamily.InterNetworkV6 =>
                // see https://en.wikipedia.org/wiki/User_Datagram_Protocol#Internet_Protocol_Version_6
                IPAddress.Parse("FF02::c"),
            _ => throw new InvalidOperationException(
                $"Unsupported address family for multicast: {addressFamily}.")
        };
    }

    /// <summary>
    /// The loop runs until cancellation or a receive failure, and either one ends it for this
    /// socket; a datagram that cannot be parsed is skipped and receiving goes on.
    /// </summary>
    private static async Task GetSocketResponseAsync(ThreadData threadData)
    {
        while (!threadData.Source.IsCancellationRequested)
        {
            UdpReceiveResult udpReceiveResult;
            try
            {
                udpReceiveResult = await ReceiveAsync(threadData.UdpClient, threadData.Source.Token).ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                var reason = Utilities.GetReason(exception);
                Utilities.SendTraceMessage($"Could not receive data from {threadData.UdpClient.Client.RemoteEndPoint}. " +
                                           $"The following exception will be ignored: {reason}");
                break;
            }

            // A default result is how ReceiveAsync reports that cancellation was seen.
            if (udpReceiveResult == default)
            {
                break;
            }

            Utilities.SendTraceMessage($"Received broadcast response from {udpReceiveResult.RemoteEndPoint}.");
            var broadcastResponse = new BroadcastResponse();
            try
            {
                broadcastResponse.MergeFrom(udpReceiveResult.Buffer);
            }
            catch (Exception exception)
            {
                var reason = Utilities.GetReason(exception);
                Utilities.SendTraceMessage($"Could not parse data from {threadData.UdpClient.Client.RemoteEndPoint}. " +
                                           $"The following exception will be ignored: {reason}");
                continue;
            }

            Utilities.SendTraceMessage($"Received broadcast response: {broadcastResponse}.");
            // A reply whose source equals this socket's own interface address came from this host,
            // so it is recorded as loopback; any other source address is kept as it is.
            var responderIpAddress =
                    udpReceiveResult.RemoteEndPoint.Address.Equals(threadData.IpAddress) ?
                        IPAddress.Loopback : udpReceiveResult.RemoteEndPoint.Address;

            threadData.Responses.Add(new DiscoveryResponse(broadcastResponse, responderIpAddress));
        }
    }


    /// <summary>
    /// Wraps BeginReceive and EndReceive in a task. When cancellation has been requested, it yields
    /// a default UdpReceiveResult and does not read from the socket.
    /// </summary>
    private static Task<UdpReceiveResult> ReceiveAsync(UdpClient client, CancellationToken breakToken)
    {
        if (breakToken.IsCancellationRequested)
        {
            return Task.FromResult(new UdpReceiveResult());
        }

        return Task<UdpReceiveResult>.Factory.FromAsync(client.BeginReceive, ar =>
        {
            if (breakToken.IsCancellationRequested)
            {
                return default;
            }

            IPEndPoint? remoteEP = null;
            var receivedData = client.EndReceive(ar, ref remoteEP);
            // EndReceive normally fills remoteEP; the IPAddress.Any fallback keeps the result from
            // holding a null endpoint.
            return new UdpReceiveResult(receivedData, remoteEP ?? new IPEndPoint(IPAddress.Any, 0));
        }, null);
    }


    /// <summary>
    /// Per-socket state shared between Broadcast and one receive loop; Broadcast owns and disposes
    /// the UdpClient.
    /// </summary>
    private sealed class ThreadData
    {
        public required IPAddress IpAddress;
        public required UdpClient UdpClient;
        /// <summary>
        /// Only the receive loop writes to this list, and Broadcast reads it only after
        /// Task.WaitAll returns, so the two never access it at the same time.
        /// </summary>
        public readonly List<DiscoveryResponse> Responses = [];
        public readonly CancellationTokenSource Source = new();
    }
}
