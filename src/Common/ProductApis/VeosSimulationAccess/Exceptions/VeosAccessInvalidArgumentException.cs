namespace torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;

/// <summary>
/// Represents errors that occur during an interaction with a <see cref="IVeosAccess"/> object because of invalid
/// arguments.
/// </summary>
public class VeosAccessInvalidArgumentException: VeosAccessException
{
    /// <summary>
    /// Initializes a new instance of the <see cref="VeosAccessInvalidArgumentException"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public VeosAccessInvalidArgumentException(string message)
        : base(message)
    {
    }
}
