using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling
{
    /// <summary>
    /// Provides message text templates from the message resource file.
    /// </summary>
    public sealed class MessageTextDatabase
    {
        /// <summary>
        /// Keyed by main module, sub module and message code. It is filled once by the constructor
        /// and only read afterwards.
        /// </summary>
        private readonly Dictionary<MessageKey, string> messages = new Dictionary<MessageKey, string>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageTextDatabase"/> class.
        /// </summary>
        public MessageTextDatabase()
        {
            // Throws VeosAccessException if the resource file is not found in any searched folder.
            // XML load errors from the file pass through to the caller.
            ParseMessageFile(GetMessageFilePath());
        }

        /// <summary>
        /// Returns a default message template for a specific message type.
        /// </summary>
        /// <param name="message">The message for which the text shall be retrieved.</param>
        /// <param name="messageText">Contains the message template if found; otherwise <c>null</c>.</param>
        /// <returns><c>true</c> if a correspoding message template was found; otherwise, <c>false</c>.</returns>
        public bool TryGetMessageText(IVeosAccessMessage message, out string messageText)
        {
            var key = new MessageKey(message.MainModuleNumber, message.SubModuleNumber, message.MessageCode);
            if (messages.TryGetValue(key, out messageText))
            {
                // Placeholders are 1-based by position in the parameter list, so parameter 0
                // replaces %1. The last one goes first, so %1 does not rewrite the start of %10.
                var messageParameters = message.Parameters.ToList();
                for (var i = messageParameters.Count - 1; i >= 0; i--)
                {
                    var parameter = messageParameters[i];
                    // Path links use LinkValue, other parameters use Value. The invariant culture
                    // keeps numbers the same on every system locale.
                    var parameterText = Convert.ToString((parameter.ParameterType == VeosAccessMessageParameterType.PathLink)
                        ? parameter.LinkValue
                        : parameter.Value, CultureInfo.InvariantCulture);
                    // Replace substitutes every occurrence of the placeholder. Placeholders with
                    // no matching parameter stay in the text unchanged.
                    messageText = messageText.Replace($"%{i + 1}", parameterText);
                }

                return true;
            }

            return false;
        }

        private static string GetMessageFilePath()
        {
            // Candidate locations are tried in order: the assembly folder, its Messages subfolder,
            // the parent folder, then the parent's Messages subfolder. The first existing file
            // wins.
            var location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (string.IsNullOrWhiteSpace(location))
            {
                throw new VeosAccessException("Could not find location of the current assembly.");
            }

            // get file path in same location as the assembly
            var messageFilePath = Path.Combine(location, "torneTec.Common.ProductApis.VeosSimulationAccess-en-us.msgres");

            // in case this library is directoy referenced (e.g. by a unit test project) the message file must be searched next to it, where 'location' points now
            if (!File.Exists(messageFilePath))
            {
                messageFilePath = Path.Combine(location, "Messages", "torneTec.Common.ProductApis.VeosSimulationAccess-en-us.msgres");
            }

            // next attempt: consider unit test suite settings
            if (!File.Exists(messageFilePath))
            {
                messageFilePath = Path.Combine(location, "..", "torneTec.Common.ProductApis.VeosSimulationAccess-en-us.msgres");
            }

            // last attempt: both tests use same folder only; while our unit test suite resides inside this library folder
            if (!File.Exists(messageFilePath))
            {
                messageFilePath = Path.Combine(location, "..", "Messages", "torneTec.Common.ProductApis.VeosSimulationAccess-en-us.msgres");
            }

            if (!File.Exists(messageFilePath))
            {
                throw new VeosAccessException("Could not find the following file: torneTec.Common.ProductApis.VeosSimulationAccess-en-us.msgres.");
            }

            return messageFilePath;
        }

        private void ParseMessageFile(string messagesFilePath)
        {
            var document = new XmlDocument();
            document.Load(messagesFilePath);

            // Only the first MessageModule's numbers are read, so every Message in the file gets
            // the same main and sub module numbers.
            var mainModuleAttribute = document.SelectSingleNode("/MessageResource/MessageModule/@MainModuleNumber");
            var subModuleAttribute = document.SelectSingleNode("/MessageResource/MessageModule/@SubModuleNumber");
            var messageNodes = document.SelectNodes("/MessageResource/Message");

            // A file without these nodes leaves the database empty, and TryGetMessageText then
            // always returns false.
            if (mainModuleAttribute == null || subModuleAttribute == null || messageNodes == null)
            {
                return;
            }

            if (!int.TryParse(mainModuleAttribute.InnerText, out var mainModuleNumber))
            {
                return;
            }

            if (!int.TryParse(subModuleAttribute.InnerText, out var subModuleNumber))
            {
                return;
            }

            foreach (XmlNode messageNode in messageNodes)
            {
                // Messages with no ID, no text or a non-numeric ID are skipped one at a time, and
                // the rest of the file is still read.
                var idAttribute = messageNode.SelectSingleNode("@ID");
                var messageTextNode = messageNode.SelectSingleNode("MessageBlock/MessageText");
                if (idAttribute == null || messageTextNode == null)
                {
                    continue;
                }

                if (!int.TryParse(idAttribute.InnerText, out var id))
                {
                    continue;
                }

                var key = new MessageKey(mainModuleNumber, subModuleNumber, id);
                // If an ID appears twice, the later entry overwrites the earlier one.
                messages[key] = messageTextNode.InnerText;
            }
        }

        /// <summary>
        /// Value key with field-wise equality, so keys built separately from the same three numbers
        /// find the same entry.
        /// </summary>
        private struct MessageKey : IEquatable<MessageKey>
        {
            public MessageKey(int mainModuleNumber, int subModuleNumber, int messageCode)
            {
                this.mainModuleNumber = mainModuleNumber;
                this.subModuleNumber = subModuleNumber;
                this.messageCode = messageCode;
            }

            private readonly int mainModuleNumber;
            private readonly int subModuleNumber;
            private readonly int messageCode;

            public override bool Equals(object obj)
            {
                return (obj is MessageKey key) && Equals(key);
            }

            public override int GetHashCode()
            {
                unchecked
                {
                    // Example: (99, 910, 7) gives ((99*397)^910)*397^7. Unchecked lets the
                    // multiplication wrap around instead of throwing.
                    var hashCode = mainModuleNumber;
                    hashCode = (hashCode * 397) ^ subModuleNumber;
                    hashCode = (hashCode * 397) ^ messageCode;
                    return hashCode;
                }
            }

            public bool Equals(MessageKey other)
            {
                return mainModuleNumber == other.mainModuleNumber &&
                       subModuleNumber == other.subModuleNumber &&
                       messageCode == other.messageCode;
            }

            public override string ToString()
            {
                return $"Main: {mainModuleNumber}, Sub: {subModuleNumber}, Message: {messageCode}";
            }
        }
    }
}
