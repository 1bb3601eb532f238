/*
 * Queues log lines and message events from any thread and handles them in queue order on one
 * background thread, which the constructor starts. Each public send method formats its log text at
 * once on the caller's thread and wraps the conversion and the Message event raise in a deferred
 * action. Send puts both into eventQueue under its lock and signals newEvents. The forwarder
 * thread drains the queue and writes each text to ApplicationLogFile.Default before it runs the
 * action, so subscribers receive Message on that thread rather than on the caller's.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;
using torneTec.Veos.Contracts.VeosKernel;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{
    internal class MessageForwarder
    {
        /// <summary>
        /// Message event for all created VeosAccess instances.
        /// </summary>
        public event EventHandler<VeosAccessMessageEventArgs> Message;

        public void SendErrorLogViewMessage(IPAddress ipAddress, string messageText, IVeosAccess veosAccess)
        {
            const string moduleName = "VeosSimulationAccess";

            var logMessage = MessageLogEntry(ipAddress, MessageSeverityType.Error, moduleName, messageText);

            var message = ErrorMessage.CreateForLogView(moduleName, messageText);

            // This calls the private overload, which takes the entry as already formatted and adds
            // no second address prefix.
            SendMessage(logMessage, message, veosAccess);
        }

        public void SendInfoLogViewMessage(IPAddress ipAddress, string messageText, IVeosAccess veosAccess)
        {
            const string moduleName = "VeosSimulationAccess";

            var logMessage = MessageLogEntry(ipAddress, MessageSeverityType.Info, moduleName, messageText);

            var message = InfoMessage.CreateForLogView(moduleName, messageText);

            SendMessage(logMessage, message, veosAccess);
        }

        public void SendMessage(IPAddress ipAddress, Message message, IVeosAccess veosAccess)
        {
            var logMessage = MessageLogEntry(ipAddress, message);

            Send(logMessage, () =>
            {
                var eventArgs = Converter.Convert(message, veosAccess);
                Message?.Invoke(veosAccess, eventArgs);
            });
        }

        public void SendMessage(IPAddress ipAddress, torneTec.Veos.Contracts.VeosService.Message message)
        {
            // This conversion only builds the log line; the action converts the original message
            // again, and the event is raised with a null sender.
            var kernelMessage = Converter.Convert(message);

            var logMessage = MessageLogEntry(ipAddress, kernelMessage);

            Send(logMessage, () =>
            {
                var veosAccessMessage = Converter.Convert(message);
                var eventArgs = Converter.Convert(veosAccessMessage, null);
                Message?.Invoke(null, eventArgs);
            });
        }

        public void SendMessage(IPAddress ipAddress, string logMessage, IVeosAccessMessage message, IVeosAccess veosAccess = null)
        {
            // The caller's text gets only the address prefix here, without the severity and module
            // columns.
            var logEntry = MessageLogEntry(ipAddress, logMessage);

            Send(logEntry, () =>
            {
                var eventArgs = new VeosAccessMessageEventArgs(message, VeosAccessMessageType.SubmitMessage, veosAccess);
                Message?.Invoke(veosAccess, eventArgs);
            });
        }

        private static string MessageLogEntry(IPAddress ipAddress, MessageSeverityType severity, string moduleName, string messageText)
        {
            // The columns are left-aligned, with severity padded to 7 and module to 23 characters:
            // Error gets two pad spaces and VeosSimulationAccess gets three, each followed by the
            // separating space.
            return $"[{ipAddress}] - {severity,-7} {moduleName,-23} {messageText}";
        }

        private static string MessageLogEntry(IPAddress ipAddress, Message message)
        {
            var text = message.Text;
            // Blank or whitespace text yields a placeholder entry with no severity or module
            // columns.
            if (string.IsNullOrWhiteSpace(text))
            {
                return $"[{ipAddress}] - <Empty Message>";
            }

            var moduleName = message.ModuleName ?? "<No Module Name>";

            return MessageLogEntry(ipAddress, message.Severity, moduleName, text);
        }

        private static string MessageLogEntry(IPAddress ipAddress, string logMessage)
        {
            return $"[{ipAddress}] - {logMessage}";
        }

        private void SendMessage(string logEntry, IVeosAccessMessage message, IVeosAccess veosAccess = null)
        {
            Send(logEntry, () =>
            {
                var eventArgs = new VeosAccessMessageEventArgs(message, VeosAccessMessageType.SubmitMessage, veosAccess);
                Message?.Invoke(veosAccess, eventArgs);
            });
        }

        public MessageForwarder()
        {
            // Field initializers have already run, so the queue and the event exist before the
            // thread can use them; as a background thread it does not keep the process alive.
            var eventThread = new Thread(DoForwarding)
            {
                IsBackground = true,
                Name = "Message Forwarder Thread",
            };
            eventThread.Start();
        }

        private void DoForwarding()
        {
            // Any exception escaping HandleAllEvents ends the loop and the thread, and after that
            // queued items are no longer handled.
            try
            {
                while (true)
                {
                    HandleAllEvents();

                    // A signal from Send wakes the loop at once. Items queued between draining and
                    // waiting are still picked up, because the event stays set until this wait
                    // consumes it; the 100 ms timeout is only a fallback.
                    newEvents.WaitOne(TimeSpan.FromMilliseconds(100));
                }
            }
            catch
            {
            }
        }

        private void Send(string logEntry, Action action)
        {
            lock (eventQueue)
            {
                eventQueue.Enqueue(new MessageData
                {
                    MessageText = logEntry,
                    Action = action,
                });
            }

            // The event is set outside the lock. Several sets before the thread wakes merge into
            // one wakeup, which is enough because each wakeup drains the whole queue.
            newEvents.Set();
        }

        private void HandleAllEvents()
        {
            while (true)
            {
                MessageData traceData;
                // The lock covers only the dequeue, so logging and handlers run unlocked and a
                // slow subscriber does not block senders.
                lock (eventQueue)
                {
                    if (eventQueue.Count == 0)
                    {
                        break;
                    }

                    traceData = eventQueue.Dequeue();
                }

                ApplicationLogFile.Default.Info(traceData.MessageText);

                // A failing conversion or handler is logged and skipped, and the loop continues
                // with the next item.
                try
                {
                    traceData.Action();
                }
                catch (Exception exception)
                {
                    ApplicationLogFile.Default.Error("Message transmission failed: " + exception);
                }
            }
        }

        private readonly AutoResetEvent newEvents = new AutoResetEvent(false);

        private readonly Queue<MessageData> eventQueue = new Queue<MessageData>();

        private struct MessageData
        {
            public string MessageText { get; set; }

            public Action Action { get; set; }
        }
    }
}
