/*
 * Static helpers for the VEOS access layer: address and version formatting, short reasons for gRPC
 * and socket errors, deadline arithmetic, task waiting, running external processes, and logging.
 * Deadlines pass through GetAvailableTimeout, which WaitForAll and the WaitForExit extension call,
 * so a passed deadline becomes a VeosAccessException. RunProcess depends on WaitForExit and the
 * Send*Message helpers. Each Send*Message helper builds a GenericMessage and passes it to the
 * VeosAccessFactory singleton.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;
using torneTec.Veos.Simulator.SharedDataDefinitions;
using Grpc.Core;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

[SuppressMessage(null, "S4040", Justification = "Interoperability.")]
internal static class Utilities
{
    public static int DefaultSimulatorPort => SharedVeosEnvironment.DefaultSimulatorPort;

    public static readonly TimeSpan TimeoutForSimulatorStart = TimeSpan.FromMinutes(2);

    /// <summary>
    /// Loopback addresses, IPv4 or IPv6, become "local", so both forms give the same prefix; other
    /// addresses use their text form.
    /// </summary>
    public static string ConvertForPrefix(this IPAddress ipAddress)
        => IPAddress.IsLoopback(ipAddress) ? "local" : ipAddress.ToString();

    public static string ToLogString(this IVeosEndPoint endPoint)
        => $"VEOS Simulator {endPoint.Version} on {endPoint.IpAddress}";

    /// <summary>
    /// Only major and minor are compared: 5.2.1 and 5.2.7 count as equal, but 5.2 and 5.3 do not.
    /// </summary>
    public static bool EqualsNearly(this Version version, Version other)
        => version.ToString(2).Equals(other.ToString(2));

    public static string GenerateModuleName(IPAddress? ipAddress = null)
        => ipAddress != null
            ? $"{Constants.ModuleName}[{ipAddress.ConvertForPrefix()}]"
            : Constants.ModuleName;

    public static string GenerateUrl(IFile file, IPAddress ipAddress)
        => $"{file.Protocol.ToString().ToLower()}://{ipAddress}:{file.Port}{file.RelativeServerFilePath}";

    /// <summary>
    /// Unwraps exceptions until it reaches one it can summarize. An AggregateException is replaced
    /// by its inner exception, and an RpcException carrying a SocketException by that socket error.
    /// Other RpcExceptions report their status code and detail, socket errors report their code and
    /// message, and anything else returns its full text.
    /// </summary>
    public static string GetReason(this Exception exception)
    {
        while (true)
            switch (exception)
            {
                // This case must stay above the general RpcException case, or the socket detail
                // would never be reached.
                case RpcException { Status.DebugException: SocketException } rpcException:
                    exception = rpcException.Status.DebugException;
                    break;

                case RpcException rpcException:
                    return $"StatusCode = {rpcException.StatusCode}, Detail = {rpcException.Status.Detail}";

                case SocketException socketException:
                    return $"SocketErrorCode = {socketException.SocketErrorCode}, Message = {socketException.Message}";

                case AggregateException aggregateException
                    when exception.InnerException != null:
                    exception =
                        aggregateException.InnerException ?? throw new InvalidOperationException("Cannot happen.");
                    break;

                default:
                    return exception.ToString();
            }
    }

    /// <summary>
    /// Turns an absolute UTC deadline into the remaining time. No deadline gives an infinite wait,
    /// and a deadline 3 seconds ahead gives about 3 seconds. A deadline already passed throws
    /// rather than returning a negative span.
    /// </summary>
    public static TimeSpan GetAvailableTimeout(DateTime? deadline)
    {
        if (!deadline.HasValue)
            return Timeout.InfiniteTimeSpan;

        var timeout = deadline.Value - DateTime.UtcNow;

        return timeout >= TimeSpan.Zero
            ? timeout
            : throw new VeosAccessException("Deadline exceeded.");
    }

    /// <summary>
    /// Remote hosts get the default port and an empty executable path. For loopback only, the
    /// configuration for the version is read: generic settings first, the legacy provider as
    /// fallback, and defaults for any missing value. An overridden port, when set, replaces the
    /// port in every case.
    /// </summary>
    public static (int Port, string ExecutablePath) GetSimulatorConnectInfo(IPAddress ipAddress, Version veosVersion)
    {
        var port = SharedVeosEnvironment.DefaultSimulatorPort;
        var executablePath = string.Empty;

        if (IPAddress.IsLoopback(ipAddress))
        {
            var config =
                SharedVeosEnvironment.ReadConfig<GenericVeosSimulatorSettings>(veosVersion) ??
                LegacyVeosSimulatorSettingsProvider.ReadConfig(veosVersion);

            port = config?.SimulatorPort ?? SharedVeosEnvironment.DefaultSimulatorPort;
            executablePath = config?.ExecutablePath ?? string.Empty;
        }

        if (SharedVeosEnvironment.OverriddenSimulatorPort.HasValue)
            port = SharedVeosEnvironment.OverriddenSimulatorPort.Value;

        return (port, executablePath);
    }

    /// <summary>
    /// Matches when the value is a case-insensitive prefix of one of the three words, so "Inf",
    /// "MAX" and "maxv" match, but "infinite" does not.
    /// </summary>
    public static bool IsInfinityValue(string value)
        => "infinity".StartsWith(value, StringComparison.InvariantCultureIgnoreCase) ||
           "maximum".StartsWith(value, StringComparison.InvariantCultureIgnoreCase) ||
           "maxvalue".StartsWith(value, StringComparison.InvariantCultureIgnoreCase);

    /// <summary>
    /// The timeout is computed outside the try block, so a passed deadline throws to the caller.
    /// Faults and cancellation during the wait are only traced. An infinite span becomes -1 ms,
    /// which WaitAll treats as no limit, and running out of time is not reported.
    /// </summary>
    public static void WaitForAll(CallOptions callOptions, params Task[] tasks)
    {
        var timeout = GetAvailableTimeout(callOptions.Deadline);

        try
        {
            Task.WaitAll(tasks, (int)timeout.TotalMilliseconds, callOptions.CancellationToken);
        }
        catch (Exception exception)
        {
            var reason = GetReason(exception);
            SendTraceMessage($"The following exception occurred during waiting: {reason}");
        }
    }

    /// <summary>
    /// Returns the result of the first task that completes successfully, discarding faulted or
    /// cancelled tasks as they finish. If every task fails, or none is given, it returns default.
    /// </summary>
    public static async Task<T?> WaitForFirstSucceeded<T>(params Task<T>[] tasks)
    {
        var tasksList = tasks.ToList();

        while (tasksList.Count > 0)
        {
            var task = await Task.WhenAny(tasksList).ConfigureAwait(false);

            if (task.IsCompletedSuccessfully)
                return task.Result;

            tasksList.Remove(task);
        }

        return default;
    }

    /// <summary>
    /// The same loop without a result: true once any task succeeds, false when all have failed.
    /// </summary>
    public static async Task<bool> WaitForFirstSucceeded(params Task[] tasks)
    {
        var tasksList = tasks.ToList();

        while (tasksList.Count > 0)
        {
            var task = await Task.WhenAny(tasksList).ConfigureAwait(false);

            if (task.IsCompletedSuccessfully)
                return true;

            tasksList.Remove(task);
        }

        return false;
    }

    /// <summary>
    /// Polls in 10 ms steps so the deadline and the token are checked between polls. A passed
    /// deadline throws VeosAccessException, and cancellation throws OperationCanceledException.
    /// </summary>
    public static void WaitForExit(this Process process, CallOptions callOptions)
    {
        while (!process.WaitForExit(10))
        {
            GetAvailableTimeout(callOptions.Deadline);
            callOptions.CancellationToken.ThrowIfCancellationRequested();
        }
    }

    /// <summary>
    /// Exit code 0 means success and logs the trimmed combined output as info. On failure, output
    /// containing "is already running" is logged as a warning and any other output as an error.
    /// Blank output is not logged.
    /// </summary>
    public static ProcessResult RunProcess(string executablePath, string arguments, CallOptions callOptions)
    {
        var startInfo = new ProcessStartInfo(executablePath)
        {
            Arguments = arguments,
            RedirectStandardError = true,
            RedirectStandardOutput = true,
            UseShellExecute = false,
            CreateNoWindow = true
        };

        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

        using var process = new Process();
        process.StartInfo = startInfo;
        SendInfoMessage($"Running the following command: \"{executablePath}\" {arguments}");
        process.Start();

        // Both streams are read while waiting, so output large enough to fill a redirect buffer
        // cannot keep the process from exiting.
        var standardOutput = process.StandardOutput.ReadToEndAsync();
        var standardError = process.StandardError.ReadToEndAsync();
        process.WaitForExit(callOptions);

        var succeeded = process.ExitCode == 0;
        var message = (standardOutput.GetAwaiter().GetResult() + standardError.GetAwaiter().GetResult()).Trim();

        if (!string.IsNullOrWhiteSpace(message))
        {
            if (succeeded)
                SendInfoMessage(message);
            else if (message.Contains("is already running"))
                SendWarningMessage(message);
            else
                SendErrorMessage(message);
        }

        return new ProcessResult(succeeded, message);
    }

    /// <summary>
    /// Trace messages go to the log file target; info, warning and error messages go to the log
    /// view.
    /// </summary>
    public static void SendTraceMessage(string messageText, IPAddress? ipAddress = null)
    {
        var message = new GenericMessage(GenerateModuleName(ipAddress), messageText, Target.LogFile, Severity.Trace);
        SendMessage(message, ipAddress);
    }

    public static void SendInfoMessage(string messageText, IPAddress? ipAddress = null)
    {
        var message = new GenericMessage(GenerateModuleName(ipAddress), messageText, Target.LogView, Severity.Info);
        SendMessage(message, ipAddress);
    }

    public static void SendWarningMessage(string messageText, IPAddress? ipAddress = null)
    {
        var message = new GenericMessage(GenerateModuleName(ipAddress), messageText, Target.LogView, Severity.Warning);
        SendMessage(message, ipAddress);
    }

    public static void SendErrorMessage(string messageText, IPAddress? ipAddress = null)
    {
        var message = new GenericMessage(GenerateModuleName(ipAddress), messageText, Target.LogView, Severity.Error);
        SendMessage(message, ipAddress);
    }

    public static void SendMessage(Internal.Messages.Message message, IPAddress? ipAddress = null)
        => ((VeosAccessFactory)VeosAccessFactory.Instance).SendMessage(message, ipAddress);

    /// <summary>
    /// CallerMemberName supplies the calling member, so a call from an event accessor logs that
    /// event's name.
    /// </summary>
    public static void LogEventAttached([CallerMemberName] string caller = "")
        => SendTraceMessage($"Attached to the {caller} event.");

    public static void LogEventDetached([CallerMemberName] string caller = "")
        => SendTraceMessage($"Detached from the {caller} event.");

    public static void SendEvent<T>(Action<T> action, T args, IPAddress? ipAddress)
        => ((VeosAccessFactory)VeosAccessFactory.Instance).SendEvent(action, args, ipAddress);
}
