namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation
{
    /// <summary>
    /// Represents simulator states.
    /// </summary>
    /// <remarks>
    /// Commands are depicted as edges in the state transition diagram. The naming legend is as follows:
    /// 
    /// <list type="bullet">
    /// <item>
    /// Command issued in the provoking state in past tense.
    /// </item>
    /// <item>
    /// Command issued in the provoking state while command completed in the new state in short present tense.
    /// </item>
    /// <item>
    /// Operation transforming the provoking state to the new state in present continuous tense.
    /// </item>
    /// <item>
    /// Command issued in the new state in short present tense.
    /// </item>
    /// </list>
    /// </remarks>
    public enum SimulatorStateType
    {
        /// <summary>
        /// Unknown state. 
        /// </summary>
        Unknown,

        /// <summary>
        /// All configuration memory is cleared except for the simulation period. The state is equivalent to after starting building/starting VEOS, before issuing a <c>Looad</c> command.
        /// </summary>
        Unloaded,

        /// <summary>
        /// All V-ECUs and controllers are loaded but not initialized, and all dynamically distributed models are loaded to their target processors. The state is equivalent to after building/starting VEOS, plus issuing a <c>Load</c> command.
        /// </summary>
        Initialized,

        /// <summary>
        /// V-ECUs and controllers are initialized, environment models are running, and VEOS is waiting for commands. The state is equivalent to after building/starting VEOS, plus issuing a <c>Load</c> command plus issuing an <c>Initialize</c> command.
        /// </summary>
        Stopped,

        /// <summary>
        /// VEOS simulation time is running. The state is equivalent to after building/starting VEOS plus issuing a <c>Load</c> command plus issuing an <c>Initialize</c> command plus issuing a <c>Start</c> or <c>Continue</c> command.
        /// </summary>
        Running,

        /// <summary>
        /// VEOS is processing and is awaiting commands. All application processes are stopped at snapshot fit points: a clock tick (V-ECUs), release point (controllers) and time point (environment models which register for time points). The state is equivalent to after building/starting VEOS plus issuing a <c>Load</c> command plus issuing an <c>Initialize</c> command plus issuing a <c>Start</c> or <c>Continue</c> command plus issuing a <c>Pause</c> command.
        /// </summary>
        Paused,

        /// <summary>
        /// VEOS was terminated due to an error. The state is equivalent to after starting VEOS and if any error occurs at any stage of the simulation.
        /// </summary>
        Terminated,

        /// <summary>
        /// All vECUs and controllers are asked to be unloaded. The state is equivalent to after building/starting VEOS plus issuing a <c>Load command</c> plus issuing an <c>Unload</c> command.
        /// </summary>
        Unloading,

        /// <summary>
        /// VEOS initializes all required components other than vECUs and controllers. The state is equivalent to after building/starting VEOS plus issuig an <c>Unload</c> command plus issuing a <c>Load</c> command.
        /// </summary>
        Initializing,

        /// <summary>
        /// vECUs and controllers are loaded but not initialized. The state is equivalent to after building/starting VEOS plus issuing an <c>Unload command</c> plus issuing a <c>Load</c> command.
        /// </summary>
        Loading,

        /// <summary>
        /// vECUs and controllers are deinitialized. The state is equivalent to after building/starting VEOS plus issuing a <c>Load</c> command plus issuing an <c>Initialize</c> command plus issuing a <c>Stop</c> command.
        /// </summary>
        Stopping,

        /// <summary>
        /// vECUs and controllers are initialized. The state is equivalent to after building/starting VEOS plus issuing a <c>Load</c> command plus issuing a <c>Start</c> command.
        /// </summary>
        Starting,

        /// <summary>
        /// VEOS continues its simulation time from the snapshot fit point where it was paused or from a stop time. The state is equivalent to after building/starting VEOS plus issuing a <c>Load</c> command plus issuing an <c>Initialize</c> command plus issuing <c>Start</c> command plus issuing a <c>Pause</c> command plus issuing a <c>Continue</c> command.
        /// </summary>
        Continuing,

        /// <summary>
        /// VEOS finishes the current simulation cycle and stops at the next snapshot fit point. The state is equivalent to after building/starting VEOS plus issuing a <c>Load</c> command plus issuing an <c>Initialize</c> command plus issuing a <c>Start/Continue</c> command plus issuing a <c>Pause</c> command.
        /// </summary>
        Pausing,

        /// <summary>
        /// VEOS is unloaded and terminates itself. The state is equivalent to when the VEOS application is closed. This happens when the simulator is closed or in the case a fatal error occurs.
        /// </summary>
        Terminating
    }
}
