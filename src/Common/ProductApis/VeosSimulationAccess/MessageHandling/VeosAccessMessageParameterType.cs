namespace torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling
{
    /// <summary>
    /// Represents the type of a printf-style format argument.
    /// </summary>
    public enum VeosAccessMessageParameterType
    {
        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown,

        /// <summary>
        /// Normal type.
        /// </summary>
        Normal,

        /// <summary>
        /// Path link type.
        /// </summary>
        PathLink,
    }
}
