using System.Net;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.MessageHandling;
using torneTec.Common.ProductApis.VeosSimulationAccess.MessageHandling;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Messages
{
    /// <summary>
    /// The message send by crash reporter if VEOS Service Tool successfully took a process dump for crashed service.
    /// </summary>
    internal sealed class SupportInformationMessage : VeosAccessMessage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SupportInformationMessage"/> class.
        /// </summary>
        /// <param name="ipAddress">IP address of the VEOS service.</param>
        /// <param name="supportInfoFilePath">File path to a text file containing important support info.</param>
        public SupportInformationMessage(IPAddress ipAddress, string supportInfoFilePath)
        {
            Severity = VeosAccessMessageSeverityType.Info;
            ModuleName = "VeosSimulationAccess";

            // Uses the same main and sub module numbers as the crash message. Only message code 7
            // tells the two templates apart.
            MainModuleNumber = Constants.MainModuleNumber;
            SubModuleNumber = Constants.SubModuleNumber;
            MessageCode = 7;

            DialogFormat = VeosAccessMessageDialogFormatType.LogFile;

            // IP address becomes %1 and the support file link becomes %2. A blank path adds no %2.
            AddParameter(ipAddress);
            AddParameterFileLink(supportInfoFilePath);
        }
    }
}
