namespace torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling
{
    /// <summary>
    /// Represents the message dialog format.
    /// </summary>
    public enum VeosAccessMessageDialogFormatType
    {
        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown,

        /// <summary>
        /// View in desktop text editor.
        /// </summary>
        LogFile,

        /// <summary>
        /// View in new tab or as rich tool tip.
        /// </summary>
        LogView,

        /// <summary>
        /// Nothing to do.
        /// </summary>
        Close,

        /// <summary>
        /// Message dialog with ok button.
        /// </summary>
        Ok,

        /// <summary>
        /// Message dialog with ok and cancel buttons.
        /// </summary>
        OkCancel,

        /// <summary>
        /// Message dialog with retry and cancel buttons.
        /// </summary>
        RetryCancel,

        /// <summary>
        /// Message dialog with retry, ignore and abort buttons.
        /// </summary>
        RetryIgnoreAbort,

        /// <summary>
        /// Message dialog with yes and no buttons.
        /// </summary>
        YesNo,

        /// <summary>
        /// Message dialog with yes, no and cancel buttons.
        /// </summary>
        YesNoCancel,
    }
}
