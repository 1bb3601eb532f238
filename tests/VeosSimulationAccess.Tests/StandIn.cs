using System.Collections.Concurrent;
using System.IO.Compression;
using System.Net;
using torneTec.Common.ProductApis.VeosSimulationAccess;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;
using Xunit;

// The tests share one stand-in simulator, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VeosSimulationAccess.Tests;

/// <summary>What the tests need of the stand-in simulator that the test command started.</summary>
internal static class StandIn
{
    /// <summary>The address of the remote stand-in, set by the test command.</summary>
    public static IPAddress RemoteAddress => IPAddress.Parse(Environment.GetEnvironmentVariable("VEOS_REMOTE_HOST")
        ?? throw new InvalidOperationException("VEOS_REMOTE_HOST is not set; run the tests with the README's test command."));

    public static IVeosAccessFactory Factory => VeosAccessFactory.Instance;

    /// <summary>Waits until the condition holds, failing after the timeout.</summary>
    public static void WaitFor(Func<bool> condition, string what, double seconds = 20)
    {
        var end = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < end, $"Timed out waiting for {what}.");
            Thread.Sleep(20);
        }
    }

    /// <summary>Writes an OSA file, a ZIP archive with one entry per application process.</summary>
    public static string CreateOsaFile(string name, params string[] processes)
    {
        var path = Path.Combine(Path.GetTempPath(), $"{name}-{Guid.NewGuid():N}.osa");
        using var archive = ZipFile.Open(path, ZipArchiveMode.Create);
        foreach (var process in processes)
        {
            using var writer = new StreamWriter(archive.CreateEntry(process).Open());
            writer.Write($"application process {process}");
        }

        return path;
    }

    /// <summary>Connects to the simulator and brings it back to the unloaded state.</summary>
    public static IVeosAccess ConnectUnloaded(IPAddress address, ConnectSettings settings = null)
    {
        var access = Factory.CreateVeosAccess(address);
        access.Connect(settings ?? new ConnectSettings());
        var simulation = access.Simulation;
        var state = simulation.SimulationSettings.GetState();
        if (state is SimulationState.Running or SimulationState.Paused)
        {
            simulation.Stop();
            state = SimulationState.Stopped;
        }

        if (state is SimulationState.Stopped or SimulationState.PreLoaded)
        {
            simulation.Unload();
        }

        return access;
    }

    /// <summary>Collects the texts of the messages the factory hands to its handlers while it is attached.</summary>
    public sealed class MessageRecorder : IDisposable
    {
        public ConcurrentQueue<IMessage> Messages { get; } = new();

        public MessageRecorder() => Factory.Message += OnMessage;

        public bool Has(string text) => Messages.Any(message => message.MessageText.Contains(text));

        public void Dispose() => Factory.Message -= OnMessage;

        private void OnMessage(object sender, MessageEventArgs e) => Messages.Enqueue(e.Message);
    }
}
