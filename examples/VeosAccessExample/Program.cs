// Example: drives the local VEOS Simulator through a whole run with the VEOS Simulation Access library.
// Usage: dotnet run --project examples/VeosAccessExample [path of an OSA file]
using System.IO.Compression;
using System.Net;
using torneTec.Common.ProductApis.VeosSimulationAccess;
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

// Runs one simulation against the VEOS Simulator on the local machine. It prints library messages,
// connects, lists the simulators a scan finds, and preloads the OSA file named by the first
// argument or built by CreateOsaFile. It then drives that file through load, start, pause, step,
// stop and unload, printing each result and every state and setting event, and disposes the
// connection before shutting down the simulator on the loopback address.
var factory = VeosAccessFactory.Instance;
factory.Message += (_, e) => Console.WriteLine($"[message] {e.Message.ModuleName}: {e.Message.MessageText}");
Console.WriteLine(factory);

var osaFilePath = args.Length > 0 ? args[0] : CreateOsaFile();

using (var access = factory.CreateVeosAccess(IPAddress.Loopback))
{
    var connectResult = access.Connect(new ConnectSettings { AutomaticReconnect = false });
    Console.WriteLine($"Connected to {connectResult.EndPoint.HostName}, state {connectResult.State}.");

    foreach (var endPoint in factory.ScanForVeosEndPoints().EndPoints)
    {
        Console.WriteLine($"Found VEOS Simulator {endPoint.Version} on {endPoint.IpAddress} ({endPoint.InstallationPath}).");
    }

    var simulation = access.Simulation;
    simulation.StateChanged += (_, e) => Console.WriteLine($"[event] {e.Event}: state {e.State}, simulation time {e.SimulationTime} s");
    simulation.SimulationSettings.SimulationSettingChanged += (_, e) => Console.WriteLine($"[setting] {e}");

    var application = simulation.PreLoad(osaFilePath);
    Console.WriteLine($"Preloaded {application.Name} with {application.ApplicationProcesses.Count} application processes.");
    simulation.SimulationSettings.SetStepTime(SimulationTime.FromString("2ms"));
    simulation.Load();
    Console.WriteLine($"Started: {simulation.Start()}");
    Thread.Sleep(500);
    Console.WriteLine($"Paused: {simulation.Pause()}");
    Console.WriteLine($"Stepped: {simulation.Step()}");
    Console.WriteLine($"Stopped: {simulation.Stop()}");
    Console.WriteLine($"Unloaded: {simulation.Unload()}");
    simulation.SimulationSettings.SetStepTime(SimulationTime.FromString("1ms"));
    Thread.Sleep(200);
}

factory.Shutdown(IPAddress.Loopback, false);
Console.WriteLine("The VEOS Simulator is shut down.");

static string CreateOsaFile()
{
    var path = Path.Combine(Path.GetTempPath(), "Example.osa");
    // ZipFile.Open in Create mode throws when the file already exists, so an Example.osa left by
    // an earlier run is removed first; File.Delete does nothing when the file is missing.
    File.Delete(path);
    using var archive = ZipFile.Open(path, ZipArchiveMode.Create);
    foreach (var process in new[] { "Controller", "Plant" })
    {
        // Each entry's writer is disposed at the end of its loop pass, before the next entry is
        // created, because Create mode writes entries one after another.
        using var writer = new StreamWriter(archive.CreateEntry(process).Open());
        writer.Write($"application process {process}");
    }

    // The archive is disposed as the method returns, which writes the ZIP directory, so the file
    // is complete before PreLoad reads it.
    return path;
}
