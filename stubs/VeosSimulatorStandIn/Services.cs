// Stand-in for the VEOS Simulator (a host program not rebuilt here): answers the library's calls
// for the tests and the example. This file holds the two gRPC services: the simulator kernel and
// the connection service that starts and stops it.
using Grpc.Core;
using torneTec.Veos.Contracts.VeosConnectionService;
using Kernel = torneTec.Veos.Contracts.VeosKernel;

namespace VeosSimulatorStandIn;

internal sealed class KernelService(Simulator sim, KernelHost host) : Kernel.VeosKernelService.VeosKernelServiceBase
{
    public override Task<Kernel.GetInfoResponse> GetInfo(Kernel.GetInfoRequest request, ServerCallContext context)
        => Task.FromResult(new Kernel.GetInfoResponse { Fault = Simulator.Ok(), SimulatorInfo = sim.Info });

    public override async Task Connect(Kernel.ConnectRequest request, IServerStreamWriter<Kernel.ConnectStreamResponse> responseStream,
        ServerCallContext context)
    {
        var clientId = request.Client?.ClientId ?? "";
        var subscriber = sim.Join(clientId, request.ReceivePeriodicSimulationTime);
        try
        {
            // Ends when the client disconnects or the kernel stops (the channel is completed).
            await foreach (var e in subscriber.Channel.Reader.ReadAllAsync(context.CancellationToken))
            {
                await responseStream.WriteAsync(e);
            }
        }
        catch (OperationCanceledException)
        {
        }
        finally
        {
            sim.Leave(clientId, subscriber);
        }
    }

    public override Task<Kernel.DisconnectResponse> Disconnect(Kernel.DisconnectRequest request, ServerCallContext context)
    {
        sim.Disconnect(request.Client?.ClientId ?? "");
        return Task.FromResult(new Kernel.DisconnectResponse { Fault = Simulator.Ok() });
    }

    public override Task<Kernel.ShutdownResponse> Shutdown(Kernel.ShutdownRequest request, ServerCallContext context)
    {
        // Ends the streams and starts stopping at once (a connect or RequestSimulator that comes
        // next sees the kernel gone); the answer still goes out while Kestrel drains.
        _ = host.StopAsync();
        return Task.FromResult(new Kernel.ShutdownResponse { Fault = Simulator.Ok() });
    }

    // The first entry carries the metadata, the others bytes; an empty chunk marks the end, and the
    // client waits for the answer without closing its stream.
    public override async Task<Kernel.PreLoadResponse> Initialize(IAsyncStreamReader<Kernel.PreLoadRequest> requestStream,
        ServerCallContext context)
    {
        var path = "";
        using var bytes = new MemoryStream();
        var first = true;
        while (await requestStream.MoveNext(context.CancellationToken))
        {
            var entry = requestStream.Current;
            if (first && entry.Metadata != null) path = entry.Metadata.OsaFilePath;
            if (!first && entry.OneofCase == Kernel.PreLoadRequest.OneofOneofCase.Bytes)
            {
                if (entry.Bytes.IsEmpty) break;
                entry.Bytes.WriteTo(bytes);
            }
            first = false;
        }
        return sim.PreLoad(path, bytes.ToArray());
    }

    public override Task<Kernel.LoadResponse> Load(Kernel.LoadRequest request, ServerCallContext context)
        => Reply(sim.Load(), (f, t, s) => new Kernel.LoadResponse { Fault = f, SimulationTimeInNanoseconds = t, StateChanged = s });

    public override Task<Kernel.UnloadResponse> Unload(Kernel.UnloadRequest request, ServerCallContext context)
        => Reply(sim.Unload(), (f, t, s) => new Kernel.UnloadResponse { Fault = f, SimulationTimeInNanoseconds = t, StateChanged = s });

    public override Task<Kernel.StartResponse> Start(Kernel.StartRequest request, ServerCallContext context)
        => Reply(sim.Start(), (f, t, s) => new Kernel.StartResponse { Fault = f, SimulationTimeInNanoseconds = t, StateChanged = s });

