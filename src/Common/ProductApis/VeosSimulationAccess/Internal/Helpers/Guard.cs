using System.Net;
using System.Text;

using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using global::Grpc.Core;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

/// <summary>
/// Helper class to provide guarded gRPC calls, i.e. calls wrapped in <see langword="try"/>/<see langword="catch"/> to return
/// a high-level <see href="https://learn.microsoft.com/en-us/dotnet/api/system.exception">Exception</see> as result
/// which only contains the gRPC error message as detail.
/// <para>
/// VERY IMPORTANT NOTE: due to the way that asynchronous calls are implemented, this class MUST NOT be used for them.
/// </para>
/// </summary>
internal static class Guard
{
    #region Public methods for guarded gRPC calls

    /// <summary>
    /// Guards a gRPC call which doesn't have any explicit arguments, nor a return value.
    /// </summary>
    /// <param name="ipAddress">
    /// IP address belonging to the endpoint which should be contacted (or the arguments object already contains an address).
    /// </param>
    /// <param name="action">
    /// Client call which usually takes a single argument object and returns some result object.
    /// </param>
    /// <param name="logEntry">
    /// Description text of what this call is about, only used for error/trace messages.
    /// </param>
    /// <param name="callOptions">
    /// Possible settings like <see cref="CallOptions.Deadline">Deadline</see>
    /// or <see cref="CallOptions.CancellationToken">CancellationToken</see>.
    /// </param>
    public static void GuardedCommand(
        IPAddress ipAddress,
        Action<CallOptions> action,
        string logEntry,
        CallOptions callOptions = default)
    {
        // The header trace is written before the start time is taken. The reported duration
        // therefore excludes it but covers the call plus the wrapper overhead, and success and
        // failure traces measure the same interval.
        LogHeader(ipAddress, logEntry);
        var before = DateTime.UtcNow;
        try
        {
            action.Invoke(callOptions);
            // Success is traced inside the try block, so if that trace itself throws, the call is
            // reported and thrown as a failure even though the remote call completed.
            HandleSuccess(ipAddress, logEntry, before);
        }
        catch (Exception exception)
        {
            // HandleException returns rather than throws, so the throw here also satisfies the
            // compiler on the value-returning overloads. The new exception gets only the collected
            // text and not the original exception object, so the full details survive only in the
            // failure trace.
            throw HandleException(ipAddress, logEntry, before, exception);
        }
    }

    /// <summary>
    /// Guards a gRPC call which takes an explicit argument, but has no return value.
    /// </summary>
    /// <typeparam name="TArg">
    /// Type of the argument, typically derived from
    /// <see href="https://learn.microsoft.com/en-us/dotnet/api/google.protobuf.imessage-1">IMessage&lt;T&gt;</see>.
    /// </typeparam>
    /// <param name="ipAddress">
    /// IP address belonging to the endpoint which should be contacted (or the arguments object already contains an address).
    /// </param>
    /// <param name="action">
    /// Client call which usually takes a single argument object and returns some result object.
    /// </param>
    /// <param name="arg">
    /// Call argument, typically a protobuf-generated class inheriting from
    /// <see href="https://learn.microsoft.com/en-us/dotnet/api/google.protobuf.imessage-1">IMessage&lt;T&gt;</see>.
    /// </param>
    /// <param name="logEntry">
    /// Description text of what this call is about, only used for error/trace messages.
    /// </param>
    /// <param name="callOptions">
    /// Possible settings like <see cref="CallOptions.Deadline">Deadline</see>
    /// or <see cref="CallOptions.CancellationToken">CancellationToken</see>.
    /// </param>
    public static void GuardedCommand<TArg>(
        IPAddress ipAddress,
        Action<TArg, CallOptions> action,
        TArg arg,
        string logEntry,
        CallOptions callOptions = default)
    {
        LogHeader(ipAddress, logEntry);
        var before = DateTime.UtcNow;
        try
        {
            action.Invoke(arg, callOptions);
            HandleSuccess(ipAddress, logEntry, before);
        }
        catch (Exception exception)
        {
            // Same handling as the argument-less overload; a failure of any kind leaves as a
            // VeosAccessException.
            throw HandleException(ipAddress, logEntry, before, exception);
        }
    }

