// <summary>
// Event argument class for <see cref="SimulatorStateType.ExecutableApplicationLoaded" />.
// </summary>

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation
{
    using Internal.Helpers;

    using System;

    /// <summary>
    /// Event message, which contains information, when an executable application was loaded..
    /// </summary>
    public sealed class ExecutableApplicationInitializedEventArgs : SimulatorStateEventArgs
    {
        /// <summary>
        /// The event args as String representation
        /// </summary>
        private readonly string stringRep;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExecutableApplicationInitializedEventArgs" /> class.
        /// </summary>
        /// <param name="executableApplication">The initialized executable application.</param>
        public ExecutableApplicationInitializedEventArgs(IExecutableApplication? executableApplication = null)
            : base()
        {
            // Test constructor. The base state defaults apply and the text is fixed.
            this.ExecutableApplication = executableApplication;

            this.stringRep = "TestMock";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExecutableApplicationInitializedEventArgs" /> class.
        /// </summary>
        /// <param name="simulatorState">Current state of the simulator.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="simulationTimeNanoSeconds">The simulation time nano seconds.</param>
        /// <param name="executableApplication">The initialized executable application.</param>
        internal ExecutableApplicationInitializedEventArgs(SimulatorStateType simulatorState, string eventName, long simulationTimeNanoSeconds, IExecutableApplication? executableApplication)
            : base(simulatorState, eventName, simulationTimeNanoSeconds)
        {
            this.ExecutableApplication = executableApplication;

            // A missing application prints as "<None>", so the text never contains an empty pair
            // of parentheses.
            this.stringRep = eventName + "(" + (executableApplication?.ToString() ?? "<None>") + ")";
        }

        /// <summary>
        /// Gets the initialized executable application.
        /// </summary>
        /// <value>
        /// The initialized executable application.
        /// </value>
        public IExecutableApplication? ExecutableApplication { get; }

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
