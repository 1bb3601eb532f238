namespace torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling
{
    /// <summary>
    /// Represents the type of a message event.
    /// </summary>
    public enum VeosAccessMessageType
    {
        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown,

        /// <summary>
        /// Submit type.
        /// </summary>
        SubmitMessage,

        /// <summary>
        /// Set root context type.
        /// </summary>
        SetRootContext,

        /// <summary>
        /// Set context type.
        /// </summary>
        SetContext,

        /// <summary>
        /// Remove context type.
        /// </summary>
        RemoveContext
    }
}
