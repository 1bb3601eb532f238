namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation
{
    /// <summary>
    /// Represents application process types.
    /// </summary>
    public enum ApplicationProcessType
    {
        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown,

        /// <summary>
        /// V-ECU type.
        /// </summary>
        VEcu,

        /// <summary>
        /// Controller type.
        /// </summary>
        Controller,

        /// <summary>
        /// Environment type.
        /// </summary>
        Environment,

        /// <summary>
        /// Adaptive V-ECU type.
        /// </summary>
        AdaptiveVEcu,
    }
}