    /// <summary>
    /// Guards a gRPC call which doesn't have an explicit argument, but has a return value. In fact, this overload is
    /// necessary, as the compiler can not infer whether only the action or also the return type should be used to select
    /// the correct overload (however, normally you will only use the lambda expression as argument and not use the correct
    /// overload manually).
    /// </summary>
    /// <typeparam name="TResult">
    /// Type of the return value, typically derived from
    /// <see href="https://learn.microsoft.com/en-us/dotnet/api/google.protobuf.imessage-1">IMessage&lt;T&gt;</see> or
    /// <see href="https://learn.microsoft.com/en-us/dotnet/api/google.protobuf.reflection.ienumdescriptor">System.Enum</see>.
    /// </typeparam>
    /// <param name="ipAddress">
    /// IP address belonging to the endpoint which should be contacted (or the arguments object already contains an address).
    /// </param>
    /// <param name="action">
    /// Client call which usually takes a single argument object and returns some result object.
    /// </param>
    /// <param name="commandName">
    /// Description text of what this call is about, only used for error/trace messages.
    /// </param>
    /// <param name="callOptions">
    /// Possible settings like <see cref="CallOptions.Deadline">Deadline</see>
    /// or <see cref="CallOptions.CancellationToken">CancellationToken</see>.
    /// </param>
    /// <returns>Return value from client call.</returns>
    public static TResult GuardedCommand<TResult>(
        IPAddress ipAddress,
        Func<CallOptions, TResult> action,
        string commandName,
        CallOptions callOptions = default)
    {
        LogHeader(ipAddress, commandName);
        var before = DateTime.UtcNow;
        try
        {
            var result = action.Invoke(callOptions);
            HandleSuccess(ipAddress, commandName, before);
            return result;
        }
        catch (Exception exception)
        {
            throw HandleException(ipAddress, commandName, before, exception);
        }
    }

    /// <summary>
    /// Guards a gRPC call which takes an explicit argument and also has a return value.
    /// </summary>
    /// <typeparam name="TArg">
    /// Type of the argument, typically derived from
    /// <see href="https://learn.microsoft.com/en-us/dotnet/api/google.protobuf.imessage-1">IMessage&lt;T&gt;</see>.
    /// </typeparam>
    /// <typeparam name="TResult">
    /// Type of the return value, typically derived from
    /// <see href="https://learn.microsoft.com/en-us/dotnet/api/google.protobuf.imessage-1">IMessage&lt;T&gt;</see> or
    /// <see href="https://learn.microsoft.com/en-us/dotnet/api/google.protobuf.reflection.ienumdescriptor">System.Enum</see>.
    /// </typeparam>
    /// <param name="ipAddress">
    /// IP address belonging to the endpoint which should be contacted (or the arguments object already contains an address).
    /// </param>
    /// <param name="action">
    /// Client call which usually takes a single argument object and returns some result object.
    /// </param>
    /// <param name="arg">
    /// Call argument, typically a protobuf-generated class inheriting from
    /// <see href="https://learn.microsoft.com/en-us/dotnet/api/google.protobuf.imessage-1">IMessage&lt;T&gt;</see>.
    /// </param>
    /// <param name="commandName">
    /// Description text of what this call is about, only used for error/trace messages.
    /// </param>
    /// <param name="callOptions">
    /// Possible settings like <see cref="CallOptions.Deadline">Deadline</see>
    /// or <see cref="CallOptions.CancellationToken">CancellationToken</see>.
    /// </param>
    /// <returns>Return value from client call.</returns>
    public static TResult GuardedCommand<TArg, TResult>(
        IPAddress ipAddress,
        Func<TArg, CallOptions, TResult> action,
        TArg arg,
        string commandName,
        CallOptions callOptions = default)
    {
        LogHeader(ipAddress, commandName);
        var before = DateTime.UtcNow;
        try
        {
            var result = action.Invoke(arg, callOptions);
            HandleSuccess(ipAddress, commandName, before);
            return result;
        }
        catch (Exception exception)
        {
            throw HandleException(ipAddress, commandName, before, exception);
        }
    }

    #endregion

    #region Method of the class

    /// <summary>
    /// Creates and writes a log header (which is really just a simple trace message).
    /// </summary>
    /// <param name="ipAddress">IP address belonging to the endpoint which should be contacted.</param>
    /// <param name="logEntry">Description text of what this call is about.</param>
    private static void LogHeader(IPAddress ipAddress, string logEntry)
        => Utilities.SendTraceMessage($"{logEntry}.", ipAddress);

    /// <summary>
    /// Logs a success message, i.e. a trace message with a reference time stamp from the shortly before.
    /// </summary>
    /// <param name="ipAddress">IP address belonging to the endpoint which should be contacted.</param>
    /// <param name="logEntry">Description text of what this call is about.</param>
    /// <param name="before">Time stamp shortly before the call (including the VEOS Access API overhead).</param>
    private static void HandleSuccess(IPAddress ipAddress, string logEntry, DateTime before)
        => Utilities.SendTraceMessage($"{logEntry} succeeded after {DateTime.UtcNow - before}.", ipAddress);

