namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Contains options that are used when a RPC is being made.
/// </summary>
public readonly struct CallOptions
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CallOptions"/> struct.
    /// </summary>
    /// <param name="deadline">The deadline in UTC, or <c>null</c> for the configured timeout.</param>
    /// <param name="cancellationToken">The token that cancels the call.</param>
    public CallOptions(DateTime? deadline = null, CancellationToken cancellationToken = default)
    {
        Deadline = deadline;
        CancellationToken = cancellationToken;
    }

    /// <summary>
    /// Gets the deadline of the call in UTC, or <c>null</c> when the configured timeout applies.
    /// </summary>
    public DateTime? Deadline { get; }

    /// <summary>
    /// Gets the token that cancels the call.
    /// </summary>
    public CancellationToken CancellationToken { get; }

    /// <summary>
    /// Converts to string.
    /// </summary>
    /// <returns>Returns all properties and their values as string.</returns>
    public override string ToString()
    {
        return $"{nameof(Deadline)} = {Deadline?.ToString("O") ?? "none"}, {nameof(CancellationToken)}.CanBeCanceled = {CancellationToken.CanBeCanceled}";
    }
}
