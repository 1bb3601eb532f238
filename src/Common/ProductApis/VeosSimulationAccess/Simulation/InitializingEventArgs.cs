// <summary>
// Event argument class for <see cref="SimulatorStateType.Initializing" />.
// </summary>

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation
{
    using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

    /// <summary>
    /// Event message, which contains the OSA file, if the virtual platform is currently initializing.
    /// </summary>
    public sealed class InitializingEventArgs : SimulatorStateEventArgs
    {
        /// <summary>
        /// The event args as String representation
        /// </summary>
        private readonly string stringRep;

        /// <summary>
        /// Initializes a new instance of the <see cref="InitializingEventArgs"/> class.
        /// </summary>
        /// <param name="osaFileName">Name of the application file.</param>
        public InitializingEventArgs(string? osaFileName = null)
            : base()
        {
            // Test constructor. The base state defaults apply and the text is fixed.
            this.OsaFileName = osaFileName;

            this.stringRep = "TestMock";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InitializingEventArgs"/> class.
        /// </summary>
        /// <param name="simulatorState">State of the simulator.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="simulationTimeNanoSeconds">The simulation time nano seconds.</param>
        /// <param name="osaFileName">Name of the application file.</param>
        internal InitializingEventArgs(SimulatorStateType simulatorState, string eventName, long simulationTimeNanoSeconds, string osaFileName)
            : base(simulatorState, eventName, simulationTimeNanoSeconds)
        {
            // The internal path takes a non-nullable name, but the property stays nullable because
            // the test constructor allows null.
            this.OsaFileName = osaFileName;

            // The base class builds its own text, and this field replaces it through the ToString
            // override, so the simulation time does not appear here.
            this.stringRep = eventName + "(OsaFileName: " + osaFileName + ")";
        }

        /// <summary>
        /// Gets the name of the OSA file.
        /// </summary>
        /// <value>The name of the application file.</value>
        public string? OsaFileName { get; }

        /// <summary>
        /// Convert to string.
        /// </summary>
        /// <returns>String representation.</returns>
        public override string ToString()
        {
            return this.stringRep;
        }
    }
}
