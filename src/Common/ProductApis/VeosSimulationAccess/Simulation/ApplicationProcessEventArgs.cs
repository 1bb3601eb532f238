// <summary>
// Event argument class for events related to an <see cref="IApplicationProcess" />
// To start an <see cref="IApplicationProcess" /> see <see cref="IApplicationProcesss.StartAsync" />.
// </summary>

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    using Internal.Helpers;

    using VeosKernel = torneTec.Veos.Contracts.VeosKernel;

    /// <summary>
    /// Response message, which informs about starting/stopping an <see cref="IApplicationProcess" /> inside a virtual ECU.
    /// To start an <see cref="IApplicationProcess" /> see <see cref="IApplicationProcesss.StartAsync" />.
    /// </summary>
    /// <seealso cref="EventArgs" />
    public sealed class ApplicationProcessEventArgs : EventArgs
    {
        /// <summary>
        /// The event args as String representation
        /// </summary>
        private readonly string stringRep;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationProcessEventArgs"/> class.
        /// </summary>
        /// <param name="applicationProcess">The application process.</param>
        /// <param name="setting">The application process setting.</param>
        /// <param name="drift">The drift.</param>
        /// <param name="offset">The offset [s].</param>
        /// <param name="customStopCommands">The custom stop commands.</param>
        public ApplicationProcessEventArgs(IApplicationProcess? applicationProcess = null, ApplicationProcessSettingType setting = default, double drift = default, double offset = default, IReadOnlyList<string>? customStopCommands = null)
        {
            // Public constructor for test doubles. It sets only the given values, and no setting
            // is inferred from them.
            this.ApplicationProcess = applicationProcess;
            this.ApplicationProcessSetting = setting;
            this.Drift = drift;
            this.Offset = offset;
            this.CustomStopCommands = customStopCommands;

            // A fixed text marks these instances as test objects. Code must not parse ToString
            // output of test-built arguments.
            this.stringRep = "TestMock";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationProcessEventArgs" /> class.
        /// </summary>
        /// <param name="applicationProcess">The application process.</param>
        /// <param name="applicationId">The application identifier.</param>
        /// <param name="setting">The application process setting.</param>
        /// <param name="eventName">Name of the event.</param>
        internal ApplicationProcessEventArgs(IApplicationProcess? applicationProcess, uint applicationId, VeosKernel.ApplicationProcessSetting setting, string eventName)
        {
            this.ApplicationProcess = applicationProcess;

            // Falls back to the numeric id when no process object is resolved, so the text always
            // names the target.
            var appProcessDesc = applicationProcess?.ToString() ?? $"ApplicationId: {applicationId}";

            // Only the one field set in the oneof is copied. The properties of the other cases
            // keep their defaults, so readers should check ApplicationProcessSetting first.
            switch (setting.SettingCase)
            {
                case VeosKernel.ApplicationProcessSetting.SettingOneofCase.Drift:
                    this.Drift = setting.Drift;
                    this.ApplicationProcessSetting = ApplicationProcessSettingType.Drift;
                    // Invariant formatting keeps the decimal separator fixed regardless of
                    // culture, which matters for logs compared across machines.
                    this.stringRep = FormattableString.Invariant(
                        $"{eventName}({appProcessDesc}, Drift: {this.Drift})");
                    break;
                case VeosKernel.ApplicationProcessSetting.SettingOneofCase.OffsetInNanoseconds:
                    // The wire value is in nanoseconds, but Offset is exposed in seconds. The
                    // string keeps the formatted nanosecond-based time.
                    this.Offset = Converter.ConvertToSeconds(setting.OffsetInNanoseconds);
                    this.ApplicationProcessSetting = ApplicationProcessSettingType.Offset;
                    this.stringRep = eventName + "(" + appProcessDesc + ", Offset: " + Converter.ConvertTimeInNsToString(setting.OffsetInNanoseconds) + ")";
                    break;
                case VeosKernel.ApplicationProcessSetting.SettingOneofCase.CustomStopCommands:
                    // The property refers to the message's items list rather than to a copy taken
                    // here.
                    this.CustomStopCommands = setting.CustomStopCommands.Items;
                    this.ApplicationProcessSetting = ApplicationProcessSettingType.CustomStopCommands;
                    this.stringRep = eventName + "(" + appProcessDesc + ", CustomStopCommands: " + Converter.ConvertToString(setting.CustomStopCommands) + ")";
                    break;
                // An unset or newer oneof case ends up as Unknown, and the text omits the process
                // description.
                default:
                    this.ApplicationProcessSetting = ApplicationProcessSettingType.Unknown;
                    this.stringRep = eventName + "(<Unknown>)";
                    break;
            }
        }

        /// <summary>
        /// Gets the application process.
        /// </summary>
        /// <value>
        /// The application process.
        /// </value>
        public IApplicationProcess? ApplicationProcess { get; }

        /// <summary>
        /// Gets the type of the application process setting.
        /// </summary>
        /// <value>
        /// The type of the application process setting.
        /// </value>
        public ApplicationProcessSettingType ApplicationProcessSetting { get; }

        /// <summary>
        /// Gets the drift.
        /// </summary>
        /// <value>
        /// The drift.
        /// </value>
        public double Drift { get; }

        /// <summary>
        /// Gets the offset.
        /// </summary>
        /// <value>
        /// The offset .
        /// </value>
        public double Offset { get; }

        /// <summary>
        /// Gets the custom stop commands.
        /// </summary>
        /// <value>
        /// The custom stop commands.
        /// </value>
        public IReadOnlyList<string>? CustomStopCommands { get; }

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