    public override Task<Kernel.StopResponse> Stop(Kernel.StopRequest request, ServerCallContext context)
        => Reply(sim.Stop(), (f, t, s) => new Kernel.StopResponse { Fault = f, SimulationTimeInNanoseconds = t, StateChanged = s });

    public override Task<Kernel.PauseResponse> Pause(Kernel.PauseRequest request, ServerCallContext context)
        => Reply(sim.Pause(), (f, t, s) => new Kernel.PauseResponse { Fault = f, SimulationTimeInNanoseconds = t, StateChanged = s });

    public override Task<Kernel.StepResponse> Step(Kernel.StepRequest request, ServerCallContext context)
        => Reply(sim.Step(), (f, t, s) => new Kernel.StepResponse { Fault = f, SimulationTimeInNanoseconds = t, StateChanged = s });

    public override Task<Kernel.SetSimulationSettingResponse> SetSimulationSetting(Kernel.SetSimulationSettingRequest request,
        ServerCallContext context)
        => Task.FromResult(sim.SetSetting(request.SimulationSetting ?? new Kernel.SimulationSetting()));

    public override Task<Kernel.GetSimulationStateResponse> GetSimulationState(Kernel.GetSimulationStateRequest request,
        ServerCallContext context)
        => Task.FromResult(new Kernel.GetSimulationStateResponse { Fault = Simulator.Ok(), SimulationState = sim.State });

    private static Task<T> Reply<T>((Kernel.Fault, long, bool) result, Func<Kernel.Fault, long, bool, T> create)
        => Task.FromResult(create(result.Item1, result.Item2, result.Item3));
}

internal sealed class ConnectionService(Options options, KernelHost host) : VeosConnectionService.VeosConnectionServiceBase
{
    public override async Task GetSimulatorInfo(GetSimulatorInfoRequest request,
        IServerStreamWriter<GetSimulatorInfoStreamResponse> responseStream, ServerCallContext context)
    {
        await Write(responseStream, context, new() { Response = new() { Fault = CheckVersion(request.Version), SimulatorInfo = options.ServiceInfo() } });
    }

    public override async Task RequestSimulator(RequestSimulatorRequest request,
        IServerStreamWriter<RequestSimulatorStreamResponse> responseStream, ServerCallContext context)
    {
        var fault = CheckVersion(request.Version);
        if (fault.Kind == FaultKind.Ok && await host.StartAsync())
        {
            await Write(responseStream, context, new() { Message = Info($"VEOS Simulator {options.Version} started.") });
        }
        await Write(responseStream, context, new()
        {
            Response = new() { Fault = fault, Port = options.SimulatorPort, Status = RequestSimulatorResponseStatus.Completed }
        });
    }

    public override async Task ShutdownSimulator(ShutdownSimulatorRequest request,
        IServerStreamWriter<ShutdownSimulatorStreamResponse> responseStream, ServerCallContext context)
    {
        if (host.IsRunning)
        {
            await Write(responseStream, context, new() { Message = Info($"Stopping VEOS Simulator {options.Version}.") });
            await host.StopAsync();
        }
        await Write(responseStream, context, new() { Response = new() { Fault = new() { Kind = FaultKind.Ok } } });
    }

    // A client that has what it needs may go before the last entry (FindVeosEndPoint asks two ways).
    private static async Task Write<T>(IServerStreamWriter<T> stream, ServerCallContext context, T entry)
    {
        try
        {
            await stream.WriteAsync(entry);
        }
        catch (InvalidOperationException) when (context.CancellationToken.IsCancellationRequested)
        {
        }
    }

    // Only major.minor has to match.
    private Fault CheckVersion(string requested)
    {
        var ok = Version.TryParse(requested, out var requestedVersion) && Version.TryParse(options.Version, out var mine)
                 && requestedVersion.Major == mine.Major && requestedVersion.Minor == mine.Minor;
        return ok
            ? new Fault { Kind = FaultKind.Ok }
            : new Fault { Kind = FaultKind.Error, Message = $"VEOS Simulator {requested} is not available; this host has {options.Version}." };
    }

    private static Message Info(string text)
        => new() { ModuleName = "VEOS Simulation Service", Severity = MessageSeverity.Info, Target = MessageTarget.LogView, Text = text };
}
