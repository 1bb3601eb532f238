namespace torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

/// <summary>
/// Represents a message parameter.
/// </summary>
public interface IParameter
{
    /// <summary>
    /// Gets the kind of the parameter.
    /// </summary>
    /// <value>The kind of the parameter.</value>
    ParameterKind Kind { get; }

    /// <summary>
    /// Gets the link value. This value can be used in the <see href="https://markdig.net/">Markdown</see> syntax.
    /// </summary>
    /// <value>The link value.</value>
    string LinkValue { get; }

    /// <summary>
    /// Gets the value.
    /// </summary>
    /// <value>The value.</value>
    string Value { get; }
}