    /// <summary>
    /// Logs and converts an exception, which may be a <see href="https://learn.microsoft.com/en-us/dotnet/api/system.exception">Exception</see> from an operation
    /// cancellation, a <see href="https://learn.microsoft.com/en-us/dotnet/api/grpc.core.rpcexception">RpcException</see> from gRPC, or a completely artifical one
    /// from calculating the deadline if the connection is down.
    /// </summary>
    /// <param name="ipAddress">IP address belonging to the endpoint which should be contacted.</param>
    /// <param name="logEntry">Description text of what this call is about.</param>
    /// <param name="before">Time stamp shortly before the call (including the VEOS Access API overhead).</param>
    /// <param name="exception">The caught exception.</param>
    /// <returns>A high-level <see href="https://learn.microsoft.com/en-us/dotnet/api/system.exception">Exception</see> with all error details in the message.</returns>
    private static VeosAccessException HandleException(IPAddress ipAddress, string logEntry, DateTime before, Exception exception)
    {
        // The trace records the complete exception text, while the returned exception carries only
        // the condensed reasons.
        Utilities.SendTraceMessage($"{logEntry} failed after {DateTime.UtcNow - before}: {exception}", ipAddress);
        // Directly re-throw a VeosAccessException (thrown e.g. if a newer version is started with a connection to an older one).
        if (exception is VeosAccessException veosAccessException)
        {
            // Returning the same instance keeps one VeosAccessException from being wrapped in
            // another when guarded calls nest, and leaves its message unchanged. Throwing it again
            // at the call site restarts its stack trace there.
            return veosAccessException;
        }

        var builder = new StringBuilder();
        CollectMessages(exception, builder);
        return new VeosAccessException(builder.ToString());
    }

    /// <summary>
    /// Recursive method which collects the error reasons from many potential exceptions.
    /// </summary>
    /// <param name="exception">The caught exception (or one of its inner exceptions).</param>
    /// <param name="sb"><see href="https://learn.microsoft.com/en-us/dotnet/api/system.text.stringbuilder">StringBuilder</see> which collects all error reasons.</param>
    private static void CollectMessages(Exception exception, StringBuilder sb)
    {
        // Every reason after the first is preceded by one space, so a single reason has no leading
        // blank.
        if (sb.Length > 0)
        {
            sb.Append(' ');
        }
        switch (exception)
        {
            case AggregateException aggregateException:
                // Nested aggregates skip the preamble because the leading space has already made
                // the builder non-empty. Example: an AggregateException holding a DeadlineExceeded
                // and an Unavailable RpcException yields "Multiple exceptions were thrown:
                // Deadline exceeded. Connection lost." An empty aggregate yields only the
                // preamble.
                if (sb.Length == 0)
                {  // Only 'write' the preamble if no separate reasons have been added, yet (shouldn't happen in reality).
                    sb.Append("Multiple exceptions were thrown:");
                }
                foreach (var innerException in aggregateException.InnerExceptions)
                {
                    CollectMessages(innerException, sb);
                }
                break;
            // This also matches derived types such as TaskCanceledException. It uses the same text
            // as a gRPC Cancelled status, so both cancellation paths read alike.
            case OperationCanceledException:
                sb.Append("Operation cancelled.");
                break;
            case RpcException rpcException:
                switch (rpcException.StatusCode)
                {
                    case StatusCode.Cancelled:
                        sb.Append("Operation cancelled.");
                        break;
                    case StatusCode.DeadlineExceeded:
                        sb.Append("Deadline exceeded.");
                        break;
                    case StatusCode.Unavailable:
                        sb.Append("Connection lost.");
                        break;
                    // Only this exact, case-sensitive detail text counts as a lost connection. Any
                    // other Unknown status falls through to the generic message.
                    case StatusCode.Unknown when rpcException.Status.Detail == "Stream removed":
                        sb.Append("Connection lost.");
                        break;
                    default:
                        // Unmapped status codes keep the raw code and the server detail so the
                        // cause stays visible.
                        sb.Append($"Unexpected gRPC exception: StatusCode = {rpcException.StatusCode}, Detail = {rpcException.Status.Detail}.");
                        break;
                }
                break;
            default:
                // The full ToString output, including type, stack trace and inner exceptions, goes
                // into the user-visible message. For the other handled types, inner exceptions are
                // not inspected beyond the aggregate's list.
                sb.Append($"Unexpected exception: {exception}");
                break;
        }
        // Don't check for the cases InnerException=null or Message=null, as we expect that all exceptions of interest
        // will set these properties (and C#/.NET don't have checks for default values, anyways).
    }

    #endregion
}
