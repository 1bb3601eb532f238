using torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.MessageHandling
{
    /// <inheritdoc/>
    internal sealed class VeosAccessMessageParameter : IVeosAccessMessageParameter
    {
        /// <inheritdoc/>
        public object LinkValue { get; set; }

        /// <inheritdoc/>
        public VeosAccessMessageParameterType ParameterType { get; set; }

        /// <inheritdoc/>
        public object Value { get; set; }
    }
}
