/*
 * Immutable message parameter: a required display value, its kind and an optional link target.
 */
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Messages;

internal sealed class Parameter : IParameter
{
    public required string Value { get; init; }

    public ParameterKind Kind { get; init; }

    public string LinkValue { get; init; }
}
