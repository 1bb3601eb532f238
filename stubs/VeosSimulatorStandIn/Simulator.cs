// Stand-in for the VEOS Simulator (a host program not rebuilt here): answers the library's calls
// for the tests and the example. This file holds the simulation: states, settings, time, the
// uploaded application, log files and the events sent to every connected client.
using System.Diagnostics;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Threading.Channels;
using Google.Protobuf.WellKnownTypes;
using torneTec.Veos.Contracts.VeosKernel;
using File = torneTec.Veos.Contracts.VeosKernel.File;
using Event = torneTec.Veos.Contracts.VeosKernel.ConnectStreamResponse;
using State = torneTec.Veos.Contracts.VeosKernel.SimulationState;
using Setting = torneTec.Veos.Contracts.VeosKernel.SimulationSetting.SettingOneofCase;

namespace VeosSimulatorStandIn;

internal sealed class Simulator(Options options)
{
    internal sealed record Subscriber(Channel<Event> Channel, bool Periodic);

    private const string ModuleName = "VEOS Simulator";
    private readonly object gate = new();
    private readonly Dictionary<string, Subscriber> clients = [];
    private readonly List<File> files = [];
    private readonly Stopwatch sinceStart = new();
    private readonly SimulationSettings settings = new()
    {
        StepTimeInNanoseconds = 1_000_000, PauseTimeInNanoseconds = long.MaxValue,
        StopTimeInNanoseconds = long.MaxValue, AccelerationFactor = 1
    };
    private State state = State.Unloaded;
    private ExecutableApplication? app;
    private long time;
    private int run;
    private bool terminated;
    private long runRealStart, runSimStart, lastTimeSent;

    public static Fault Ok() => new() { Kind = FaultKind.Ok };

    public SimulatorInfo Info => new() { HostName = options.HostName, RootDirectoryPath = options.Root, Version = options.Version };

    private Duration Elapsed => Duration.FromTimeSpan(sinceStart.Elapsed);

    public Subscriber Join(string clientId, bool periodic)
    {
        var subscriber = new Subscriber(Channel.CreateUnbounded<Event>(new() { SingleReader = true }), periodic);
        lock (gate)
        {
            if (terminated)
            {
                subscriber.Channel.Writer.TryComplete();
                return subscriber;
            }
            var current = settings.Clone();
            current.SimulationTimeInNanoseconds = time;
            subscriber.Channel.Writer.TryWrite(new Event
            {
                ConnectResponse = new ConnectResponse
                {
                    Fault = Ok(), SimulatorInfo = Info, Settings = current, State = state, ExecutableApplication = app,
                    Files = { files }, ElapsedRealTimeSinceSimulationStart = Elapsed
                }
            });
            if (clients.Remove(clientId, out var old)) old.Channel.Writer.TryComplete();
            clients[clientId] = subscriber;
        }
        return subscriber;
    }

    public void Leave(string clientId, Subscriber subscriber)
    {
        lock (gate)
        {
            if (clients.TryGetValue(clientId, out var s) && s == subscriber) clients.Remove(clientId);
        }
    }

    public void Disconnect(string clientId)
    {
        lock (gate)
        {
            if (clients.Remove(clientId, out var s)) s.Channel.Writer.TryComplete();
        }
    }

    public State State { get { lock (gate) return state; } }

    // Sends Terminating and Terminated when an application is loaded, then ends every stream.
    public void Terminate()
    {
        lock (gate)
        {
            run++;
            terminated = true;
            if (state != State.Unloaded)
            {
                Go(State.Terminating, new Event { Terminating = new Terminating { SimulationTimeInNanoseconds = time } });
                Go(State.Terminated, new Event { Terminated = new Terminated { SimulationTimeInNanoseconds = time, ElapsedRealTimeSinceSimulationStart = Elapsed } });
            }
            foreach (var s in clients.Values) s.Channel.Writer.TryComplete();
            clients.Clear();
        }
    }

