using System.Net;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.MessageHandling;
using torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Messages
{
    /// <summary>
    /// The message send by crash reporter if VEOS Service Tool detected a process crash with dump.
    /// </summary>
    internal sealed class ProcessCrashedWithDumpMessage : VeosAccessMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessCrashedWithDumpMessage"/> class.
        /// </summary>
        /// <param name="ipAddress">IP address of the VEOS service.</param>
        /// <param name="exitCode">The OS process exit code.</param>
        /// <param name="processName">The VEOS Service name.</param>
        /// <param name="supportInfoFilePath">File path to a text file containing important support info.</param>
        /// <param name="appendix">Additional message text.</param>
        public ProcessCrashedWithDumpMessage(IPAddress ipAddress, int exitCode, string processName, string supportInfoFilePath, string appendix)
        {
            Severity = VeosAccessMessageSeverityType.Error;
            ModuleName = "VeosSimulationAccess";

            // Main module, sub module and message code form the key MessageTextDatabase uses to
            // look up the text template for this message. Code 6 selects the crash-with-dump text.
            MainModuleNumber = Constants.MainModuleNumber;
            SubModuleNumber = Constants.SubModuleNumber;
            MessageCode = 6;

            DialogFormat = VeosAccessMessageDialogFormatType.LogView;

            // Parameters are numbered by the order they are added, so this order fixes the
            // placeholders: IP address is %1, exit code %2, process name %3, support file %4 and
            // appendix %5, as long as none is skipped.
            AddParameter(ipAddress);

            AddParameter(exitCode);
            AddParameter(processName);
            // An empty or whitespace path adds no parameter, so the appendix then moves to %4.
            AddParameterFileLink(supportInfoFilePath);
            AddParameter(appendix);
        }
    }
}
