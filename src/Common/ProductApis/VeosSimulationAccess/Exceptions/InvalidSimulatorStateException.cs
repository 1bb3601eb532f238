using System;
using System.Runtime.Serialization;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions
{
    /// <summary>
    /// Represents an exception that indicates an invalid simulator state for a command.
    /// </summary>
    [Serializable]
    public class InvalidSimulatorStateException : VeosAccessException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidSimulatorStateException"/> class.
        /// </summary>
        public InvalidSimulatorStateException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidSimulatorStateException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">
        /// The message that describes the error.
        /// </param>
        public InvalidSimulatorStateException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidSimulatorStateException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        /// The error message that explains the reason for the exception.
        /// </param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception, or <c>null</c> if no inner exception is specified.
        /// </param>
        public InvalidSimulatorStateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidSimulatorStateException"/> class with serialized data.
        /// </summary>
        /// <param name="info">
        /// The object that holds the serialized object data.
        /// </param>
        /// <param name="context">
        /// The contextual information about the source or destination.
        /// </param>
        protected InvalidSimulatorStateException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
