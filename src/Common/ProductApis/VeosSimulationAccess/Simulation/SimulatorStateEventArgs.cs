// <summary>
// Event argument class for the event: <see cref="Simulator.SimulationStateChanged" /> or <see cref="SimulatorStateType.Unknown" />.
// </summary>

using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation
{
    using System;

    /// <summary>
    /// Response message, which inform about changes of the <see cref="SimulatorStateType" /> of the VEOS simulator.
    /// </summary>
    /// <seealso cref="EventArgs" />
    public class SimulatorStateEventArgs : EventArgs
    {
        /// <summary>
        /// The event args as String representation
        /// </summary>
        private readonly string stringRep;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulatorStateEventArgs"/> class.
        /// </summary>
        /// <param name="simulationTime">The simulation time [s].</param>
        /// <param name="state">The state.</param>
        /// <param name="elapsedRealTimeSinceSimulationStart">The elapsed real time since simulation start.</param>
        public SimulatorStateEventArgs(double simulationTime = default, SimulatorStateType state = default, TimeSpan? elapsedRealTimeSinceSimulationStart = default)
        {
            // Test constructor. No conversion is applied, so simulationTime is taken as seconds
            // directly.
            this.SimulationTime = simulationTime;
            this.State = state;
            this.ElapsedRealTimeSinceSimulationStart = elapsedRealTimeSinceSimulationStart;

            // A fixed text marks test-built instances. Derived classes keep their own separate
            // text field.
            this.stringRep = "TestMock";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulatorStateEventArgs" /> class.
        /// </summary>
        /// <param name="simulatorState">Current state of the simulator.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="simulationTimeNanoSeconds">The simulation time nano seconds.</param>
        internal SimulatorStateEventArgs(SimulatorStateType simulatorState, string eventName, long simulationTimeNanoSeconds)
        {
            // ElapsedRealTimeSinceSimulationStart stays null on this path.
            this.State = simulatorState;
            // The input is in nanoseconds and is stored in seconds. The string is formatted from
            // the original nanosecond value so no precision is lost in the text.
            this.SimulationTime = Converter.ConvertToSeconds(simulationTimeNanoSeconds);

            this.stringRep = eventName + "(SimulationTime: " + Converter.ConvertTimeInNsToString(simulationTimeNanoSeconds) + ")";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulatorStateEventArgs" /> class.
        /// </summary>
        /// <param name="simulatorState">Current state of the simulator.</param>
        /// <param name="eventName">Name of the event.</param>
        /// <param name="simulationTimeNanoSeconds">The simulation time nano seconds.</param>
        /// <param name="elapsedRealTimeSinceSimulationStart">The elapsed real time since simulation start.</param>
        internal SimulatorStateEventArgs(SimulatorStateType simulatorState, string eventName, long simulationTimeNanoSeconds, TimeSpan? elapsedRealTimeSinceSimulationStart)
        {
            this.State = simulatorState;
            this.SimulationTime = Converter.ConvertToSeconds(simulationTimeNanoSeconds);
            this.stringRep = eventName + "(SimulationTime: " + Converter.ConvertTimeInNsToString(simulationTimeNanoSeconds) + ")";
            // The elapsed real time is not part of the string, so two events that differ only in
            // it print identically.
            this.ElapsedRealTimeSinceSimulationStart = elapsedRealTimeSinceSimulationStart;
        }

        /// <summary>
        /// Gets the simulation time (s).
        /// </summary>
        /// <value>
        /// The simulation time [s].
        /// </value>
        public double SimulationTime { get; }

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        public SimulatorStateType State { get; }

        /// <summary>
        /// Gets the elapsed real time since simulation start.
        /// </summary>
        /// <value>
        /// The elapsed real time since simulation start.
        /// </value>
        public TimeSpan? ElapsedRealTimeSinceSimulationStart { get; }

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
