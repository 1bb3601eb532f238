/*
 * Opens a gRPC channel to a simulator at a given IP address and port over plain HTTP without a
 * proxy. HTTP/2 keep-alive pings are added when the configuration enables them. The implicit
 * conversion lets the adapter be passed wherever a Grpc.Core ChannelBase is expected, and Dispose
 * shuts the channel down synchronously.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Grpc.Net.Client;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

internal class GrpcChannelAdapter : IDisposable
{
    private readonly GrpcChannel channel;
    private readonly IPAddress ipAddress;


    public GrpcChannelAdapter(IPAddress ipAddress, int port)
    {
        this.ipAddress = ipAddress;

        SocketsHttpHandler socketsHandler = new SocketsHttpHandler
        {
            UseProxy = false
        };
        GrpcChannelOptions channelOptions = new GrpcChannelOptions { HttpHandler = socketsHandler };

        // With keep-alive on, idle pooled connections stay open indefinitely and extra HTTP/2
        // connections may be opened when one is saturated; the ping delay and timeout come from
        // the configuration.
        if (ConfigurationWrapper.Instance.EnableKeepAlive)
        {
            socketsHandler.PooledConnectionIdleTimeout = Timeout.InfiniteTimeSpan;
            socketsHandler.EnableMultipleHttp2Connections = true;
            socketsHandler.KeepAlivePingDelay = ConfigurationWrapper.Instance.DelayForKeepAlive;
            socketsHandler.KeepAlivePingTimeout = ConfigurationWrapper.Instance.TimeoutForKeepAlive;
        }

        string host = ipAddress.AddressFamily == AddressFamily.InterNetworkV6 ? $"[{ipAddress}]" : ipAddress.ToString();
        channel = GrpcChannel.ForAddress($"http://{host}:{port}", channelOptions);
    }

    public static implicit operator Grpc.Core.ChannelBase(GrpcChannelAdapter adapter)
    {
        return adapter.channel;
    }

    public void Dispose()
    {
        // Shutdown failures are traced and ignored, so the channel is still disposed afterwards.
        try
        {
            channel.ShutdownAsync().GetAwaiter().GetResult();
        }
        catch (Exception exception)
        {
            Utilities.SendTraceMessage($"Could not shutdown channel. The following exception which will be ignored: {exception.GetReason()}", this.ipAddress);
        }
        channel.Dispose();
    }
}
