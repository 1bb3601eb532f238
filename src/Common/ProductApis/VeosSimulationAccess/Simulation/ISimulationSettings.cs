using System;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents the simulation settings.
/// </summary>
public interface ISimulationSettings
{
    /// <summary>
    /// Occurs when a simulation setting is changed.
    /// </summary>
    event EventHandler<SimulationSettingEventArgs>? SimulationSettingChanged;

    /// <summary>
    /// Gets the acceleration factor.
    /// </summary>
    /// <value>The acceleration factor.</value>
    Factor AccelerationFactor { get; }

    /// <summary>
    /// Gets the current simulation time.
    /// </summary>
    /// <value>The current simulation time.</value>
    SimulationTime CurrentTime { get; }

    /// <summary>
    /// Gets the simulation state last reported by the VEOS Simulator.
    /// </summary>
    SimulationState CurrentState { get; }

    /// <summary>
    /// Gets a value indicating whether the bus logging is enabled.
    /// </summary>
    /// <value><see langword="true"/> if the bus logging is enabled, <see langword="false"/> otherwise.</value>
    bool IsBusLoggingEnabled { get; }

    /// <summary>
    /// Gets a value indicating whether the simulation logging is enabled.
    /// </summary>
    /// <value><see langword="true"/> if the simulation logging is enabled, <see langword="false"/> otherwise.</value>
    bool IsSimulationLoggingEnabled { get; }

    /// <summary>
    /// Gets a value indicating whether the XCP logging is enabled.
    /// </summary>
    /// <value><see langword="true"/> if the XCP logging is enabled, <see langword="false"/> otherwise.</value>
    bool IsXcpLoggingEnabled { get; }

    /// <summary>
    /// Gets a value indicating whether the event tracing is enabled.
    /// </summary>
    /// <value><see langword="true"/> if the event tracing is enabled, <see langword="false"/> otherwise.</value>
    bool IsEventTracingEnabled { get; }

    /// <summary>
    /// Gets the pause time.
    /// </summary>
    /// <value>The pause time.</value>
    SimulationTime PauseTime { get; }

    /// <summary>
    /// Gets the step time.
    /// </summary>
    /// <value>The step time.</value>
    SimulationTime StepTime { get; }

    /// <summary>
    /// Gets the stop time.
    /// </summary>
    /// <value>The stop time.</value>
    SimulationTime StopTime { get; }

    /// <summary>
    /// Gets the state of the simulation.
    /// </summary>
    /// <returns>The state of the simulation.</returns>
    SimulationState GetState();

    /// <summary>
    /// Gets the state of the simulation.
    /// </summary>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The state of the simulation.</returns>
    SimulationState GetState(CallOptions callOptions);

    /// <summary>
    /// Sets the acceleration factor.
    /// </summary>
    /// <param name="accelerationFactor">The acceleration factor.</param>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="ArgumentException">Is thrown when the argument is invalid.</exception>
    SetSimulationSettingResult SetAccelerationFactor(Factor accelerationFactor);

    /// <summary>
    /// Sets the acceleration factor.
    /// </summary>
    /// <param name="accelerationFactor">The acceleration factor.</param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="ArgumentException">Is thrown when the argument is invalid.</exception>
    SetSimulationSettingResult SetAccelerationFactor(Factor accelerationFactor, CallOptions callOptions);

    /// <summary>
    /// Sets the bus logging.
    /// </summary>
    /// <param name="isBusLoggingEnabled">
    ///
    /// <para>
    /// If set to <see langword="true"/>, bus logging is enabled.
    /// </para>
    ///
    /// <para>
    /// If set to <see langword="false"/>, bus logging is disabled.
    /// </para>
    ///
    /// </param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetIsBusLoggingEnabled(bool isBusLoggingEnabled);

    /// <summary>
    /// Sets the bus logging.
    /// </summary>
    /// <param name="isBusLoggingEnabled">
    ///
    /// <para>
    /// If set to <see langword="true"/>, bus logging is enabled.
    /// </para>
    ///
    /// <para>
    /// If set to <see langword="false"/>, bus logging is disabled.
    /// </para>
    ///
    /// </param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetIsBusLoggingEnabled(bool isBusLoggingEnabled, CallOptions callOptions);