    public PreLoadResponse PreLoad(string path, byte[] bytes)
    {
        var application = ReadOsa(path, bytes);
        lock (gate)
        {
            if (state is not (State.Unloaded or State.PreLoaded)) return new() { Fault = WrongState("PreLoad") };
            if (application == null)
            {
                return new() { Fault = new() { Kind = FaultKind.InvalidOsaFile, Message = $"The file {path} is not a valid OSA file." } };
            }
            Go(State.PreLoading, new Event { PreLoading = new PreLoading { OsaFileName = Path.GetFileName(path) } });
            app = application;
            time = 0;
            Go(State.PreLoaded, new Event { PreLoaded = new PreLoaded { ExecutableApplication = app } });
            return new() { Fault = Ok(), ExecutableApplication = app, StateChanged = true };
        }
    }

    public (Fault Fault, long Time, bool Changed) Load() => Command("Load", State.Stopped, [State.PreLoaded], () =>
    {
        Go(State.Loading, new Event { Loading = new Loading { SimulationTimeInNanoseconds = time } });
        var file = WriteLogFile();
        files.Add(file);
        Send(new Event { File = file });
        Go(State.Stopped, new Event { Loaded = new Loaded { SimulationTimeInNanoseconds = time } });
    });

    public (Fault Fault, long Time, bool Changed) Unload() => Command("Unload", State.Unloaded, [State.PreLoaded, State.Stopped], () =>
    {
        Go(State.Unloading, new Event { Unloading = new Unloading { SimulationTimeInNanoseconds = time } });
        app = null;
        time = 0;
        var unloaded = new Unloaded { SimulationTimeInNanoseconds = time, ElapsedRealTimeSinceSimulationStart = Elapsed };
        sinceStart.Reset();
        Go(State.Unloaded, new Event { Unloaded = unloaded });
    });

    public (Fault Fault, long Time, bool Changed) Start() => Command("Start", State.Running, [State.Stopped, State.Paused], () =>
    {
        if (state == State.Stopped)
        {
            time = 0;
            sinceStart.Restart();
            Go(State.Starting, new Event { Starting = new Starting { SimulationTimeInNanoseconds = time } });
            Go(State.Running, new Event { Started = new Started { SimulationTimeInNanoseconds = time } });
        }
        else
        {
            sinceStart.Start();
            Go(State.Continuing, new Event { Continuing = new Continuing { SimulationTimeInNanoseconds = time } });
            Go(State.Running, new Event { Continued = new Continued { SimulationTimeInNanoseconds = time } });
        }
        StartTimeLoop();
    });

    public (Fault Fault, long Time, bool Changed) Pause() => Command("Pause", State.Paused, [State.Running], PauseNow);

    public (Fault Fault, long Time, bool Changed) Stop() => Command("Stop", State.Stopped, [State.Running, State.Paused], StopNow);

    // A step from STOPPED begins at time 0 like a start; both end in PAUSED.
    public (Fault Fault, long Time, bool Changed) Step() => Command("Step", State.Unspecified, [State.Stopped, State.Paused], () =>
    {
        if (state == State.Stopped)
        {
            time = 0;
            sinceStart.Restart();
        }
        time += settings.StepTimeInNanoseconds;
        Go(State.Paused, new Event { Paused = new Paused { SimulationTimeInNanoseconds = time, ElapsedRealTimeSinceSimulationStart = Elapsed } });
    });

