using System.Collections.Generic;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling
{
    /// <summary>
    /// Represents a message from VEOS.
    /// </summary>
    public interface IVeosAccessMessage
    {
        /// <summary>
        /// Gets the message dialog format.
        /// </summary>
        /// <value>
        /// The message dialog format, see <see cref="VeosAccessMessageDialogFormatType"/>.
        /// </value>
        VeosAccessMessageDialogFormatType DialogFormat { get; }

        /// <summary>
        /// Gets the number of the main module.
        /// </summary>
        /// <value>
        /// The number of the main module.
        /// </value>
        int MainModuleNumber { get; }

        /// <summary>
        /// Gets the full message code.
        /// </summary>
        /// <remarks>
        /// The full message code contains the information about the module number, module name, message severity, sub module number and message number.
        /// </remarks>
        /// <value>
        /// The full message code.
        /// </value>
        int MessageCode { get; }

        /// <summary>
        /// Gets the name of the module that originated the message.
        /// </summary>
        /// <value>
        /// The name of the module that originated the message.
        /// </value>
        string ModuleName { get; }

        /// <summary>
        /// Gets the message parameters.
        /// </summary>
        /// <value>
        /// The message printf-style format parameters.
        /// </value>
        IReadOnlyList<IVeosAccessMessageParameter> Parameters { get; }

        /// <summary>
        /// Gets the message severity, that is, the message class.
        /// </summary>
        /// <value>
        /// The message severity, see <see cref="VeosAccessMessageSeverityType"/>.
        /// </value>
        VeosAccessMessageSeverityType Severity { get; }

        /// <summary>
        /// Gets the number of the sub module.
        /// </summary>
        /// <value>
        /// The number of the sub module.
        /// </value>
        int SubModuleNumber { get; }
    }
}
