using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;

/// <summary>
/// Represents errors that occur during an interaction with a <see cref="IVeosAccess"/> object.
/// </summary>
[SuppressMessage(
    "Microsoft.Design", "CA1032:Implement standard exception constructors", Justification = "Not needed.")]
public class VeosAccessException: Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VeosAccessException"/> class.
    /// </summary>
    public VeosAccessException()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="VeosAccessException"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public VeosAccessException(string message)
        : base(message)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="VeosAccessException"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    /// <param name="innerException">The exception that is the cause of this exception.</param>
    public VeosAccessException(string message, Exception innerException)
        : base(message, innerException)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="VeosAccessException"/> class with serialized data.
    /// </summary>
    /// <param name="info">The object that holds the serialized object data.</param>
    /// <param name="context">The contextual information about the source or destination.</param>
    protected VeosAccessException(SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
    }
}
