namespace torneTec.Common.ProductApis.VeosSimulationAccess.AccessRestriction
{
    /// <summary>
    /// Represents the access level of VEOS access.
    /// </summary>
    public enum AccessLevelType
    {
        /// <summary>
        /// Unknown access level.
        /// </summary>
        Unknown,

        /// <summary>
        /// Basic access level.
        /// </summary>
        Basic,

        /// <summary>
        /// Shared access level.
        /// </summary>
        Shared,

        /// <summary>
        /// Exclusive access level.
        /// </summary>
        Exclusive
    }
}
