using System.Collections.Generic;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

/// <summary>
/// Represents a message or a group of messages provided by the VEOS SimulatorManager.
/// </summary>
public interface IMessage
{
    /// <summary>
    /// Gets the children.
    /// </summary>
    /// <value>The children.</value>
    IReadOnlyList<IMessage> Children { get; }

    /// <summary>
    /// Gets the main module number.
    /// </summary>
    /// <value>The main module number.</value>
    int MainModuleNumber { get; }

    /// <summary>
    /// Gets the message code. The code is unique for each pair of <see cref="ModuleName"/> and
    /// <see cref="MainModuleNumber"/>. But after a new version of VEOS is released, a code for a specific pair could
    /// be updated.
    /// </summary>
    /// <value>The message code.</value>
    int MessageCode { get; }

    /// <summary>
    /// Gets the message text.
    /// </summary>
    /// <value>The message text.</value>
    string MessageText { get; }

    /// <summary>
    /// Gets the module name.
    /// </summary>
    /// <value>The module name.</value>
    string ModuleName { get; }

    /// <summary>
    /// Gets the parameters.
    /// </summary>
    /// <value>The parameters.</value>
    IReadOnlyList<IParameter> Parameters { get; }

    /// <summary>
    /// Gets the severity.
    /// </summary>
    /// <value>The severity.</value>
    Severity Severity { get; }

    /// <summary>
    /// Gets the sub module number.
    /// </summary>
    /// <value>The sub module number.</value>
    int SubModuleNumber { get; }

    /// <summary>
    /// Gets the target.
    /// </summary>
    /// <value>The target.</value>
    Target Target { get; }
}
