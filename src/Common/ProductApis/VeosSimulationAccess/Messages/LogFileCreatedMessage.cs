/*
 * Builds an Info message for the log view announcing a new log file, carrying the path in the text
 * and as a file-link parameter.
 */
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Messages;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

/// <summary>
/// Provides information about a created log file.
/// </summary>
internal sealed class LogFileCreatedMessage : Message
{
    public LogFileCreatedMessage(string moduleName, string logFilePath)
        : base($"The following log file was created: {logFilePath}.", moduleName)
    {
        Severity = Severity.Info;
        // Code 5 lies just past the 1 to 4 range used by generic messages.
        MessageCode = 5;
        Target = Target.LogView;
        AddParameterFileLink(logFilePath);
    }
}
