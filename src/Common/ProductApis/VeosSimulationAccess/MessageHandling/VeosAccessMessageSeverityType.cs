namespace torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling
{
    /// <summary>
    /// Represents the severity of a message.
    /// </summary>
    public enum VeosAccessMessageSeverityType
    {
        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown,

        /// <summary>
        /// Information message.
        /// </summary>
        Info,

        /// <summary>
        /// Warning message.
        /// </summary>
        Warning,

        /// <summary>
        /// Error message.
        /// </summary>
        Error,

        /// <summary>
        /// Trace message.
        /// </summary>
        Trace,

        /// <summary>
        /// Severe error message.
        /// </summary>
        SevereError,

        /// <summary>
        /// System error message.
        /// </summary>
        SystemError,

        /// <summary>
        /// Question message.
        /// </summary>
        Question
    }
}
