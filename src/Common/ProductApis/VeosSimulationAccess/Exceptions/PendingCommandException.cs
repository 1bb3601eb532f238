using System;
using System.Runtime.Serialization;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions
{
    /// <summary>
    /// Represents an exception that indicates that there is a pending command.
    /// </summary>
    [Serializable]
    public class PendingCommandException : VeosAccessException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PendingCommandException"/> class.
        /// </summary>
        public PendingCommandException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PendingCommandException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">
        /// The message that descibes the error.
        /// </param>
        public PendingCommandException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PendingCommandException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        /// The error message that explains the reason for the exception.
        /// </param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception, or <c>null</c> if no inner exception is specified.
        /// </param>
        public PendingCommandException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PendingCommandException"/> class with serialized data.
        /// </summary>
        /// <param name="info">
        /// The object that holds the serialized object data.
        /// </param>
        /// <param name="context">
        /// The contextual information about the source or destination.
        /// </param>
        protected PendingCommandException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
