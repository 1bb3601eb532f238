namespace torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling
{
    /// <summary>
    /// Represents a printf-style format argument of a <see cref="IVeosAccessMessage"/>.
    /// </summary>
    public interface IVeosAccessMessageParameter
    {
        /// <summary>
        /// Gets the linkable value.
        /// </summary>
        /// <value>
        /// The linkable value.
        /// </value>
        object LinkValue { get; }

        /// <summary>
        /// Gets the printf-style format argument type.
        /// </summary>
        /// <value>
        /// The printf-style format argument type, see <see cref="VeosAccessMessageParameterType"/>.
        /// </value>
        VeosAccessMessageParameterType ParameterType { get; }

        /// <summary>
        /// Gets the main and plain value.
        /// </summary>
        /// <value>
        /// The main and plain value.
        /// </value>
        object Value { get; }
    }
}
