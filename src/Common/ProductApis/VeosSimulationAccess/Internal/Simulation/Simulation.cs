/*
 * Drives a remote simulation through a simulator client and turns the simulator's state
 * notifications into .NET events. Every command (load, preload, start, pause, step, stop, unload,
 * loaded-file check) goes through Guard.GuardedCommand with the endpoint's IP address and a text
 * describing the call. Each notification handler builds event args and hands them to
 * Utilities.SendEvent with a private On*Internal callback. That callback first pushes the
 * simulation time and state into the shared SimulationSettings, then raises the specific event,
 * then StateChanged. ExecutableApplication is set on connect and on PreLoaded, cleared on
 * disconnect and on Unloaded, and IsOsaFileLoaded compares a local file's SHA-1 hash against it.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using torneTec.Common.ProductApis.VeosSimulationAccess.Properties;
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;
using torneTec.Veos.Contracts.VeosKernel;
using Grpc.Core;
using File = System.IO.File;
using SimulationState = torneTec.Common.ProductApis.VeosSimulationAccess.Simulation.SimulationState;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Simulation;

/// <summary>
/// Implements ISimulation for one endpoint: outgoing commands use the connector's SimulatorClient,
/// and incoming notifications arrive through the public On* methods.
/// </summary>
internal sealed class Simulation : ISimulation
{
    /// <summary>
    /// Its IpAddress is passed to every guarded command and every Utilities.SendEvent call in this
    /// class, so all logging and guarding is tagged with this endpoint.
    /// </summary>
    private IVeosEndPoint veosEndPoint;
    /// <summary>
    /// Supplies the SimulatorClient that every command here, including PreLoad, is sent through.
    /// </summary>
    private Connector connector;
    /// <summary>
    /// Built once from the same endpoint and connector; afterwards it only receives OnConnect,
    /// OnDisconnect and the time and state of every notification via SetSimulationTimeAndState.
    /// </summary>
    private readonly SimulationSettings simulationSettings;

    /// <summary>
    /// The settings object is created last, so it is given the same endpoint and connector
    /// instances just stored in the fields.
    /// </summary>
    public Simulation(IVeosEndPoint veosEndPoint, Connector connector)
    {
        this.veosEndPoint = veosEndPoint;
        this.connector = connector;

        simulationSettings = new SimulationSettings(this.veosEndPoint, this.connector);
    }

    /// <summary>
    /// Every public event here follows the same pattern: add and remove go to a private backing
    /// event and are logged under the public event's name. Subscribers are called from the matching
    /// On*Internal method, after the settings already hold the new time and state.
    /// </summary>
    public event EventHandler<SimulationStateEventArgs> Continued
    {
        add
        {
            ContinuedInternal += value;
            Utilities.LogEventAttached(nameof(Continued));
        }
        remove
        {
            ContinuedInternal -= value;
            Utilities.LogEventDetached(nameof(Continued));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Continuing
    {
        add
        {
            ContinuingInternal += value;
            Utilities.LogEventAttached(nameof(Continuing));
        }
        remove
        {
            ContinuingInternal -= value;
            Utilities.LogEventDetached(nameof(Continuing));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Loaded
    {
        add
        {
            LoadedInternal += value;
            Utilities.LogEventAttached(nameof(Loaded));
        }
        remove
        {
            LoadedInternal -= value;
            Utilities.LogEventDetached(nameof(Loaded));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Loading
    {
        add
        {
            LoadingInternal += value;
            Utilities.LogEventAttached(nameof(Loading));
        }
        remove
        {
            LoadingInternal -= value;
            Utilities.LogEventDetached(nameof(Loading));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Paused
    {
        add
        {
            PausedInternal += value;
            Utilities.LogEventAttached(nameof(Paused));
        }
        remove
        {
            PausedInternal -= value;
            Utilities.LogEventDetached(nameof(Paused));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Pausing
    {
        add
        {
            PausingInternal += value;
            Utilities.LogEventAttached(nameof(Pausing));
        }
        remove
        {
            PausingInternal -= value;
            Utilities.LogEventDetached(nameof(Pausing));
        }
    }

    /// <summary>
    /// PreLoaded and PreLoading use their own args types, but the same args also reach
    /// SetSimulationTimeAndState and StateChanged, so both types must derive from
    /// SimulationStateEventArgs.
    /// </summary>
    public event EventHandler<PreLoadedEventArgs> PreLoaded
    {
        add
        {
            PreLoadedInternal += value;
            Utilities.LogEventAttached(nameof(PreLoaded));
        }
        remove
        {
            PreLoadedInternal -= value;
            Utilities.LogEventDetached(nameof(PreLoaded));
        }
    }

    /// <summary>
    /// Its args carry the OSA file name and the PreLoading state but no simulation time, unlike
    /// most other notifications.
    /// </summary>
    public event EventHandler<PreLoadingEventArgs> PreLoading
    {
        add
        {
            PreLoadingInternal += value;
            Utilities.LogEventAttached(nameof(PreLoading));
        }
        remove
        {
            PreLoadingInternal -= value;
            Utilities.LogEventDetached(nameof(PreLoading));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Started
    {
        add
        {
            StartedInternal += value;
            Utilities.LogEventAttached(nameof(Started));
        }
        remove
        {
            StartedInternal -= value;
            Utilities.LogEventDetached(nameof(Started));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Starting
    {
        add
        {
            StartingInternal += value;
            Utilities.LogEventAttached(nameof(Starting));
        }
        remove
        {
            StartingInternal -= value;
            Utilities.LogEventDetached(nameof(Starting));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Stopped
    {
        add
        {
            StoppedInternal += value;
            Utilities.LogEventAttached(nameof(Stopped));
        }
        remove
        {
            StoppedInternal -= value;
            Utilities.LogEventDetached(nameof(Stopped));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Stopping
    {
        add
        {
            StoppingInternal += value;
            Utilities.LogEventAttached(nameof(Stopping));
        }
        remove
        {
            StoppingInternal -= value;
            Utilities.LogEventDetached(nameof(Stopping));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Terminated
    {
        add
        {
            TerminatedInternal += value;
            Utilities.LogEventAttached(nameof(Terminated));
        }
        remove
        {
            TerminatedInternal -= value;
            Utilities.LogEventDetached(nameof(Terminated));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Terminating
    {
        add
        {
            TerminatingInternal += value;
            Utilities.LogEventAttached(nameof(Terminating));
        }
        remove
        {
            TerminatingInternal -= value;
            Utilities.LogEventDetached(nameof(Terminating));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Unloaded
    {
        add
        {
            UnloadedInternal += value;
            Utilities.LogEventAttached(nameof(Unloaded));
        }
        remove
        {
            UnloadedInternal -= value;
            Utilities.LogEventDetached(nameof(Unloaded));
        }
    }

    public event EventHandler<SimulationStateEventArgs> Unloading
    {
        add
        {
            UnloadingInternal += value;
            Utilities.LogEventAttached(nameof(Unloading));
        }
        remove
        {
            UnloadingInternal -= value;
            Utilities.LogEventDetached(nameof(Unloading));
        }
    }

    /// <summary>
    /// Raised for every notification, after the specific event and with the same args object. A
    /// subscriber here therefore sees every transition without attaching to each event.
    /// </summary>
    public event EventHandler<SimulationStateEventArgs> StateChanged
    {
        add
        {
            StateChangedInternal += value;
            Utilities.LogEventAttached(nameof(StateChanged));
        }
        remove
        {
            StateChangedInternal -= value;
            Utilities.LogEventDetached(nameof(StateChanged));
        }
    }

    /// <summary>
    /// The backing events stay null until a handler is attached, which is why every raise uses
    /// ?.Invoke.
    /// </summary>
    private event EventHandler<SimulationStateEventArgs>? ContinuedInternal;

    private event EventHandler<SimulationStateEventArgs>? ContinuingInternal;

    private event EventHandler<SimulationStateEventArgs>? LoadedInternal;

    private event EventHandler<SimulationStateEventArgs>? LoadingInternal;

    private event EventHandler<SimulationStateEventArgs>? PausedInternal;

    private event EventHandler<SimulationStateEventArgs>? PausingInternal;

    private event EventHandler<PreLoadedEventArgs>? PreLoadedInternal;

    private event EventHandler<PreLoadingEventArgs>? PreLoadingInternal;

    private event EventHandler<SimulationStateEventArgs>? StartedInternal;

    private event EventHandler<SimulationStateEventArgs>? StartingInternal;

    private event EventHandler<SimulationStateEventArgs>? StoppedInternal;

    private event EventHandler<SimulationStateEventArgs>? StoppingInternal;

    private event EventHandler<SimulationStateEventArgs>? TerminatedInternal;

    private event EventHandler<SimulationStateEventArgs>? TerminatingInternal;

    private event EventHandler<SimulationStateEventArgs>? UnloadedInternal;

    private event EventHandler<SimulationStateEventArgs>? UnloadingInternal;

    private event EventHandler<SimulationStateEventArgs>? StateChangedInternal;

    /// <summary>
    /// Has a private setter: OnConnect and OnPreLoadedInternal assign it, and OnDisconnect and
    /// OnUnloadedInternal clear it. PreLoad itself does not set it, even though it returns an
    /// application.
    /// </summary>
    public IExecutableApplication? ExecutableApplication { get; private set; }

    public ISimulationSettings SimulationSettings => simulationSettings;

    /// <summary>
    /// The description string embeds the path in quotes. The actual check runs in
    /// IsOsaFileLoadedInternal, which is handed over together with the path.
    /// </summary>
    public bool IsOsaFileLoaded(string osaFilePath)
    {
        return Guard.GuardedCommand(
            veosEndPoint.IpAddress,
            IsOsaFileLoadedInternal,
            osaFilePath,
            $"{nameof(IsOsaFileLoaded)}(OsaFilePath: \"{osaFilePath}\")");
    }

    /// <summary>
    /// Each command has two overloads. The one without CallOptions passes only a description. The
    /// one with CallOptions adds the options' string form to the description and forwards the
    /// options to the client call.
    /// </summary>
    public void Load()
    {
        Guard.GuardedCommand(veosEndPoint.IpAddress, connector.SimulatorClient.Load, $"{nameof(Load)}()");
    }

    /// <summary>
    /// The description reads like "Load(CallOptions: (...))", with the text between the inner
    /// parentheses coming from callOptions.ToString().
    /// </summary>
    public void Load(CallOptions callOptions)
    {
        Guard.GuardedCommand(
            veosEndPoint.IpAddress,
            connector.SimulatorClient.Load,
            $"{nameof(Load)}(CallOptions: ({callOptions}))",
            callOptions);
    }

    /// <summary>
    /// Pause, Start, Step, Stop and Unload pass their client method group straight through, so the
    /// result object returned to the caller is whatever Guard.GuardedCommand returns from that
    /// client call.
    /// </summary>
    public PauseResult Pause()
    {
        return Guard.GuardedCommand(veosEndPoint.IpAddress, connector.SimulatorClient.Pause, $"{nameof(Pause)}()");
    }

    public PauseResult Pause(CallOptions callOptions)
    {
        return Guard.GuardedCommand(
            veosEndPoint.IpAddress,
            connector.SimulatorClient.Pause,
            $"{nameof(Pause)}(CallOptions: ({callOptions}))",
            callOptions);
    }

    /// <summary>
    /// Routes through PreLoadInternal instead of the client method directly, so the path is
    /// validated locally before any remote call is made.
    /// </summary>
    public IExecutableApplication PreLoad(string osaFilePath)
    {
        return Guard.GuardedCommand(
            veosEndPoint.IpAddress,
            PreLoadInternal,
            osaFilePath,
            $"{nameof(PreLoad)}(OsaFilePath: \"{osaFilePath}\")");
    }

    /// <summary>
    /// Same as the single-argument overload, but the path and the call options both appear in the
    /// description, and the options reach PreLoadInternal.
    /// </summary>
    public IExecutableApplication PreLoad(string osaFilePath, CallOptions callOptions)
    {
        return Guard.GuardedCommand(
            veosEndPoint.IpAddress,
            PreLoadInternal,
            osaFilePath,
            $"{nameof(PreLoad)}(OsaFilePath: \"{osaFilePath}\", CallOptions: ({callOptions}))",
            callOptions);
    }

    public StartResult Start()
    {
        return Guard.GuardedCommand(veosEndPoint.IpAddress, connector.SimulatorClient.Start, $"{nameof(Start)}()");
    }

    public StartResult Start(CallOptions callOptions)
    {
        return Guard.GuardedCommand(
            veosEndPoint.IpAddress,
            connector.SimulatorClient.Start,
            $"{nameof(Start)}(CallOptions: ({callOptions}))",
            callOptions);
    }

    public StepResult Step()
    {
        return Guard.GuardedCommand(veosEndPoint.IpAddress, connector.SimulatorClient.Step, $"{nameof(Step)}()");
    }

    public StepResult Step(CallOptions callOptions)
    {
        return Guard.GuardedCommand(
            veosEndPoint.IpAddress,
            connector.SimulatorClient.Step,
            $"{nameof(Step)}(CallOptions: ({callOptions}))",
            callOptions);
    }

    public StopResult Stop()
    {
        return Guard.GuardedCommand(veosEndPoint.IpAddress, connector.SimulatorClient.Stop, $"{nameof(Stop)}()");
    }

    public StopResult Stop(CallOptions callOptions)
    {
        return Guard.GuardedCommand(
            veosEndPoint.IpAddress,
            connector.SimulatorClient.Stop,
            $"{nameof(Stop)}(CallOptions: ({callOptions}))",
            callOptions);
    }

    public UnloadResult Unload()
    {
        return Guard.GuardedCommand(veosEndPoint.IpAddress, connector.SimulatorClient.Unload, $"{nameof(Unload)}()");
    }

    public UnloadResult Unload(CallOptions callOptions)
    {
        return Guard.GuardedCommand(
            veosEndPoint.IpAddress,
            connector.SimulatorClient.Unload,
            $"{nameof(Unload)}(CallOptions: ({callOptions}))",
            callOptions);
    }

    /// <summary>
    /// ExecutableApplication is taken from the connect result before the settings are initialised.
    /// A simulator that already holds an application at connect time is therefore reflected here
    /// without a PreLoaded notification.
    /// </summary>
    public void OnConnect(InternalConnectResult internalConnectResult)
    {
        ExecutableApplication = internalConnectResult.ConnectResult.ExecutableApplication;

        // Inits the simulation settings
        simulationSettings.OnConnect(internalConnectResult);
    }

    /// <summary>
    /// Each On* notification method maps the message's nanosecond time through
    /// SimulationTime.FromNanoseconds and picks a fixed state. Continued and Started both map to
    /// Running, and Loaded maps to Stopped, so subscribers cannot tell these apart by State alone,
    /// only by Event.
    /// </summary>
    public void OnContinued(Continued continued)
    {
        var args = new SimulationStateEventArgs
        {
            Event = SimulationEvent.Continued,
            SimulationTime = SimulationTime.FromNanoseconds(continued.SimulationTimeInNanoseconds),
            State = SimulationState.Running
        };
        Utilities.SendEvent(OnContinuedInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Continuing is a transitional state; the matching Continued notification later moves the
    /// state to Running.
    /// </summary>
    public void OnContinuing(Continuing continuing)
    {
        var args = new SimulationStateEventArgs
        {
            Event = SimulationEvent.Continuing,
            SimulationTime = SimulationTime.FromNanoseconds(continuing.SimulationTimeInNanoseconds),
            State = SimulationState.Continuing
        };
        Utilities.SendEvent(OnContinuingInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// After this, IsOsaFileLoaded returns false for any existing file until a connect or PreLoaded
    /// sets an application again.
    /// </summary>
    public void OnDisconnect()
    {
        ExecutableApplication = null;

        // Resets the simulation settings
        simulationSettings.OnDisconnect();
    }

    /// <summary>
    /// After loading, the state reported is Stopped, not a separate loaded state.
    /// </summary>
    public void OnLoaded(Loaded loaded)
    {
        var args = new SimulationStateEventArgs
        {
            Event = SimulationEvent.Loaded,
            SimulationTime = SimulationTime.FromNanoseconds(loaded.SimulationTimeInNanoseconds),
            State = SimulationState.Stopped
        };
        Utilities.SendEvent(OnLoadedInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Loading is the transitional state that precedes the Loaded notification.
    /// </summary>
    public void OnLoading(Loading loading)
    {
        var args = new SimulationStateEventArgs
        {
            Event = SimulationEvent.Loading,
            SimulationTime = SimulationTime.FromNanoseconds(loading.SimulationTimeInNanoseconds),
            State = SimulationState.Loading
        };
        Utilities.SendEvent(OnLoadingInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Only Paused, Stopped, Terminated and Unloaded carry ElapsedRealTimeSinceSimulationStart. The
    /// ?. leaves it null when the message has no duration; otherwise the protobuf Duration becomes
    /// a TimeSpan.
    /// </summary>
    public void OnPaused(Paused paused)
    {
        var args = new SimulationStateEventArgs
        {
            ElapsedRealTimeSinceSimulationStart = paused.ElapsedRealTimeSinceSimulationStart?.ToTimeSpan(),
            Event = SimulationEvent.Paused,
            SimulationTime = SimulationTime.FromNanoseconds(paused.SimulationTimeInNanoseconds),
            State = SimulationState.Paused
        };
        Utilities.SendEvent(OnPausedInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Pausing is the transitional state that precedes the Paused notification.
    /// </summary>
    public void OnPausing(Pausing pausing)
    {
        var args = new SimulationStateEventArgs
        {
            Event = SimulationEvent.Pausing,
            SimulationTime = SimulationTime.FromNanoseconds(pausing.SimulationTimeInNanoseconds),
            State = SimulationState.Pausing
        };
        Utilities.SendEvent(OnPausingInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// No simulation time is set here, so the settings receive the args' default SimulationTime. If
    /// Converter.Convert yields null, the throw happens before SendEvent, so neither settings nor
    /// subscribers see the PreLoaded transition.
    /// </summary>
    public void OnPreLoaded(PreLoaded preLoaded)
    {
        var args = new PreLoadedEventArgs
        {
            Event = SimulationEvent.PreLoaded,
            ExecutableApplication = Converter.Convert(preLoaded.ExecutableApplication) ??
                                    throw new InvalidOperationException("Executable application should not be null"),
            State = SimulationState.PreLoaded
        };
        Utilities.SendEvent(OnPreLoadedInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Forwards the file name exactly as the message reports it. The args set no SimulationTime,
    /// just like PreLoaded.
    /// </summary>
    public void OnPreLoading(PreLoading preLoading)
    {
        var args = new PreLoadingEventArgs
        {
            Event = SimulationEvent.PreLoading,
            OsaFileName = preLoading.OsaFileName,
            State = SimulationState.PreLoading
        };
        Utilities.SendEvent(OnPreLoadingInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Started and Continued both report Running; only the Event field distinguishes a fresh start
    /// from a resume.
    /// </summary>
    public void OnStarted(Started started)
    {
        var args = new SimulationStateEventArgs
        {
            Event = SimulationEvent.Started,
            SimulationTime = SimulationTime.FromNanoseconds(started.SimulationTimeInNanoseconds),
            State = SimulationState.Running
        };
        Utilities.SendEvent(OnStartedInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Starting is the transitional state that precedes the Started notification.
    /// </summary>
    public void OnStarting(Starting starting)
    {
        var args = new SimulationStateEventArgs
        {
            Event = SimulationEvent.Starting,
            SimulationTime = SimulationTime.FromNanoseconds(starting.SimulationTimeInNanoseconds),
            State = SimulationState.Starting
        };
        Utilities.SendEvent(OnStartingInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Stopped reports the same state as Loaded, but also carries the elapsed real time when the
    /// message provides it.
    /// </summary>
    public void OnStopped(Stopped stopped)
    {
        var args = new SimulationStateEventArgs
        {
            ElapsedRealTimeSinceSimulationStart = stopped.ElapsedRealTimeSinceSimulationStart?.ToTimeSpan(),
            Event = SimulationEvent.Stopped,
            SimulationTime = SimulationTime.FromNanoseconds(stopped.SimulationTimeInNanoseconds),
            State = SimulationState.Stopped
        };
        Utilities.SendEvent(OnStoppedInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Stopping is the transitional state that precedes the Stopped notification.
    /// </summary>
    public void OnStopping(Stopping stopping)
    {
        var args = new SimulationStateEventArgs
        {
            Event = SimulationEvent.Stopping,
            SimulationTime = SimulationTime.FromNanoseconds(stopping.SimulationTimeInNanoseconds),
            State = SimulationState.Stopping
        };
        Utilities.SendEvent(OnStoppingInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Terminated carries the elapsed real time like Stopped and Paused, and reports its own
    /// Terminated state.
    /// </summary>
    public void OnTerminated(Terminated terminated)
    {
        var args = new SimulationStateEventArgs
        {
            ElapsedRealTimeSinceSimulationStart = terminated.ElapsedRealTimeSinceSimulationStart?.ToTimeSpan(),
            Event = SimulationEvent.Terminated,
            SimulationTime = SimulationTime.FromNanoseconds(terminated.SimulationTimeInNanoseconds),
            State = SimulationState.Terminated
        };
        Utilities.SendEvent(OnTerminatedInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Terminating is the transitional state that precedes the Terminated notification.
    /// </summary>
    public void OnTerminating(Terminating terminating)
    {
        var args = new SimulationStateEventArgs
        {
            Event = SimulationEvent.Terminating,
            SimulationTime = SimulationTime.FromNanoseconds(terminating.SimulationTimeInNanoseconds),
            State = SimulationState.Terminating
        };
        Utilities.SendEvent(OnTerminatingInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// The matching internal handler also clears ExecutableApplication, so after this notification
    /// no OSA file counts as loaded.
    /// </summary>
    public void OnUnloaded(Unloaded unloaded)
    {
        var args = new SimulationStateEventArgs
        {
            ElapsedRealTimeSinceSimulationStart = unloaded.ElapsedRealTimeSinceSimulationStart?.ToTimeSpan(),
            Event = SimulationEvent.Unloaded,
            SimulationTime = SimulationTime.FromNanoseconds(unloaded.SimulationTimeInNanoseconds),
            State = SimulationState.Unloaded
        };
        Utilities.SendEvent(OnUnloadedInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Unloading is the transitional state that precedes the Unloaded notification.
    /// </summary>
    public void OnUnloading(Unloading unloading)
    {
        var args = new SimulationStateEventArgs
        {
            Event = SimulationEvent.Unloading,
            SimulationTime = SimulationTime.FromNanoseconds(unloading.SimulationTimeInNanoseconds),
            State = SimulationState.Unloading
        };
        Utilities.SendEvent(OnUnloadingInternal, args, veosEndPoint.IpAddress);
    }

    /// <summary>
    /// Hashes the whole file and compares the Base64 text to the stored hash with exact,
    /// case-sensitive string equality. A SHA-1 digest is 20 bytes, which Base64 encodes to 28
    /// characters with one '=' of padding. FileShare.ReadWrite lets a file that another process
    /// holds open for writing still be read.
    /// </summary>
    private static bool VerifyHashForFileReference(string hashValue, string filePath)
    {
        using var stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        using HashAlgorithm sha1 = SHA1.Create();
        string computedHash = Convert.ToBase64String(sha1.ComputeHash(stream));
        return computedHash == hashValue;
    }

    /// <summary>
    /// Checks run in a fixed order: an empty path throws, then a missing file throws, and only then
    /// is the current application consulted. A nonexistent path therefore throws even when nothing
    /// is loaded.
    /// </summary>
    private bool IsOsaFileLoadedInternal(string osaFilePath, CallOptions callOptions)
    {
        if (string.IsNullOrWhiteSpace(osaFilePath))
        {
            throw new VeosAccessInvalidArgumentException(
                    "The parameter osaFilePath must not be null, empty or contain only whitespace.");
        }

        if (!File.Exists(osaFilePath))
        {
            throw new VeosAccessInvalidArgumentException(string.Format(Resources.FileDoesNotExist, osaFilePath));
        }

        // The pattern copies the property into a local, so the application whose hash is compared
        // is the one tested here, even if the property is reassigned meanwhile.
        if (ExecutableApplication is not ExecutableApplication executableApplication)
        {
            return false;
        }

        // Only the library's own ExecutableApplication is checked; any other IExecutableApplication
        // implementation falls through to false above.
        return VerifyHashForFileReference(executableApplication.Hash, osaFilePath);
    }

    /// <summary>
    /// Each internal handler updates the settings first, so subscribers reading SimulationSettings
    /// already see the new time and state. The specific event is raised before StateChanged; if a
    /// specific handler throws, StateChanged is not raised for that notification.
    /// </summary>
    private void OnContinuedInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        ContinuedInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    private void OnContinuingInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        ContinuingInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    private void OnLoadedInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        LoadedInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    private void OnLoadingInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        LoadingInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    /// <summary>
    /// Same order as the other handlers. ElapsedRealTimeSinceSimulationStart rides along in args
    /// but is not passed to the settings.
    /// </summary>
    private void OnPausedInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        PausedInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    private void OnPausingInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        PausingInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    /// <summary>
    /// ExecutableApplication is assigned before either event fires, so handlers calling
    /// IsOsaFileLoaded already compare against the newly preloaded application's hash.
    /// </summary>
    private void OnPreLoadedInternal(PreLoadedEventArgs args)
    {
        SetSimulationTimeAndState(args);

        ExecutableApplication = args.ExecutableApplication;

        PreLoadedInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    /// <summary>
    /// The settings get the PreLoading state together with whatever SimulationTime the args default
    /// to, since OnPreLoading sets none.
    /// </summary>
    private void OnPreLoadingInternal(PreLoadingEventArgs args)
    {
        SetSimulationTimeAndState(args);

        PreLoadingInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    private void OnStartedInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        StartedInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    private void OnStartingInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        StartingInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    private void OnStoppedInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        StoppedInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    private void OnStoppingInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        StoppingInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    private void OnTerminatedInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        TerminatedInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    private void OnTerminatingInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        TerminatingInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    /// <summary>
    /// The application is cleared before the events fire, so Unloaded and StateChanged subscribers
    /// already see no loaded application.
    /// </summary>
    private void OnUnloadedInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        ExecutableApplication = null;

        UnloadedInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    private void OnUnloadingInternal(SimulationStateEventArgs args)
    {
        SetSimulationTimeAndState(args);

        UnloadingInternal?.Invoke(this, args);
        StateChangedInternal?.Invoke(this, args);
    }

    /// <summary>
    /// Time is pushed to the settings before the state is assigned, and every internal handler
    /// calls this before raising any event.
    /// </summary>
    private void SetSimulationTimeAndState(SimulationStateEventArgs args)
    {
        simulationSettings.OnSimulationTimeChanged(args.SimulationTime);
        simulationSettings.CurrentState = args.State;
    }

    /// <summary>
    /// Applies the same validation as IsOsaFileLoadedInternal. Both checks are local, so an empty
    /// or missing path fails with VeosAccessInvalidArgumentException without a remote call.
    /// </summary>
    private IExecutableApplication PreLoadInternal(string osaFilePath, CallOptions callOptions)
    {
        if (string.IsNullOrWhiteSpace(osaFilePath))
        {
            throw new VeosAccessInvalidArgumentException(
                "The parameter osaFilePath must not be null, empty or contain only whitespace.");
        }

        if (!File.Exists(osaFilePath))
        {
            throw new VeosAccessInvalidArgumentException(string.Format(Resources.FileDoesNotExist, osaFilePath));
        }

        // Only the path string is passed to the client; the application it returns goes back to
        // the caller, while the property waits for the PreLoaded notification.
        return connector.SimulatorClient.PreLoad(osaFilePath, callOptions);
    }
}
