/*
 * Starts a simulator executable on the local PC and blocks until it signals that it has
 * initialized, exits, or runs out of time. The constructor sets up a hidden process and a named,
 * session-local event whose name comes from the executable's file name, and Start waits for that
 * event to be signaled. A second event is set from the process's Exited handler. Start waits on
 * both events and reports the outcome through the message forwarder as info or error log messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{
    internal class VeosSimulatorProcess
    {
        private readonly IPAddress ipAddress;
        private readonly MessageForwarder messageForwarder;
        private readonly string executablePath;
        private readonly IVeosAccess veosAccess;
        private readonly Process process;
        private readonly EventWaitHandle processInitEvent;
        private readonly EventWaitHandle processExitedEvent;

        public VeosSimulatorProcess(
            IPAddress ipAddress,
            MessageForwarder messageForwarder,
            string executablePath,
            IVeosAccess veosAccess)
        {
            this.ipAddress = ipAddress;
            this.messageForwarder = messageForwarder;
            this.executablePath = executablePath;
            this.veosAccess = veosAccess;
            // EnableRaisingEvents must be true for Exited to fire, and Start depends on that to
            // notice an early exit.
            process = new Process
            {
                StartInfo = new ProcessStartInfo(executablePath)
                {
                    WindowStyle = ProcessWindowStyle.Hidden,
                    UseShellExecute = true,
                },
                EnableRaisingEvents = true,
            };
            // For C:\Tools\sim.exe the name is sim, which gives the event name Local\sim.Init.
            string processName = Path.GetFileNameWithoutExtension(executablePath);
            // Created in the constructor, before the process starts, so the event already exists
            // when the new process signals it.
            processInitEvent = CreateLocalProcessInitEvent(processName);
            processExitedEvent = new AutoResetEvent(false);
        }

        public void Start(TimeSpan timeout)
        {
            // Log
            messageForwarder.SendInfoLogViewMessage(ipAddress, $"Starting {executablePath} on local PC.", veosAccess);

            // Start the process
            process.Exited += OnProcessExited;
            Stopwatch stopwatch = Stopwatch.StartNew();
            // The Exited handler is attached before the start, so an exit during startup still
            // sets the exit event.
            process.Start();
            // WaitAny returns the index of the first signaled handle, 0 for init and 1 for exit,
            // or WaitHandle.WaitTimeout, which falls through to the default case.
            int index = WaitHandle.WaitAny(new WaitHandle[] { processInitEvent, processExitedEvent }, timeout);
            switch (index)
            {
                case 0:
                    messageForwarder.SendInfoLogViewMessage(
                        ipAddress,
                        FormattableString.Invariant($"The following process started within {stopwatch.Elapsed.TotalSeconds} seconds: {executablePath}."),
                        veosAccess);
                    break;
                case 1:
                    string processExitedMessage = $"Could not start the following process: {executablePath}. The process exited during startup.";
                    messageForwarder.SendErrorLogViewMessage(
                        ipAddress,
                        processExitedMessage,
                        veosAccess);
                    // A process that exits during startup is reported as a connection failure.
                    throw new ConnectionException(processExitedMessage);
                default:
                    string timeoutMessage = FormattableString.Invariant($"Could not start the following process started within {timeout.TotalSeconds} seconds: {executablePath}.");
                    messageForwarder.SendErrorLogViewMessage(
                        ipAddress,
                        timeoutMessage,
                        veosAccess);
                    // The process that did not signal in time is ended, so it is not left running.
                    process.Kill();
                    process.Dispose();
                    throw new ConnectionException(timeoutMessage);
            }
        }

        private static EventWaitHandle CreateLocalProcessInitEvent(string processName)
        {
            // ReSharper disable once MergeIntoPattern
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                string eventName = $@"Local\{processName}.Init";
                // Creates the event or opens an existing one with that name, and the flag saying
                // which is ignored. Auto-reset mode means one wait consumes each signal.
                return new EventWaitHandle(false, EventResetMode.AutoReset, eventName, out _);
            }
            // On other platforms this throws, so construction of the process wrapper fails there.
            throw new NotSupportedException();
        }

        private void OnProcessExited(object sender, EventArgs e)
        {
            processExitedEvent.Set();
        }
    }
}