    /// <summary>
    /// Sets the simulation logging.
    /// </summary>
    /// <param name="isSimulationLoggingEnabled">
    ///
    /// <para>
    /// If set to <see langword="true"/>, simulation logging is enabled.
    /// </para>
    ///
    /// <para>
    /// If set to <see langword="false"/>, simulation logging is disabled.
    /// </para>
    ///
    /// </param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetIsSimulationLoggingEnabled(bool isSimulationLoggingEnabled);

    /// <summary>
    /// Sets the simulation logging.
    /// </summary>
    /// <param name="isSimulationLoggingEnabled">
    ///
    /// <para>
    /// If set to <see langword="true"/>, simulation logging is enabled.
    /// </para>
    ///
    /// <para>
    /// If set to <see langword="false"/>, simulation logging is disabled.
    /// </para>
    ///
    /// </param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetIsSimulationLoggingEnabled(bool isSimulationLoggingEnabled, CallOptions callOptions);

    /// <summary>
    /// Sets the XCP logging.
    /// </summary>
    /// <param name="isXcpLoggingEnabled">
    ///
    /// <para>
    /// If set to <see langword="true"/>, XCP logging is enabled.
    /// </para>
    ///
    /// <para>
    /// If set to <see langword="false"/>, XCP logging is disabled.
    /// </para>
    ///
    /// </param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetIsXcpLoggingEnabled(bool isXcpLoggingEnabled);

    /// <summary>
    /// Sets the XCP logging.
    /// </summary>
    /// <param name="isXcpLoggingEnabled">
    ///
    /// <para>
    /// If set to <see langword="true"/>, XCP logging is enabled.
    /// </para>
    ///
    /// <para>
    /// If set to <see langword="false"/>, XCP logging is disabled.
    /// </para>
    ///
    /// </param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetIsXcpLoggingEnabled(bool isXcpLoggingEnabled, CallOptions callOptions);

    /// <summary>
    /// Sets the event tracing.
    /// </summary>
    /// <param name="isEventTracingEnabled">
    ///
    /// <para>
    /// If set to <see langword="true"/>, event tracing is enabled.
    /// </para>
    ///
    /// <para>
    /// If set to <see langword="false"/>, event tracing is disabled.
    /// </para>
    ///
    /// </param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetIsEventTracingEnabled(bool isEventTracingEnabled);

    /// <summary>
    /// Sets the event tracing.
    /// </summary>
    /// <param name="isEventTracingEnabled">
    ///
    /// <para>
    /// If set to <see langword="true"/>, event tracing is enabled.
    /// </para>
    ///
    /// <para>
    /// If set to <see langword="false"/>, event tracing is disabled.
    /// </para>
    ///
    /// </param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetIsEventTracingEnabled(bool isEventTracingEnabled, CallOptions callOptions);

    /// <summary>
    /// Sets the pause time.
    /// </summary>
    /// <param name="pauseTime">The pause time.</param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetPauseTime(SimulationTime pauseTime);

    /// <summary>
    /// Sets the pause time.
    /// </summary>
    /// <param name="pauseTime">The pause time.</param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetPauseTime(SimulationTime pauseTime, CallOptions callOptions);

    /// <summary>
    /// Sets the step time.
    /// </summary>
    /// <param name="stepTime">The step time.</param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetStepTime(SimulationTime stepTime);

    /// <summary>
    /// Sets the step time.
    /// </summary>
    /// <param name="stepTime">The step time.</param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetStepTime(SimulationTime stepTime, CallOptions callOptions);

    /// <summary>
    /// Sets the stop time.
    /// </summary>
    /// <param name="stopTime">The stop time.</param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetStopTime(SimulationTime stopTime);

    /// <summary>
    /// Sets the stop time.
    /// </summary>
    /// <param name="stopTime">The stop time.</param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    SetSimulationSettingResult SetStopTime(SimulationTime stopTime, CallOptions callOptions);
}
