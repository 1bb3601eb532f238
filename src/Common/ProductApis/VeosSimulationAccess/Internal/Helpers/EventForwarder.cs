/*
 * Runs event handlers on one dedicated background thread, in the order the events were queued.
 * SendEvent wraps a handler and its argument in a typed EventData, enqueues it and signals an
 * AutoResetEvent. DoForwarding wakes on that signal, or every 100 ms, and drains the queue.
 * SendMessage first writes each message to the log file on the calling thread and then queues it
 * the same way. Stop ends the loop and releases the log file, and events still queued at that
 * point are not delivered.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Threading;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

internal sealed class EventForwarder
{
    private const string ThreadName = "Event Forwarder Thread";

    private readonly Thread forwarderThread;
    /// <summary>
    /// Captured right after Start so that SendEvent can recognise calls made from inside a handler.
    /// </summary>
    private readonly int forwarderThreadId;
    private readonly ConcurrentQueue<EventData> eventQueue = new();
    private readonly Action<MessageEventArgs> sendMessage;
    private readonly LogFile logFile = new LogFile();
    private readonly AutoResetEvent newEvents = new AutoResetEvent(false);

    /// <summary>
    /// Volatile because Stop sets it on another thread while DoForwarding polls it.
    /// </summary>
    private volatile bool stopForwardingThread;
    /// <summary>
    /// Makes a second Stop return at once, since the wait handle and the log file may already be
    /// disposed.
    /// </summary>
    private bool isForwarding = true;


    public EventForwarder(Action<MessageEventArgs> sendMessage)
    {
        this.sendMessage = sendMessage;
        forwarderThread = new Thread(DoForwarding) { IsBackground = true, Name = EventForwarder.ThreadName };
        forwarderThread.Start();
        forwarderThreadId = forwarderThread.ManagedThreadId;
    }

    public void Stop()
    {
        if (!isForwarding)
            return;

        stopForwardingThread = true;
        newEvents.Set();
        // Waits at most 100 ms. The wait handle is disposed only if the thread has exited, because
        // a thread still in the loop would call WaitOne on it.
        if (forwarderThread.Join(TimeSpan.FromMilliseconds(100)))
        {
            newEvents.Dispose();
        }
        logFile.Dispose();
        isForwarding = false;
    }

    public static void Info(string messageText, IPAddress? ipAddress) => Utilities.SendInfoMessage(messageText, ipAddress);

    public static void Error(string messageText, IPAddress? ipAddress) => Utilities.SendErrorMessage(messageText, ipAddress);

    public static void Trace(string messageText, IPAddress? ipAddress) => Utilities.SendTraceMessage(messageText, ipAddress);

    /// <summary>
    /// A null message is ignored. Otherwise the message is logged at once on the calling thread,
    /// and only the notification to subscribers goes through the queue.
    /// </summary>
    public void SendMessage(Internal.Messages.Message? message, IPAddress? ipAddress = null)
    {
        if (message == null)
        {
            return;
        }
        logFile.Message(message, Environment.CurrentManagedThreadId);

        MessageEventArgs eventArgs = new MessageEventArgs { IpAddress = ipAddress, Message = message };
        SendEvent(sendMessage, eventArgs, ipAddress);
    }

    public void SendEvent<T>(Action<T> action, T args, IPAddress? ipAddress)
    {
        EventData<T> eventData = new EventData<T>
        {
            Action = action,
            EventArgs = args,
            IpAddress = ipAddress
        };
        // Message events are not traced, neither here on receipt nor later during processing.
        if (args is not MessageEventArgs)
        {
            Utilities.SendTraceMessage($"Received {args} event.", ipAddress);
        }

        // A call made on the forwarder thread, that is from inside a handler, runs the new event
        // at once, nested in the current one, instead of queueing it.
        if (Environment.CurrentManagedThreadId == forwarderThreadId)
        {
            eventData.Process();
        }
        else
        {
            eventQueue.Enqueue(eventData);
            newEvents.Set();
        }
    }

    /// <summary>
    /// Writes a trace straight to the log file on the calling thread, bypassing the queue and the
    /// subscribers.
    /// </summary>
    public void TraceDirect(string messageText)
    {
        GenericMessage message = new GenericMessage(Utilities.GenerateModuleName(), messageText, Target.LogFile, Severity.Trace);
        logFile.Message(message, Environment.CurrentManagedThreadId);
    }

    private void DoForwarding()
    {
        Utilities.SendTraceMessage("Event Forwarder Thread started.", null);
        try
        {
            while (!stopForwardingThread)
            {
                // The 100 ms timeout lets the loop recheck the stop flag even when no signal
                // arrives.
                newEvents?.WaitOne(TimeSpan.FromMilliseconds(100));
                // Checking the stop flag before each item makes Stop drop whatever is still
                // queued.
                while (!stopForwardingThread && eventQueue.TryDequeue(out EventData? item))
                {
                    item.Process();
                }
            }
        }
        catch (Exception ex)
        {
            Utilities.SendTraceMessage($"Unexpected exception occurred in {EventForwarder.ThreadName}: {ex.GetReason()}", null);
        }
        Utilities.SendTraceMessage($"{EventForwarder.ThreadName} stopped", null);
    }

    /// <summary>
    /// A non-generic base, so that one queue can hold events with different argument types.
    /// </summary>
    private abstract class EventData
    {
        public abstract void Process();
    }

    private sealed class EventData<T> : EventData
    {
        public required Action<T> Action;
        public required T EventArgs;
        public IPAddress? IpAddress;

        /// <summary>
        /// Handler exceptions are traced and swallowed, so a failing handler neither ends the
        /// forwarder thread nor skips later events. For events other than messages, the handler's
        /// running time is traced as well.
        /// </summary>
        public override void Process()
        {
            if (EventArgs is not MessageEventArgs)
            {
                Utilities.SendTraceMessage($"Processing {EventArgs} event...", IpAddress);
            }

            DateTime processingStartTime = DateTime.UtcNow;
            try
            {
                Action(EventArgs);
            }
            catch (Exception ex)
            {
                Utilities.SendTraceMessage($"Unexpected exception in event handler for {EventArgs} event: {ex.GetReason()}", IpAddress);
            }

            DateTime processingStopTime = DateTime.UtcNow;
            if (EventArgs is not MessageEventArgs)
            {
                Utilities.SendTraceMessage($"Processing {EventArgs} event took {processingStopTime - processingStartTime}.", IpAddress);
            }
        }
    }
}