    public SetSimulationSettingResponse SetSetting(SimulationSetting s)
    {
        lock (gate)
        {
            var valid = s.SettingCase switch
            {
                Setting.None => false,
                Setting.StepTimeInNanoseconds => s.StepTimeInNanoseconds > 0,
                Setting.PauseTimeInNanoseconds => s.PauseTimeInNanoseconds >= 0,
                Setting.StopTimeInNanoseconds => s.StopTimeInNanoseconds >= 0,
                Setting.AccelerationFactor => s.AccelerationFactor >= 0 && double.IsFinite(s.AccelerationFactor),
                _ => true
            };
            if (!valid)
            {
                return new() { Fault = new() { Kind = FaultKind.InvalidSimulationSetting, Message = $"Invalid simulation setting: {s}." } };
            }
            var changed = s.SettingCase switch
            {
                Setting.IsBusLoggingEnabled => Update(settings.IsBusLoggingEnabled, s.IsBusLoggingEnabled, v => settings.IsBusLoggingEnabled = v),
                Setting.IsSimulationLoggingEnabled => Update(settings.IsSimulationLoggingEnabled, s.IsSimulationLoggingEnabled, v => settings.IsSimulationLoggingEnabled = v),
                Setting.IsXcpLoggingEnabled => Update(settings.IsXcpLoggingEnabled, s.IsXcpLoggingEnabled, v => settings.IsXcpLoggingEnabled = v),
                Setting.IsEventTracingEnabled => Update(settings.IsEventTracingEnabled, s.IsEventTracingEnabled, v => settings.IsEventTracingEnabled = v),
                Setting.PauseTimeInNanoseconds => Update(settings.PauseTimeInNanoseconds, s.PauseTimeInNanoseconds, v => settings.PauseTimeInNanoseconds = v),
                Setting.StopTimeInNanoseconds => Update(settings.StopTimeInNanoseconds, s.StopTimeInNanoseconds, v => settings.StopTimeInNanoseconds = v),
                Setting.StepTimeInNanoseconds => Update(settings.StepTimeInNanoseconds, s.StepTimeInNanoseconds, v => settings.StepTimeInNanoseconds = v),
                _ => Update(settings.AccelerationFactor, s.AccelerationFactor, v => settings.AccelerationFactor = v),
            };
            if (changed)
            {
                // A new factor paces from now on.
                (runRealStart, runSimStart) = (Stopwatch.GetTimestamp(), time);
                Send(new Event { SimulationSettingChanged = new SimulationSettingChanged { SimulationSetting = s.Clone() } });
            }
            return new() { Fault = Ok(), SettingChanged = changed };
        }
    }

    private static bool Update<T>(T old, T value, Action<T> set)
    {
        set(value);
        return !EqualityComparer<T>.Default.Equals(old, value);
    }

    private (Fault, long, bool) Command(string name, State target, State[] allowed, Action action)
    {
        lock (gate)
        {
            if (state == target) return (Ok(), time, false);
            if (!allowed.Contains(state)) return (WrongState(name), time, false);
            action();
            return (Ok(), time, true);
        }
    }

    private Fault WrongState(string command) => new()
    {
        Kind = FaultKind.InvalidSimulationState,
        Message = $"{command} is not possible in the simulation state {state}."
    };

    private void PauseNow()
    {
        run++;
        Go(State.Pausing, new Event { Pausing = new Pausing { SimulationTimeInNanoseconds = time } });
        Go(State.Paused, new Event { Paused = new Paused { SimulationTimeInNanoseconds = time, ElapsedRealTimeSinceSimulationStart = Elapsed } });
    }

    private void StopNow()
    {
        run++;
        Go(State.Stopping, new Event { Stopping = new Stopping { SimulationTimeInNanoseconds = time } });
        sinceStart.Stop();
        Go(State.Stopped, new Event { Stopped = new Stopped { SimulationTimeInNanoseconds = time, ElapsedRealTimeSinceSimulationStart = Elapsed } });
    }

    // Advances the time while RUNNING, paced by the acceleration factor (0: as fast as it can, in
    // batches with a short sleep so events still flow).
    private void StartTimeLoop()
    {
        var id = ++run;
        (runRealStart, runSimStart) = (Stopwatch.GetTimestamp(), time);
        _ = Task.Run(async () =>
        {
            while (true)
            {
                bool fast;
                lock (gate)
                {
                    if (run != id || state != State.Running) return;
                    Advance();
                    fast = settings.AccelerationFactor == 0;
                }
                await Task.Delay(fast ? 1 : 5);
            }
        });
    }

