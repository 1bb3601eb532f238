using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

/// <summary>
/// Internal type combining <see cref="ConnectResult"/> with some (but not all) <see cref="SimulationProperties"/>.
/// Some framework code requires write access to these properties which cannot be provided on the public APIs
/// themselves, and must therefore be written into the internal API class temporarily.
/// </summary>
internal sealed record InternalConnectResult
{
    /// <summary>
    /// Gets or initializes the current state of VEOS.
    /// </summary>
    public SimulationState SimulationState { get; init; }

    /// <summary>
    /// Gets or initializes the current simulation time of VEOS.
    /// <para>
    /// <strong>Note:</strong> Constantly updated by the simulation notification framework, not updated from time to
    /// time via connection thread creation or <see cref="ISimulationAccess.QueryStatusAsync">ISimulationAccess.QueryStatusAsync</see>.
    /// </para>
    /// </summary>
    public SimulationTime CurrentTime { get; init; }

    /// <summary>
    /// Gets or initializes the current pause time of VEOS.
    /// <para>
    /// <strong>Note:</strong> Constantly updated by the simulation notification framework, not updated from time to
    /// time via connection thread creation or <see cref="ISimulationAccess.QueryStatusAsync">ISimulationAccess.QueryStatusAsync</see>.
    /// </para>
    /// </summary>
    public SimulationTime PauseTime { get; init; }

    /// <summary>
    /// Gets or initializes the current step time of VEOS.
    /// <para>
    /// <strong>Note:</strong> Constantly updated by the simulation notification framework, not updated from time to
    /// time via connection thread creation or <see cref="ISimulationAccess.QueryStatusAsync">ISimulationAccess.QueryStatusAsync</see>.
    /// </para>
    /// </summary>
    /// <remarks>
    /// Although <c>stepTime</c> is not visible via Configuration Desk, it is synchronized because it is the same attribute
    /// as <c>stepSize</c>, which is visible via Configuration Desk.
    /// </remarks>
    public SimulationTime StepTime { get; init; }

    /// <summary>
    /// Gets or initializes the current stop time of VEOS.
    /// <para>
    /// <strong>Note:</strong> Constantly updated by the simulation notification framework, not updated from time to
    /// time via connection thread creation or <see cref="ISimulationAccess.QueryStatusAsync">ISimulationAccess.QueryStatusAsync</see>.
    /// </para>
    /// </summary>
    public SimulationTime StopTime { get; init; }

    /// <summary>
    /// Gets or initializes a value indicating whether BusLogging is enabled in VEOS or not.
    /// <para>
    /// <strong>Note:</strong> Constantly updated by the simulation notification framework, not updated from time to
    /// time via connection thread creation or <see cref="ISimulationAccess.QueryStatusAsync">ISimulationAccess.QueryStatusAsync</see>.
    /// </para>
    /// </summary>
    public bool IsBusLoggingEnabled { get; init; }

    /// <summary>
    /// Gets or initializes a value indicating whether EventTracing is enabled in VEOS or not.
    /// <para>
    /// <strong>Note:</strong> Constantly updated by the simulation notification framework, not updated from time to
    /// time via connection thread creation or <see cref="ISimulationAccess.QueryStatusAsync">ISimulationAccess.QueryStatusAsync</see>.
    /// </para>
    /// </summary>
    public bool IsEventTracingEnabled { get; init; }

    /// <summary>
    /// Gets or initializes a value indicating whether SimulationLogging is enabled in VEOS or not.
    /// <para>
    /// <strong>Note:</strong> Constantly updated by the simulation notification framework, not updated from time to
    /// time via connection thread creation or <see cref="ISimulationAccess.QueryStatusAsync">ISimulationAccess.QueryStatusAsync</see>.
    /// </para>
    /// </summary>
    public bool IsSimulationLoggingEnabled { get; init; }

    /// <summary>
    /// Gets or initializes a value indicating whether XcpLogging is enabled in VEOS or not.
    /// <para>
    /// <strong>Note:</strong> Constantly updated by the simulation notification framework, not updated from time to
    /// time via connection thread creation or <see cref="ISimulationAccess.QueryStatusAsync">ISimulationAccess.QueryStatusAsync</see>.
    /// </para>
    /// </summary>
    public bool IsXcpLoggingEnabled { get; init; }

    /// <summary>
    /// Gets or initializes the current acceleration factor of VEOS.
    /// <para>
    /// <strong>Note:</strong> Constantly updated by the simulation notification framework, not updated from time to
    /// time via connection thread creation or <see cref="ISimulationAccess.QueryStatusAsync">ISimulationAccess.QueryStatusAsync</see>.
    /// </para>
    /// </summary>
    public Factor AccelerationFactor { get; init; }

    /// <summary>
    /// Gets or initializes the original connect result from the underlying gRPC response.
    /// </summary>
    public required ConnectResult ConnectResult { get; init; }
}
