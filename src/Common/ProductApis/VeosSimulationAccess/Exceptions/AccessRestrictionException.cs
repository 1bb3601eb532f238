using System;
using System.Runtime.Serialization;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions
{
    /// <summary>
    /// The exception that is thrown when a certain VEOS methods were called without having the required
    /// access level.
    /// </summary>
    [Serializable]
    public class AccessRestrictionException : VeosAccessException
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="AccessRestrictionException" /> class.
        /// </summary>
        public AccessRestrictionException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessRestrictionException" />
        /// class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public AccessRestrictionException(string message) : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessRestrictionException" />
        /// class with a specified error message and a reference to the inner exception that is the cause of
        /// this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">
        /// The exception that is the cause of the current exception, or a null reference (
        /// <code>Nothing</code> in Visual Basic) if no inner exception is specified.
        /// </param>
        public AccessRestrictionException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessRestrictionException" />
        /// class with serialized data.
        /// </summary>
        /// <param name="info">
        /// The <see cref="SerializationInfo"/>
        /// that holds the serialized object data about the exception being thrown.
        /// </param>
        /// <param name="context">
        /// The <see cref="StreamingContext"/>
        /// that contains contextual information about the source or destination.
        /// </param>
        protected AccessRestrictionException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
