using System;
using System.Diagnostics.CodeAnalysis;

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
    /// <param name="message">The message.</param>
    public VeosAccessException(string message)
        : base(message)
    {
    }
}
