using System;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal
{
    /// <summary>
    /// Definition of settings for VEOS access factory.
    /// </summary>
    internal sealed class VeosAccessFactorySettings : IVeosAccessFactorySettings
    {
        /// <summary>
        /// Gets or sets the time limit to complete VEOS fast commands. Use <c>null</c> for default value.
        /// </summary>
        public TimeSpan? TimeoutForFastCommands { get; set; }

        /// <summary>
        /// Gets or sets the time limit to complete VEOS slow commands. Use <c>null</c> for default value.
        /// </summary>
        public TimeSpan? TimeoutForSlowCommands { get; set; }

        /// <summary>
        /// Gets or sets a value to enable additional states and event transmission; <c>null</c> to use default.
        /// </summary>
        public bool? AdditionalStatesAndEvents { get; set; }
    }
}
