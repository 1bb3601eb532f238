/*
 * Launches a helper executable with the argument "up", with stderr redirected and no window shown.
 * The helper itself hands off to the real simulator. The constructor only prepares the process,
 * and Start runs it and waits for the helper to exit. The wait is bounded by the simulator start
 * timeout or by the time left before the call deadline, whichever is shorter. A timeout or a
 * non-zero exit code becomes a VeosAccessException. Dispose releases the process object.
 */
namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{
    using System;
    using System.Diagnostics;
    using System.Net;
    using System.Runtime.InteropServices;
    using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
    using torneTec.Common.ProductApis.VeosSimulationAccess.Properties;
    using Grpc.Core;

    internal sealed class SimulatorProcess : IDisposable
    {
        private readonly string executablePath;
        private readonly IPAddress ipAddress;
        private readonly Process process;

        public SimulatorProcess(IPAddress ipAddress, string executablePath)
        {
            this.ipAddress = ipAddress;
            this.executablePath = executablePath;

            var startInfo = new ProcessStartInfo(executablePath)
            {
                Arguments = "up",
                RedirectStandardError = true,
                UseShellExecute = false,
                CreateNoWindow = true
            };
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // The window style is set only on Windows.
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            }

            this.process = new Process { StartInfo = startInfo };
        }

        public void Dispose()
        {
            this.process.Dispose();
        }

        public void Start(CallOptions callOptions)
        {
            var timeout = Utilities.TimeoutForSimulatorStart;
            // Without a deadline the full start timeout is used. If the deadline leaves less time,
            // for example 10 s against a longer start timeout, that remaining time becomes the
            // wait limit below.
            var availableTimeout = callOptions.Deadline.HasValue ? Utilities.GetAvailableTimeout(callOptions.Deadline) : timeout;
            // A deadline that has already passed fails before anything is launched.
            if (availableTimeout <= TimeSpan.Zero)
            {
                throw new VeosAccessException("Deadline exceeded.");
            }

            if (availableTimeout < timeout)
            {
                timeout = availableTimeout;
            }

            EventForwarder.Info(string.Format(Resources.StartingExecutable, this.executablePath, this.process.StartInfo.Arguments), this.ipAddress);
            var stopwatch = Stopwatch.StartNew();
            this.process.Start();
            // Stderr is read while waiting, so a large error output cannot fill the pipe and block
            // the helper's exit.
            var standardError = this.process.StandardError.ReadToEndAsync();

            // Wait for the process to end. It is not the actual simulator process, but a helper, which delegates to the real process.
            if (!this.process.WaitForExit((int)timeout.TotalMilliseconds))
            {
                throw new VeosAccessException($"Could not start the following process within {timeout}: {this.executablePath}.");
            }

            // ExitCode is read only after WaitForExit has returned true, because it is not
            // available while the process runs.
            if (this.process.ExitCode != 0)
            {
                // The stderr read finishes once the helper has exited and closed the stream, so
                // its full error text goes into the exception.
                var reason = standardError.GetAwaiter().GetResult();
                throw new VeosAccessException($"Could not start the following process: {this.executablePath}. Reason: {reason}");
            }

            // The elapsed time covers both launching the helper and waiting for it to exit.
            EventForwarder.Info(string.Format(Resources.ProcessStarted, stopwatch.Elapsed, this.executablePath), this.ipAddress);
        }
    }
}
