using System;

namespace torneTec.Common.ProductApis.VeosSimulationAccess
{
    /// <summary>
    /// Represents a collection of settings, which can be applied to the creation of a VEOS access service.
    /// </summary>
    /// <example>
    /// The example below shows the definition of an access service factory configuration using Xml.
    ///
    /// <code language="xml">
    /// <![CDATA[<?xml version='1.0' encoding='utf-8' ?>
    ///
    /// <veosAccessFactory
    ///    type="DefaultVeosAccessFactory, torneTec.Common.ProductApis.VeosSimulationAccess" >
    ///
    ///   <timeoutForFastCommands value="00:00:10"/>
    ///   <timeoutForSlowCommands value="00:10:00"/>
    ///   <additionalStatesAndEvents value="true"/>
    ///   (...)
    ///
    ///   <veosAccessRegistry
    ///      type="DefaultVeosAccessRegistry, torneTec.Common.ProductApis.VeosSimulationAccess" />
    ///
    /// </veosAccessFactory>
    /// ]]>
    /// </code>
    ///
    /// The example below shows how to instantiate an access service using a configuration:
    ///
    /// <code language="cs">
    /// <![CDATA[
    /// using System.IO;
    /// using torneTec.Common.ProductApis.VeosSimulationAccess;
    ///
    /// (...)
    ///
    /// public void InstantiateXml(FileInfo configurationXml)
    /// {
    ///    IVeosAccessFactory factory = VeosAccess.CreateFactory(configurationXml);
    ///    IVeosAccessService service = factory.Create();
    ///    (...)
    /// }
    /// ]]>
    /// </code>
    /// </example>
    public interface IVeosAccessFactorySettings
    {
        /// <summary>
        /// Gets or sets the value of the time-out for fast commands.
        /// </summary>
        /// <value>
        /// See <see cref="VeosAccess.DefaultTimeoutForFastCommands"/> for the default.
        /// </value>
        TimeSpan? TimeoutForFastCommands { get; set; }

        /// <summary>
        /// Gets or sets the value of the time-out for slow commands.
        /// </summary>
        /// <value>
        /// See <see cref="VeosAccess.DefaultTimeoutForSlowCommands"/> for the default.
        /// </value>
        TimeSpan? TimeoutForSlowCommands { get;set; }

        /// <summary>
        /// Gets or sets a value that indicates whether to add additional states and events to the simulator state machine.
        /// </summary>
        /// <remarks>
        /// The additional states and events are sub-steps of initialization, sub-steps of loading simulation data, and load/unload to initialize/unload.
        /// </remarks>
        /// <value>
        /// <c>true</c> if additional states and events are added to the simulator state machine; <c>false</c> otherwise. See <see cref="VeosAccess.DefaultAdditionalStatesAndEvents"/> for the default.
        /// </value>
        bool? AdditionalStatesAndEvents { get; set; }
    }
}
