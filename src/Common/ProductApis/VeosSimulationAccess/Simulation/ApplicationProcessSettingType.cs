namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation
{
    /// <summary>
    /// Represents application process setting types.
    /// </summary>
    public enum ApplicationProcessSettingType
    {
        /// <summary>
        /// Unknown setting type.
        /// </summary>
        Unknown,

        /// <summary>
        /// Indicates the limit of the number of microseconds of simulation time that an application process can drift ahead of VEOS.
        /// </summary>
        Drift,

        /// <summary>
        /// Indicates an offset from its post-initialization time that an application process should jump to when the simulation is being continued
        /// (or started, if the simulation wasn't running at the time) from the <see cref="SimulatorStateType.Stopped"/> state.
        /// </summary>
        Offset,

        /// <summary>
        /// Indicates a custom list of stop commands.
        /// </summary>
        CustomStopCommands
    }
}
