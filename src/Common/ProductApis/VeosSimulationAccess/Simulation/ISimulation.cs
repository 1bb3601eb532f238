using System;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents a simulation.
/// </summary>
public interface ISimulation
{
    /// <summary>
    /// Occurs after the continued event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Continued;

    /// <summary>
    /// Occurs before the continuing event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Continuing;

    /// <summary>
    /// Occurs after the loaded event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Loaded;

    /// <summary>
    /// Occurs before the loading event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Loading;

    /// <summary>
    /// Occurs after the paused event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Paused;

    /// <summary>
    /// Occurs before the pausing event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Pausing;

    /// <summary>
    /// Occurs after the pre-loaded event.
    /// </summary>
    event EventHandler<PreLoadedEventArgs>? PreLoaded;

    /// <summary>
    /// Occurs before the pre-loading event.
    /// </summary>
    event EventHandler<PreLoadingEventArgs>? PreLoading;

    /// <summary>
    /// Occurs after the started event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Started;

    /// <summary>
    /// Occurs before the starting event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Starting;

    /// <summary>
    /// Occurs after the stopped event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Stopped;

    /// <summary>
    /// Occurs before the stopping event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Stopping;

    /// <summary>
    /// Occurs after the terminated event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Terminated;

    /// <summary>
    /// Occurs before the terminating event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Terminating;

    /// <summary>
    /// Occurs after the unloaded event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Unloaded;

    /// <summary>
    /// Occurs before the unloading event.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? Unloading;

    /// <summary>
    /// Occurs when the state of the simulation changes.
    /// </summary>
    event EventHandler<SimulationStateEventArgs>? StateChanged;

    /// <summary>
    /// Gets the simulation settings.
    /// </summary>
    /// <value>The simulation settings.</value>
    ISimulationSettings SimulationSettings { get; }

    /// <summary>
    /// Gets the executable application that is currently loaded, or <c>null</c> when none is loaded.
    /// </summary>
    IExecutableApplication? ExecutableApplication { get; }

    /// <summary>
    /// Gets a value indicating whether the OSA file is loaded.
    /// </summary>
    /// <param name="osaFilePath">The path of the OSA file.</param>
    /// <returns>
    ///
    /// <para>
    /// <see langword="true"/> if the OSA file is loaded.
    /// </para>
    ///
    /// <para>
    /// <see langword="false"/> if the OSA file is not loaded.
    /// </para>
    ///
    /// </returns>
    bool IsOsaFileLoaded(string osaFilePath);

    /// <summary>
    /// Loads the simulation model.
    /// </summary>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    void Load();

    /// <summary>
    /// Loads the simulation model.
    /// </summary>
    /// <param name="callOptions">The call options.</param>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    void Load(CallOptions callOptions);

    /// <summary>
    /// Pauses the simulation.
    /// </summary>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    PauseResult Pause();

    /// <summary>
    /// Pauses the simulation.
    /// </summary>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    PauseResult Pause(CallOptions callOptions);

    /// <summary>
    /// Pre-loads the specified OSA file.
    /// </summary>
    /// <param name="osaFilePath">The path of the OSA file.</param>
    /// <returns>
    /// An object of type <see cref="IExecutableApplication"/> which represents the pre-loaded OSA file.
    /// </returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    IExecutableApplication PreLoad(string osaFilePath);

    /// <summary>
    /// Pre-loads the specified OSA file.
    /// </summary>
    /// <param name="osaFilePath">The path of the OSA file.</param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>
    /// An object of type <see cref="IExecutableApplication"/> which represents the pre-loaded OSA file.
    /// </returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    IExecutableApplication PreLoad(string osaFilePath, CallOptions callOptions);

    /// <summary>
    /// Starts the simulation. The simulation state should be
    /// <see cref="Simulation.SimulationState.Stopped"/>.
    /// </summary>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    StartResult Start();

    /// <summary>
    /// Starts the simulation. The simulation state should be
    /// <see cref="Simulation.SimulationState.Stopped"/>.
    /// </summary>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    StartResult Start(CallOptions callOptions);

    /// <summary>
    /// Single-steps the simulation. The simulation state should be
    /// <see cref="Simulation.SimulationState.Paused"/> and the pause time should not be between the current time and
    /// the next step time.
    /// </summary>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    StepResult Step();

    /// <summary>
    /// Single-steps the simulation. The simulation state should be
    /// <see cref="Simulation.SimulationState.Paused"/> and the pause time should not be between the current time and
    /// the next step time.
    /// </summary>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    StepResult Step(CallOptions callOptions);

    /// <summary>
    /// Stops the simulation. The simulation state should be
    /// <see cref="Simulation.SimulationState.Running"/> or
    /// <see cref="Simulation.SimulationState.Paused"/>.
    /// </summary>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    StopResult Stop();

    /// <summary>
    /// Stops the simulation. The simulation state should be
    /// <see cref="Simulation.SimulationState.Running"/> or
    /// <see cref="Simulation.SimulationState.Paused"/>.
    /// </summary>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    StopResult Stop(CallOptions callOptions);

    /// <summary>
    /// Unloads the simulation model.
    /// </summary>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    UnloadResult Unload();

    /// <summary>
    /// Unloads the simulation model.
    /// </summary>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of the operation.</returns>
    /// <exception cref="OperationCanceledException">Is thrown when the operation is canceled.</exception>
    UnloadResult Unload(CallOptions callOptions);
}
