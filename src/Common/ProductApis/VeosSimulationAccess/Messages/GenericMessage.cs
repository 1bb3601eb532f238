/*
 * Builds a free-text VEOS message whose text also serves as its only parameter, with the message
 * code derived from its severity.
 */
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Messages;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

/// <summary>
/// Provides information about a VEOS message.
/// </summary>
internal sealed class GenericMessage : Message
{
    public GenericMessage(string moduleName, string text, Target target, Severity severity)
        : base(text, moduleName)
    {
        Severity = severity;
        MessageCode = GetMessageCode(severity);
        Target = target;
        AddParameter(text);
    }

    /// <summary>
    /// Info maps to 1, Warning to 2 and Error to 3; any other severity maps to 4.
    /// </summary>
    private static int GetMessageCode(Severity severity) =>
        severity switch
        {
            Severity.Info => 1,
            Severity.Warning => 2,
            Severity.Error => 3,
            _ => 4
        };
}
