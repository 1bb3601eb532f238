namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation
{
    /// <summary>
    /// Represents simulation setting types.
    /// </summary>
    public enum SimulationSettingType
    {
        /// <summary>
        /// Unknown setting type.
        /// </summary>
        Unknown,

        /// <summary>
        /// Determines the actual time of the <see cref="SimulatorStateType.Paused"/> state.
        /// </summary>
        PauseTime,

        /// <summary>
        /// Specifies the length of the VEOS base time steps in microseconds.
        /// </summary>
        StepTime,

        /// <summary>
        /// Specifies the time in microseconds at which the next pause command should take place, if pause/continue cycles are used.
        /// </summary>
        StopTime,

        /// <summary>
        /// Specifies the acceleration factor of the simulation, that is, how fast the simulation is done compared to real time.
        /// </summary>
        RealTimeAccelerationFactor,

        /// <summary>
        /// Indicates if VEOS should log the traffic of the communication busses to which vEDS Buses are assigned.
        /// </summary>
        IsBusLoggingEnabled,

        /// <summary>
        /// Indicates if the simulation log should be enabled.
        /// </summary>
        IsSimulationLoggingEnabled,

        /// <summary>
        /// Indicates that the folder containing the raw logs from XCP masters and slaves should be deleted before new logs are generated.
        /// </summary>
        IsXcpLoggingEnabled
    }
}
