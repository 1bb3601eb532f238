/*
 * Drives the simulation API against the shared simulator and checks results, raised events and
 * states. Each test starts from the unloaded state through ConnectUnloaded, then runs through
 * preload, load, start, pause, step, stop and unload. Events may arrive asynchronously, so
 * handlers fill concurrent queues and WaitFor polls them before any assertion reads them. Settings
 * belong to the simulator, not to one connection. The settings test therefore restores its values
 * in a finally block for the tests that run after it.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using torneTec.Common.ProductApis.VeosSimulationAccess;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;
using Xunit;
using static VeosSimulationAccess.Tests.StandIn;

namespace VeosSimulationAccess.Tests;

/// <summary>Preloading and running an application, its settings and its log file.</summary>
public class SimulationTests
{
    [Fact]
    public void PreLoadGivesTheApplicationAndTellsWhetherAFileIsLoaded()
    {
        using var access = ConnectUnloaded(IPAddress.Loopback);
        var simulation = access.Simulation;
        var events = new ConcurrentQueue<SimulationStateEventArgs>();
        simulation.PreLoading += (_, e) => events.Enqueue(e);
        simulation.PreLoaded += (_, e) => events.Enqueue(e);
        // The archive gets one entry per process name after the first argument, so the expected
        // processes are BrakeController and then Plant.
        var osaFile = CreateOsaFile("Brake", "BrakeController", "Plant");

        var application = simulation.PreLoad(osaFile);

        // Name is expected to be the whole file name without the .osa extension, so it keeps the
        // GUID suffix.
        Assert.Equal(Path.GetFileNameWithoutExtension(osaFile), application.Name);
        // The hash is the Base64 text of the SHA-1 of the file's bytes, so it identifies the exact
        // archive content.
        Assert.Equal(Convert.ToBase64String(SHA1.HashData(File.ReadAllBytes(osaFile))), application.Hash);
        Assert.Equal(new[] { "BrakeController", "Plant" }, application.ApplicationProcesses.Select(process => process.Name));
        // The two preload events may still be on their way after PreLoad returns, so poll before
        // reading the queue.
        WaitFor(() => events.Count == 2, "the preload events");
        Assert.Equal(new[] { SimulationEvent.PreLoading, SimulationEvent.PreLoaded }, events.Select(e => e.Event));
        Assert.Equal(application.Hash, Assert.IsType<PreLoadedEventArgs>(events.Last()).ExecutableApplication.Hash);
        Assert.True(simulation.IsOsaFileLoaded(osaFile));
        // A second, different archive must not count as loaded while the first one is.
        Assert.False(simulation.IsOsaFileLoaded(CreateOsaFile("Other", "Other")));
        Assert.Equal(SimulationState.PreLoaded, simulation.SimulationSettings.CurrentState);

        // Blank paths and paths to missing files are rejected as argument errors.
        Assert.Throws<VeosAccessInvalidArgumentException>(() => simulation.PreLoad(" "));
        Assert.Throws<VeosAccessInvalidArgumentException>(() => simulation.PreLoad(osaFile + ".missing"));
        Assert.Throws<VeosAccessInvalidArgumentException>(() => simulation.IsOsaFileLoaded(osaFile + ".missing"));
        var noOsaFile = Path.GetTempFileName();
        File.WriteAllText(noOsaFile, "no archive");
        // A file that exists but is not a ZIP archive fails with a general access error, and the
        // next line checks that it is not the argument-error subtype.
        var exception = Assert.Throws<VeosAccessException>(() => simulation.PreLoad(noOsaFile, new CallOptions(DateTime.UtcNow.AddSeconds(30))));
        Assert.IsNotType<VeosAccessInvalidArgumentException>(exception);
        // Leaves the simulator unloaded for the next test.
        simulation.Unload();
    }

    [Fact]
    public void RunningTheSimulationGivesResultsAndEventsInOrder()
    {
        using var access = ConnectUnloaded(IPAddress.Loopback);
        var simulation = access.Simulation;
        var events = new ConcurrentQueue<SimulationEvent>();
        simulation.StateChanged += (_, e) => events.Enqueue(e.Event);
        // One 60-second deadline is shared by every call below that takes options.
        var options = new CallOptions(DateTime.UtcNow.AddSeconds(60));

        // Starting with nothing loaded must fail, and the message is expected to name the current
        // Unloaded state.
        var exception = Assert.Throws<VeosAccessException>(() => simulation.Start());
        Assert.Contains("Unloaded", exception.Message, StringComparison.OrdinalIgnoreCase);

        simulation.PreLoad(CreateOsaFile("Run", "Controller"));
        simulation.Load(options);
        var started = simulation.Start();
        Assert.True(started.StateChanged);
        // Start may return before the state reaches Running, so poll for it. The sleep then lets
        // simulation time advance, so the pause reports a time above zero.
        WaitFor(() => simulation.SimulationSettings.GetState() == SimulationState.Running, "the running state");
        Thread.Sleep(100);
        var paused = simulation.Pause(options);
        Assert.True(paused.StateChanged);
        Assert.True(paused.SimulationTime.TotalNanoseconds > 0);
        // Pausing while already paused is reported as no change.
        Assert.False(simulation.Pause().StateChanged);
        var stepped = simulation.Step(options);
        // A step advances the time by exactly one step time. For example, a pause at 150 ms with a
        // 1 ms step gives 151 ms.
        Assert.Equal(paused.SimulationTime.TotalNanoseconds + simulation.SimulationSettings.StepTime.TotalNanoseconds, stepped.SimulationTime.TotalNanoseconds);
        Assert.True(simulation.Start(options).StateChanged);
        Assert.True(simulation.Stop(options).StateChanged);
        // A second Stop is likewise a no-op, with StateChanged false.
        Assert.False(simulation.Stop().StateChanged);
        Assert.True(simulation.Unload(options).StateChanged);

        // Unload may return before the last events arrive, so wait for the state before comparing
        // the list.
        WaitFor(() => simulation.SimulationSettings.CurrentState == SimulationState.Unloaded, "the unloaded state");
        // The repeated Paused event comes from the no-op Pause or from the Step, since no stepping
        // event is expected. Starting again from Paused shows as Continuing and Continued, not as
        // Starting and Started.
        Assert.Equal(
            new[]
            {
                SimulationEvent.PreLoading, SimulationEvent.PreLoaded, SimulationEvent.Loading, SimulationEvent.Loaded,
                SimulationEvent.Starting, SimulationEvent.Started, SimulationEvent.Pausing, SimulationEvent.Paused,
                SimulationEvent.Paused, SimulationEvent.Continuing, SimulationEvent.Continued,
                SimulationEvent.Stopping, SimulationEvent.Stopped, SimulationEvent.Unloading, SimulationEvent.Unloaded
            },
            events);
    }

    [Fact]
    public void SettingsChangeForEveryConnectedAccessorAndTakeEffect()
    {
        using var access = ConnectUnloaded(IPAddress.Loopback);
        // A second connection watches the change events, which shows that a setting changed
        // through one accessor is seen by every accessor.
        using var observer = ConnectUnloaded(IPAddress.Loopback);
        var settings = access.Simulation.SimulationSettings;
        var changes = new ConcurrentQueue<SimulationSettingEventArgs>();
        observer.Simulation.SimulationSettings.SimulationSettingChanged += (_, e) => changes.Enqueue(e);
        try
        {
            var stepTime = settings.SetStepTime(SimulationTime.FromString("2ms"));
            Assert.Equal(SimulationSetting.StepTime, stepTime.SimulationSetting);
            // "2ms" parses to 2,000,000 ns.
            Assert.Equal(2_000_000L, stepTime.StepTime.TotalNanoseconds);
            Assert.True(stepTime.SimulationSettingChanged);
            // Setting the same value again reports no change and raises no event. That is why nine
            // set calls below give exactly eight changes.
            Assert.False(settings.SetStepTime(SimulationTime.FromString("2ms")).SimulationSettingChanged);
            Assert.Equal(SimulationTime.FromString("2ms"), settings.StepTime);
            Assert.Equal(Factor.MaxValue, settings.SetAccelerationFactor(Factor.MaxValue).AccelerationFactor);
            Assert.True(settings.SetIsBusLoggingEnabled(true).IsBusLoggingEnabled);
            Assert.True(settings.SetIsSimulationLoggingEnabled(true).IsSimulationLoggingEnabled);
            Assert.True(settings.SetIsXcpLoggingEnabled(true).IsXcpLoggingEnabled);
            Assert.True(settings.SetIsEventTracingEnabled(true, new CallOptions(DateTime.UtcNow.AddSeconds(30))).IsEventTracingEnabled);
            Assert.Equal(SimulationTime.FromString("100ms"), settings.SetPauseTime(SimulationTime.FromString("100ms")).PauseTime);
            Assert.Equal(SimulationTime.FromString("200ms"), settings.SetStopTime(SimulationTime.FromString("200ms")).StopTime);

            // Eight changes, one per changed setting; the repeated 2 ms step time adds none.
            WaitFor(() => changes.Count == 8, "the changes seen by the other accessor");
            Assert.Equal(SimulationSetting.StepTime, changes.First().SimulationSetting);
            Assert.Equal(SimulationTime.FromString("200ms"), observer.Simulation.SimulationSettings.StopTime);
            Assert.True(observer.Simulation.SimulationSettings.IsXcpLoggingEnabled);

            var simulation = access.Simulation;
            simulation.PreLoad(CreateOsaFile("Times", "Controller"));
            simulation.Load();
            simulation.Start();
            // The run halts in Paused exactly at the 100 ms pause time, which is 100,000,000 ns.
            // The next Start runs on to the 200 ms stop time.
            WaitFor(() => simulation.SimulationSettings.CurrentState == SimulationState.Paused, "the pause time");
            Assert.Equal(100_000_000L, simulation.SimulationSettings.CurrentTime.TotalNanoseconds);
            simulation.Start();
            WaitFor(() => simulation.SimulationSettings.CurrentState == SimulationState.Stopped, "the stop time");
            Assert.Equal(200_000_000L, simulation.SimulationSettings.CurrentTime.TotalNanoseconds);
            simulation.Unload();
        }
        finally
        {
            // These values are restored even when an assertion fails, because later tests use the
            // same simulator and would inherit them. MaxTime puts the pause and stop times out of
            // reach.
            settings.SetStepTime(SimulationTime.FromString("1ms"));
            settings.SetAccelerationFactor(Factor.One);
            settings.SetIsBusLoggingEnabled(false);
            settings.SetIsSimulationLoggingEnabled(false);
            settings.SetIsXcpLoggingEnabled(false);
            settings.SetIsEventTracingEnabled(false);
            settings.SetPauseTime(SimulationTime.MaxTime);
            settings.SetStopTime(SimulationTime.MaxTime);
        }
    }

    [Fact]
    public void LoadingTellsTheLogFileLocallyByPathAndRemotelyByUrl()
    {
        // The recorder is attached to the factory before connecting, so it catches the log-file
        // notices of both connections.
        using var recorder = new MessageRecorder();
        // The same steps run once locally and once on the remote address taken from
        // VEOS_REMOTE_HOST.
        foreach (var address in new[] { IPAddress.Loopback, RemoteAddress })
        {
            using var access = ConnectUnloaded(address);
            access.Simulation.PreLoad(CreateOsaFile("Log", "Controller"));
            access.Simulation.Load();
            access.Simulation.Unload();
        }

        WaitFor(() => recorder.Messages.Count(m => m.MessageText.StartsWith("The following log file was created: ")) == 2, "the log file notices");
        var notices = recorder.Messages.Where(m => m.MessageText.StartsWith("The following log file was created: ")).Select(m => m.MessageText).ToList();
        // Locally the log file is named by an absolute path starting with a slash. Remotely it is
        // named by an ftp URL on the remote address with a port. Local comes first because it is
        // first in the loop.
        Assert.StartsWith("The following log file was created: /", notices[0]);
        Assert.StartsWith($"The following log file was created: ftp://{RemoteAddress}:", notices[1]);
    }
}
