// Stand-in for the VEOS Simulator (a host program not rebuilt here): answers the library's calls
// for the tests and the example. This file holds the options, the connection service host, the
// kernel host that can be stopped and started again, and the UDP discovery answer.
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Google.Protobuf;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using torneTec.Veos.Contracts.VeosConnectionService;
using VeosSimulatorStandIn;

var options = Options.Parse(args);
Directory.CreateDirectory(options.Root);
var kernel = new KernelHost(options);
// The launcher's "up" sends SIGUSR1 when the process runs but its kernel was shut down.
using var startKernel = PosixSignalRegistration.Create((PosixSignal)10, c =>
{
    c.Cancel = true;
    _ = kernel.StartAsync();
});

var app = Hosting.Build(options, options.ServicePort, services => services.AddSingleton(kernel));
app.MapGrpcService<ConnectionService>();
await app.StartAsync();
await kernel.StartAsync();
if (options.Discovery) _ = Discovery.RunAsync(options, app.Lifetime.ApplicationStopping);
Console.WriteLine($"VEOS Simulator {options.Version} stand-in: service {options.Address}:{options.ServicePort}, " +
                  $"kernel {options.Address}:{options.SimulatorPort}, root {options.Root}.");
await app.WaitForShutdownAsync();
await kernel.StopAsync();

namespace VeosSimulatorStandIn
{
    internal sealed class Options
    {
        public IPAddress Address { get; private set; } = IPAddress.Loopback;
        public int ServicePort { get; private set; } = 50321;
        public int SimulatorPort { get; private set; } = 50322;
        public string Version { get; private set; } = "25.2";
        public string Root { get; private set; } = Path.Combine(Path.GetTempPath(), "veos-standin", "root");
        public bool RemoteAccess { get; private set; }
        public bool Discovery { get; private set; } = true;
        public string ExecutablePath { get; private set; } = Environment.ProcessPath ?? "";
        public string HostName { get; } = Dns.GetHostName();

        public static Options Parse(string[] args)
        {
            var options = new Options();
            for (var i = 0; i < args.Length; i++)
            {
                var (name, value) = args[i].Contains('=')
                    ? (args[i][..args[i].IndexOf('=')], args[i][(args[i].IndexOf('=') + 1)..])
                    : (args[i], i + 1 < args.Length ? args[++i] : "");
                switch (name)
                {
                    case "--address": options.Address = IPAddress.Parse(value); break;
                    case "--service-port": options.ServicePort = int.Parse(value); break;
                    case "--simulator-port": options.SimulatorPort = int.Parse(value); break;
                    case "--version": options.Version = value; break;
                    case "--root": options.Root = Path.GetFullPath(value); break;
                    case "--remote-access": options.RemoteAccess = bool.Parse(value); break;
                    case "--executable": options.ExecutablePath = value; break;
                    case "--discovery": options.Discovery = bool.Parse(value); break;
                    default: throw new ArgumentException($"Unknown option {name}.");
                }
            }
            return options;
        }

        public SimulatorInfo ServiceInfo() => new()
        {
            HostName = HostName, RootDirectoryPath = Root, ExecutablePath = ExecutablePath,
            Version = Version, SimulatorPort = SimulatorPort, IsRemoteAccessEnabled = RemoteAccess
        };
    }

    internal static class Hosting
    {
        // A plain Kestrel host speaking HTTP/2 without TLS on one address and port.
        public static WebApplication Build(Options options, int port, Action<IServiceCollection> services)
        {
            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.WebHost.ConfigureKestrel(k => k.Listen(options.Address, port, l => l.Protocols = HttpProtocols.Http2));
            builder.Services.AddGrpc();
            builder.Services.AddSingleton(options);
            services(builder.Services);
            return builder.Build();
        }
    }

    // The kernel runs in a web application of its own, so it can be stopped (Shutdown,
    // ShutdownSimulator) and started again (RequestSimulator) while the service keeps running.
    internal sealed class KernelHost(Options options)
    {
        private readonly SemaphoreSlim gate = new(1, 1);
        private WebApplication? app;
        private Simulator? simulator;

        public bool IsRunning => app != null;

        // Waits for a stop in progress; returns whether it started the kernel.
        public async Task<bool> StartAsync()
        {
            await gate.WaitAsync();
            try
            {
                if (app != null) return false;
                var sim = new Simulator(options);
                var kernelApp = Hosting.Build(options, options.SimulatorPort, s => s.AddSingleton(sim).AddSingleton(this));
                kernelApp.MapGrpcService<KernelService>();
                await kernelApp.StartAsync();
                (app, simulator) = (kernelApp, sim);
                return true;
            }
            finally { gate.Release(); }
        }

        public async Task StopAsync()
        {
            await gate.WaitAsync();
            try
            {
                if (app == null) return;
                // Ends every Connect stream first, so clients notice the lost connection.
                simulator!.Terminate();
                await app.StopAsync(TimeSpan.FromSeconds(5));
                await app.DisposeAsync();
                (app, simulator) = (null, null);
            }
            finally { gate.Release(); }
        }
    }

    // Answers a BroadcastRequest sent to the multicast group on the service port with the info of
    // this simulator.
    internal static class Discovery
    {
        private static readonly IPAddress Group = IPAddress.Parse("239.255.255.250");

        public static async Task RunAsync(Options options, CancellationToken token)
        {
            try
            {
                using var listener = new UdpClient(AddressFamily.InterNetwork);
                listener.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                // On Linux, binding the group address receives only datagrams for the group.
                listener.Client.Bind(new IPEndPoint(OperatingSystem.IsLinux() ? Group : IPAddress.Any, options.ServicePort));
                if (options.Address.Equals(IPAddress.Any)) listener.JoinMulticastGroup(Group);
                else listener.JoinMulticastGroup(Group, options.Address);
                using var sender = new UdpClient(new IPEndPoint(options.Address, 0));
                while (!token.IsCancellationRequested)
                {
                    var received = await listener.ReceiveAsync(token);
                    try
                    {
                        _ = BroadcastRequest.Parser.ParseFrom(received.Buffer);
                        var answer = new BroadcastResponse { SimulatorInfos = { options.ServiceInfo() } }.ToByteArray();
                        await sender.SendAsync(answer, received.RemoteEndPoint, token);
                    }
                    catch (Exception e) when (e is InvalidProtocolBufferException or SocketException)
                    {
                        Console.Error.WriteLine($"Discovery: ignored datagram from {received.RemoteEndPoint}: {e.Message}");
                    }
                }
            }
            catch (OperationCanceledException) { }
            catch (Exception e)
            {
                Console.Error.WriteLine($"Discovery stopped: {e.Message}");
            }
        }
    }
}
