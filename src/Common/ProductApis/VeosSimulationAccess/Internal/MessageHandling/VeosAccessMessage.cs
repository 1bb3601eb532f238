/*
 * Holds the fields and the ordered parameter list of a message; derived message classes fill them
 * once in their constructors through the protected setters and the two Add methods.
 */
using System.Collections.Generic;
using torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.MessageHandling
{
    /// <inheritdoc/>
    internal class VeosAccessMessage : IVeosAccessMessage
    {
        /// <summary>
        /// Order matters: text lookup replaces %1 with the first entry, %2 with the second, and so
        /// on.
        /// </summary>
        private readonly List<IVeosAccessMessageParameter> parameters = new List<IVeosAccessMessageParameter>();

        /// <inheritdoc/>
        public IReadOnlyList<IVeosAccessMessageParameter> Parameters => parameters;

        /// <inheritdoc/>
        public VeosAccessMessageDialogFormatType DialogFormat { get; protected set; }

        /// <inheritdoc/>
        public int MainModuleNumber { get; protected set; }

        /// <inheritdoc/>
        public int MessageCode { get; protected set; }

        /// <inheritdoc/>
        public string ModuleName { get; protected set; }

        /// <inheritdoc/>
        public VeosAccessMessageSeverityType Severity { get; protected set; }

        /// <inheritdoc/>
        public int SubModuleNumber { get; protected set; }

        /// <summary>
        /// Adds a parameter to the parameter list.
        /// </summary>
        /// <param name="value">The value of the parameter.</param>
        protected void AddParameter(object value)
        {
            // Null values are not added, so later parameters move up one place; for example, a
            // null third value makes the fourth fill %3.
            if (value == null)
            {
                return;
            }

            var parameter = new VeosAccessMessageParameter
            {
                Value = value,
                ParameterType = VeosAccessMessageParameterType.Normal,
                LinkValue = null
            };

            parameters.Add(parameter);
        }

        /// <summary>
        /// Adds a file link to the parameter list.
        /// </summary>
        /// <param name="filePath">The path to the file.</param>
        protected void AddParameterFileLink(string filePath)
        {
            // Blank paths are skipped and shift the later parameters in the same way.
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return;
            }

            // Value and LinkValue both hold the path; the PathLink type marks the entry, and text
            // lookup uses LinkValue for such entries.
            var parameter = new VeosAccessMessageParameter
            {
                Value = filePath,
                ParameterType = VeosAccessMessageParameterType.PathLink,
                LinkValue = filePath,
            };

            parameters.Add(parameter);
        }
    }
}
