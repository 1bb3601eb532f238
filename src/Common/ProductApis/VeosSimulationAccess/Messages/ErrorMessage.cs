// <summary>
// Represents a VEOS Error message that could be displayed for example in VEOS LogView.
// </summary>

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Messages
{
    using Internal.Helpers;
    using Internal.MessageHandling;
    using MessageHandling;

    /// <summary>
    /// Represents a VEOS error message that could be displayed for example in VEOS LogView.
    /// </summary>
    internal sealed class ErrorMessage : VeosAccessMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErrorMessage"/> class.
        /// </summary>
        /// <param name="moduleName">The module name.</param>
        /// <param name="messageText">The message text.</param>
        /// <param name="type">The message dialog format type.</param>
        private ErrorMessage(string moduleName, string messageText, VeosAccessMessageDialogFormatType type)
        {
            // Error uses code 3 under the same module numbers as the other severities. Keep the
            // codes distinct across severities.
            Severity = VeosAccessMessageSeverityType.Error;
            ModuleName = moduleName;
            MainModuleNumber = Constants.MainModuleNumber;
            SubModuleNumber = Constants.SubModuleNumber;
            MessageCode = 3;
            DialogFormat = type;
            // The text is added as a parameter rather than as a fixed message, so the receiver
            // formats it through the shared module and code.
            AddParameter(messageText);
        }

        /// <summary>
        /// Creates a new <see cref="VeosAccessMessage" /> instance, which is to be displayed with <see cref="VeosAccessMessageDialogFormatType.LogView" />.
        /// </summary>
        /// <param name="moduleName">Name of the module.</param>
        /// <param name="messageText">Message Text.</param>
        /// <returns>Created <see cref="VeosAccessMessage" /> instance.</returns>
        public static VeosAccessMessage CreateForLogView(string moduleName, string messageText)
        {
            // The constructor is private, so these factories are the only way to create the type,
            // and they fix the dialog format.
            return new ErrorMessage(moduleName, messageText, VeosAccessMessageDialogFormatType.LogView);
        }

        /// <summary>
        /// Creates a new <see cref="VeosAccessMessage" /> instance, which is to be displayed with <see cref="VeosAccessMessageDialogFormatType.LogFile" />.
        /// </summary>
        /// <param name="moduleName">Name of the module.</param>
        /// <param name="messageText">Message Text.</param>
        /// <returns>Created <see cref="VeosAccessMessage" /> instance.</returns>
        public static VeosAccessMessage CreateForLogFile(string moduleName, string messageText)
        {
            return new ErrorMessage(moduleName, messageText, VeosAccessMessageDialogFormatType.LogFile);
        }
    }
}
