using System;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling
{
    /// <summary>
    /// Message event argument container class used by <see cref="IVeosAccess.Message"/> events.
    /// Holds information of a message send from Veos subsystem.
    /// </summary>
    public sealed class VeosAccessMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VeosAccessMessageEventArgs"/> class.
        /// </summary>
        /// <param name="message">The message send.</param>
        /// <param name="messageType">The message type.</param>
        /// <param name="veosAccess">The VeosAccess object that send the message.</param>
        public VeosAccessMessageEventArgs(IVeosAccessMessage message = null, VeosAccessMessageType messageType = VeosAccessMessageType.Unknown, IVeosAccess veosAccess = null)
        {
            // Every argument is optional. Sender is null for messages that come from the service
            // rather than from an IVeosAccess instance.
            Message = message;
            MessageType = messageType;
            Sender = veosAccess;
        }

        /// <summary>
        /// The message send.
        /// </summary>
        public IVeosAccessMessage Message { get; }

        /// <summary>
        /// Gets the message type.
        /// </summary>
        /// <value>
        /// The type of the message.
        /// </value>
        public VeosAccessMessageType MessageType { get; }

        /// <summary>
        /// Gets the <see cref="IVeosAccess"/> object that send this message.
        /// </summary>
        public IVeosAccess Sender { get; }
    }
}