    private void Advance()
    {
        var step = settings.StepTimeInNanoseconds;
        var factor = settings.AccelerationFactor;
        var due = factor > 0 ? runSimStart + Stopwatch.GetElapsedTime(runRealStart).Ticks * 100.0 * factor : double.MaxValue;
        var steps = factor > 0 ? (long)Math.Max(0, Math.Min((due - time) / step, 1e9)) : 10_000;
        // Stops at the first step that reaches the pause or stop time.
        foreach (var limit in new[] { settings.PauseTimeInNanoseconds, settings.StopTimeInNanoseconds })
        {
            if (limit > time) steps = Math.Min(steps, (limit - time - 1) / step + 1);
        }
        if (steps == 0) return;
        var before = time;
        time += steps * step;
        var now = Stopwatch.GetTimestamp();
        if (Stopwatch.GetElapsedTime(lastTimeSent, now).TotalMilliseconds >= 20)
        {
            lastTimeSent = now;
            Send(new Event { SimulationTimeInNanoseconds = time }, periodicOnly: true);
        }
        if (before < settings.StopTimeInNanoseconds && time >= settings.StopTimeInNanoseconds) StopNow();
        else if (before < settings.PauseTimeInNanoseconds && time >= settings.PauseTimeInNanoseconds) PauseNow();
    }

    private void Go(State newState, Event e)
    {
        state = newState;
        Send(e);
        Send(new Event
        {
            Message = new Message
            {
                ModuleName = ModuleName, Severity = MessageSeverity.Info, Target = MessageTarget.LogView,
                Kind = MessageKind.Submit, Text = $"Simulation state changed to {newState} at {time} ns."
            }
        });
    }

    private void Send(Event e, bool periodicOnly = false)
    {
        foreach (var s in clients.Values)
        {
            if (!periodicOnly || s.Periodic) s.Channel.Writer.TryWrite(e);
        }
    }

    private File WriteLogFile()
    {
        var relative = $"/Logs/{app!.Name}_{DateTime.Now:yyyyMMdd_HHmmss_fff}.log";
        var full = Path.Combine(options.Root, relative.TrimStart('/'));
        Directory.CreateDirectory(Path.GetDirectoryName(full)!);
        System.IO.File.WriteAllText(full,
            $"{DateTime.Now:O} {ModuleName} {options.Version} stand-in: loaded {app.FilePath} ({app.ApplicationProcesses.Count} application processes).{Environment.NewLine}");
        return new File { Kind = FileKind.LogFile, Protocol = Protocol.Ftp, Port = 21, FullServerFilePath = full, RelativeServerFilePath = relative };
    }

    // The OSA file is a ZIP archive; each entry becomes one application process.
    private static ExecutableApplication? ReadOsa(string path, byte[] bytes)
    {
        try
        {
            using var zip = new ZipArchive(new MemoryStream(bytes), ZipArchiveMode.Read);
            var created = Timestamp.FromDateTime(DateTime.UtcNow);
            var result = new ExecutableApplication
            {
                Name = Path.GetFileNameWithoutExtension(path), FilePath = path, Hash = Hash(bytes),
                Id = Guid.NewGuid().ToString(), Author = Environment.UserName, CreationDateTimeUtc = created,
                Description = "Application read by the VEOS Simulator stand-in."
            };
            uint id = 0;
            foreach (var entry in zip.Entries.Where(e => e.Name.Length > 0))
            {
                using var content = new MemoryStream();
                using (var stream = entry.Open()) stream.CopyTo(content);
                var name = Path.GetFileNameWithoutExtension(entry.Name);
                result.ApplicationProcesses.Add(new ApplicationProcess
                {
                    ApplicationId = ++id, Name = name, NormalizedName = name.ToLowerInvariant(),
                    Id = Guid.NewGuid().ToString(), Hash = Hash(content.ToArray()), Kind = ApplicationProcessKind.VEcu,
                    Drift = 1, StepSizeInNanoseconds = 1_000_000, CreationDateTimeUtc = created, Author = result.Author
                });
            }
            return result;
        }
        catch (InvalidDataException)
        {
            return null;
        }
    }

    private static string Hash(byte[] bytes) => Convert.ToBase64String(SHA1.HashData(bytes));
}
