/*
 * Keeps a local cache of one simulator's run settings and state, and lets callers change those
 * settings remotely. Each public getter or setter passes a private worker to Guard.GuardedCommand,
 * together with the endpoint's IP address and a readable command name. The worker calls the
 * connector's SimulatorClient and, for setters, writes the new value into the cached property once
 * the call returns. OnConnect seeds the cache and OnDisconnect resets state and time, while
 * OnSimulationSettingChanged and OnSimulationTimeChanged apply change notifications. Only
 * OnSimulationSettingChanged raises SimulationSettingChanged; setters called here update the cache
 * without raising it.
 */
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;
using torneTec.Veos.Contracts.VeosKernel;

using KernelSimulationSetting = torneTec.Veos.Contracts.VeosKernel.SimulationSetting;
using SimulationSetting = torneTec.Common.ProductApis.VeosSimulationAccess.Simulation.SimulationSetting;
using SimulationState = torneTec.Common.ProductApis.VeosSimulationAccess.Simulation.SimulationState;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Simulation;

internal sealed class SimulationSettings : ISimulationSettings
{
    #region private fields

    /// <summary>
    /// Its IP address labels every guarded command and every outgoing event, and ToString prints
    /// it.
    /// </summary>
    private IVeosEndPoint endPoint;

    /// <summary>
    /// Supplies SimulatorClient, through which every read and write reaches the simulator.
    /// </summary>
    private Connector connector;

    #endregion

    #region constructor

    public SimulationSettings(IVeosEndPoint veosEndPoint, Connector connector)
    {
        this.endPoint = veosEndPoint;
        this.connector = connector;
    }

    #endregion

    #region public events

    /// <summary>
    /// Public wrapper over the private SimulationSettingChangedInternal event; attaching and
    /// detaching are also logged through Utilities under the public event name.
    /// </summary>
    public event EventHandler<SimulationSettingEventArgs> SimulationSettingChanged
    {
        add
        {
            SimulationSettingChangedInternal += value;
            Utilities.LogEventAttached(nameof(SimulationSettingChanged));
        }
        remove
        {
            SimulationSettingChangedInternal -= value;
            Utilities.LogEventDetached(nameof(SimulationSettingChanged));
        }
    }

    #endregion

    #region public properties

    /// <summary>
    /// Unlike the other cached values this one has a public setter, so code outside this class can
    /// overwrite it; GetState never writes to it.
    /// </summary>
    public SimulationState CurrentState { get; set; }

    /// <summary>
    /// Cached values are set by OnConnect, by a matching change notification, or by the matching
    /// setter after its remote call returns.
    /// </summary>
    public Factor AccelerationFactor { get; private set; }

    /// <summary>
    /// Updated by OnConnect and OnSimulationTimeChanged and reset to zero by OnDisconnect; no
    /// setter method here changes it remotely.
    /// </summary>
    public SimulationTime CurrentTime { get; private set; }

    public bool IsBusLoggingEnabled { get; private set; }

    public bool IsSimulationLoggingEnabled { get; private set; }

    public bool IsXcpLoggingEnabled { get; private set; }

    public bool IsEventTracingEnabled { get; private set; }

    public SimulationTime PauseTime { get; private set; }

    public SimulationTime StepTime { get; private set; }

    public SimulationTime StopTime { get; private set; }

    #endregion

    #region private events
    /// <summary>
    /// Handlers are actually stored on this backing event, which is invoked only through
    /// OnSimulationSettingChangedInternal.
    /// </summary>
    private event EventHandler<SimulationSettingEventArgs> SimulationSettingChangedInternal;

    #endregion

    #region public methods

    /// <summary>
    /// Queries the simulator on every call instead of returning CurrentState; this overload passes
    /// no CallOptions to the guard.
    /// </summary>
    public SimulationState GetState() => Guard.GuardedCommand(
        endPoint.IpAddress,
        GetStateInternal,
        commandName: $"{nameof(GetState)}()");

    /// <summary>
    /// The command name embeds the options' text, for example GetState(CallOptions: (x)), where x
    /// is callOptions.ToString().
    /// </summary>
    public SimulationState GetState(CallOptions callOptions) => Guard.GuardedCommand(
        endPoint.IpAddress,
        GetStateInternal,
        commandName: $"{nameof(GetState)}(CallOptions: ({callOptions}))",
        callOptions);

    /// <summary>
    /// Every setter below follows the same pattern: guard, send a setting with a single field
    /// filled, then cache the value. The command name uses the label AcceleratingFactor as written.
    /// </summary>
    public SetSimulationSettingResult SetAccelerationFactor(Factor accelerationFactor) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetAccelerationFactorInternal,
        accelerationFactor,
        commandName: $"{nameof(SetAccelerationFactor)}(AcceleratingFactor: {accelerationFactor})");

    public SetSimulationSettingResult SetAccelerationFactor(Factor accelerationFactor, CallOptions callOptions) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetAccelerationFactorInternal,
        accelerationFactor,
        commandName: $"{nameof(SetAccelerationFactor)}(AcceleratingFactor: {accelerationFactor}, CallOptions: ({callOptions}))",
        callOptions);

    public SetSimulationSettingResult SetIsBusLoggingEnabled(bool isBusLoggingEnabled) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetIsBusLoggingEnabledInternal,
        isBusLoggingEnabled,
        commandName: $"{nameof(SetIsBusLoggingEnabled)}(IsBusLoggingEnabled: {isBusLoggingEnabled})");

    public SetSimulationSettingResult SetIsBusLoggingEnabled(bool isBusLoggingEnabled, CallOptions callOptions) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetIsBusLoggingEnabledInternal,
        isBusLoggingEnabled,
        commandName: $"{nameof(SetIsBusLoggingEnabled)}(IsBusLoggingEnabled: {isBusLoggingEnabled}, CallOptions: ({callOptions}))",
        callOptions);

    public SetSimulationSettingResult SetIsSimulationLoggingEnabled(bool isSimulationLoggingEnabled) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetIsSimulationLoggingEnabledInternal,
        isSimulationLoggingEnabled,
        commandName: $"{nameof(SetIsSimulationLoggingEnabled)}(IsSimulationLoggingEnabled: {isSimulationLoggingEnabled})");

    public SetSimulationSettingResult SetIsSimulationLoggingEnabled(bool isSimulationLoggingEnabled, CallOptions callOptions) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetIsSimulationLoggingEnabledInternal,
        isSimulationLoggingEnabled,
        commandName: $"{nameof(SetIsSimulationLoggingEnabled)}(IsSimulationLoggingEnabled: {isSimulationLoggingEnabled}, CallOptions: ({callOptions}))",
        callOptions);

    public SetSimulationSettingResult SetIsXcpLoggingEnabled(bool isXcpLoggingEnabled) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetIsXcpLoggingEnabledInternal,
        isXcpLoggingEnabled,
        commandName: $"{nameof(SetIsXcpLoggingEnabled)}(IsXcpLoggingEnabled: {isXcpLoggingEnabled})");

    public SetSimulationSettingResult SetIsXcpLoggingEnabled(bool isXcpLoggingEnabled, CallOptions callOptions) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetIsXcpLoggingEnabledInternal,
        isXcpLoggingEnabled,
        commandName: $"{nameof(SetIsXcpLoggingEnabled)}(IsXcpLoggingEnabled: {isXcpLoggingEnabled}, CallOptions: ({callOptions}))",
        callOptions);

    public SetSimulationSettingResult SetIsEventTracingEnabled(bool isEventTracingEnabled) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetIsEventTracingEnabledInternal,
        isEventTracingEnabled,
        commandName: $"{nameof(SetIsEventTracingEnabled)}(IsEventTracingEnabled: {isEventTracingEnabled})");

    public SetSimulationSettingResult SetIsEventTracingEnabled(bool isEventTracingEnabled, CallOptions callOptions) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetIsEventTracingEnabledInternal,
        isEventTracingEnabled,
        commandName: $"{nameof(SetIsEventTracingEnabled)}(IsEventTracingEnabled: {isEventTracingEnabled}, CallOptions: ({callOptions}))",
        callOptions);

    /// <summary>
    /// Example: SetPauseTime(t, o) builds the command name "SetPauseTime(PauseTime: &lt;t&gt;,
    /// CallOptions: (&lt;o&gt;))", with both arguments rendered through their ToString.
    /// </summary>
    public SetSimulationSettingResult SetPauseTime(SimulationTime pauseTime) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetPauseTimeInternal,
        pauseTime,
        commandName: $"{nameof(SetPauseTime)}(PauseTime: {pauseTime})");

    public SetSimulationSettingResult SetPauseTime(SimulationTime pauseTime, CallOptions callOptions) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetPauseTimeInternal,
        pauseTime,
        commandName: $"{nameof(SetPauseTime)}(PauseTime: {pauseTime}, CallOptions: ({callOptions}))",
        callOptions);

    public SetSimulationSettingResult SetStepTime(SimulationTime stepTime) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetStepTimeInternal,
        stepTime,
        commandName: $"{nameof(SetStepTime)}(StepTime: {stepTime})");

    public SetSimulationSettingResult SetStepTime(SimulationTime stepTime, CallOptions callOptions) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetStepTimeInternal,
        stepTime,
        commandName: $"{nameof(SetStepTime)}(StepTime: {stepTime}, CallOptions: ({callOptions}))",
        callOptions);

    public SetSimulationSettingResult SetStopTime(SimulationTime stopTime) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetStopTimeInternal,
        stopTime,
        commandName: $"{nameof(SetStopTime)}(StopTime: {stopTime})");

    public SetSimulationSettingResult SetStopTime(SimulationTime stopTime, CallOptions callOptions) => Guard.GuardedCommand(
        endPoint.IpAddress,
        SetStopTimeInternal,
        stopTime,
        commandName: $"{nameof(SetStopTime)}(StopTime: {stopTime}, CallOptions: ({callOptions}))",
        callOptions);

    public override string ToString()
    {
        return $"Simulation Settings instance for {endPoint}";
    }

    #endregion

    #region internal methods

    /// <summary>
    /// Overwrites every cached value from the snapshot taken at connect time, so values cached
    /// before connecting are replaced; no change event is raised for them.
    /// </summary>
    public void OnConnect(InternalConnectResult internalConnectResult)
    {
        this.CurrentState = internalConnectResult.SimulationState;

        this.CurrentTime = internalConnectResult.CurrentTime;

        this.PauseTime = internalConnectResult.PauseTime;
        this.StepTime = internalConnectResult.StepTime;
        this.StopTime = internalConnectResult.StopTime;

        this.IsBusLoggingEnabled = internalConnectResult.IsBusLoggingEnabled;
        this.IsSimulationLoggingEnabled = internalConnectResult.IsSimulationLoggingEnabled;
        this.IsXcpLoggingEnabled = internalConnectResult.IsXcpLoggingEnabled;

        this.AccelerationFactor = internalConnectResult.AccelerationFactor;

        this.IsEventTracingEnabled = internalConnectResult.IsEventTracingEnabled;
    }

    /// <summary>
    /// Only state and time are reset; the pause, step and stop times, the logging flags and the
    /// acceleration factor keep their last values until the next OnConnect or notification.
    /// </summary>
    public void OnDisconnect()
    {
        this.CurrentState = SimulationState.Unloaded;
        this.CurrentTime = SimulationTime.Zero;
    }

    public void OnSimulationSettingChanged(SimulationSettingChanged simulationSettingChanged)
    {
        var internalSimulationSetting = simulationSettingChanged.SimulationSetting;

        // A notification without a setting payload is ignored: nothing is cached and no event
        // fires.
        if (internalSimulationSetting == null)
        {
            return;
        }

        // Maps the kernel's setting case to the public SimulationSetting enum; the raw value is
        // extracted separately, and both go into the event args, whose typed properties the switch
        // then reads.
        var publicSimulationSetting = Converter.Convert(internalSimulationSetting.SettingCase);

        var value = Converter.GetValue(internalSimulationSetting);

        var args = new SimulationSettingEventArgs(publicSimulationSetting, value);

        switch (args.SimulationSetting)
        {
            case SimulationSetting.PauseTime:
                this.PauseTime = args.PauseTime;
                break;
            case SimulationSetting.StepTime:
                this.StepTime = args.StepTime;
                break;
            case SimulationSetting.StopTime:
                this.StopTime = args.StopTime;
                break;
            case SimulationSetting.IsBusLoggingEnabled:
                this.IsBusLoggingEnabled = args.IsBusLoggingEnabled;
                break;
            case SimulationSetting.IsSimulationLoggingEnabled:
                this.IsSimulationLoggingEnabled = args.IsSimulationLoggingEnabled;
                break;
            case SimulationSetting.IsXcpLoggingEnabled:
                this.IsXcpLoggingEnabled = args.IsXcpLoggingEnabled;
                break;
            case SimulationSetting.AccelerationFactor:
                this.AccelerationFactor = args.AccelerationFactor;
                break;
            case SimulationSetting.IsEventTracingEnabled:
                this.IsEventTracingEnabled = args.IsEventTracingEnabled;
                break;
            // An unmatched setting kind leaves the cache untouched and returns before any event is
            // sent, so subscribers only hear about settings this class caches.
            default:
                return;
        }

        // Sent after the cache is updated, so a handler that reads this instance's properties sees
        // the new value; dispatch goes through Utilities.SendEvent, which also receives the IP
        // address.
        Utilities.SendEvent<SimulationSettingEventArgs>(OnSimulationSettingChangedInternal, args, endPoint.IpAddress);
    }

    /// <summary>
    /// Only the time is stored; no SimulationSettingChanged event is raised for time updates.
    /// </summary>
    public void OnSimulationTimeChanged(SimulationTime simulationTime)
    {
        this.CurrentTime = simulationTime;
    }

    #endregion

    #region private methods

    private SimulationState GetStateInternal(CallOptions callOptions)
    {
        // Returns the client's answer directly without updating CurrentState.
        return connector.SimulatorClient.GetState(callOptions);
    }

    /// <summary>
    /// With no subscribers the null-conditional call does nothing; the sender passed to handlers is
    /// this settings instance.
    /// </summary>
    private void OnSimulationSettingChangedInternal(SimulationSettingEventArgs args)
    {
        this.SimulationSettingChangedInternal?.Invoke(this, args);
    }

    private SetSimulationSettingResult SetAccelerationFactorInternal(Factor accelerationFactor, CallOptions callOptions)
    {
        var result = this.connector.SimulatorClient.SetSimulationSetting(
            new KernelSimulationSetting
            {
                AccelerationFactor = accelerationFactor.ToDouble()
            },
            callOptions);

        // Assigned after the call returns, whatever the result reports; if SetSimulationSetting
        // throws, the cache keeps its old value.
        this.AccelerationFactor = accelerationFactor;

        return result;
    }

    private SetSimulationSettingResult SetIsBusLoggingEnabledInternal(bool isBusLoggingEnabled, CallOptions callOptions)
    {
        var result = this.connector.SimulatorClient.SetSimulationSetting(
            new KernelSimulationSetting
            {
                IsBusLoggingEnabled = isBusLoggingEnabled
            },
            callOptions);

        // As in the other setters, the value is cached only once the remote call has returned.
        this.IsBusLoggingEnabled = isBusLoggingEnabled;

        return result;
    }

    private SetSimulationSettingResult SetIsSimulationLoggingEnabledInternal(bool isSimulationLoggingEnabled, CallOptions callOptions)
    {
        var result = this.connector.SimulatorClient.SetSimulationSetting(
            new KernelSimulationSetting
            {
                IsSimulationLoggingEnabled = isSimulationLoggingEnabled
            },
            callOptions);

        this.IsSimulationLoggingEnabled = isSimulationLoggingEnabled;

        return result;
    }

    private SetSimulationSettingResult SetIsXcpLoggingEnabledInternal(bool isXcpLoggingEnabled, CallOptions callOptions)
    {
        var result = this.connector.SimulatorClient.SetSimulationSetting(
            new KernelSimulationSetting
            {
                IsXcpLoggingEnabled = isXcpLoggingEnabled
            },
            callOptions);

        this.IsXcpLoggingEnabled = isXcpLoggingEnabled;

        return result;
    }

    private SetSimulationSettingResult SetIsEventTracingEnabledInternal(bool isEventTracingEnabled, CallOptions callOptions)
    {
        var result = this.connector.SimulatorClient.SetSimulationSetting(
            new KernelSimulationSetting
            {
                IsEventTracingEnabled = isEventTracingEnabled
            },
            callOptions);

        this.IsEventTracingEnabled = isEventTracingEnabled;

        return result;
    }

    private SetSimulationSettingResult SetPauseTimeInternal(SimulationTime pauseTime, CallOptions callOptions)
    {
        // Times are sent as TotalNanoseconds in the matching InNanoseconds field; for example, a
        // pause time of 2.5 s goes out as 2500000000.
        var result = this.connector.SimulatorClient.SetSimulationSetting(
            new KernelSimulationSetting
            {
                PauseTimeInNanoseconds = pauseTime.TotalNanoseconds
            },
            callOptions);

        this.PauseTime = pauseTime;

        return result;
    }

    private SetSimulationSettingResult SetStepTimeInternal(SimulationTime stepTime, CallOptions callOptions)
    {
        // Same conversion as for the pause time, using StepTimeInNanoseconds.
        var result = this.connector.SimulatorClient.SetSimulationSetting(
            new KernelSimulationSetting
            {
                StepTimeInNanoseconds = stepTime.TotalNanoseconds
            },
            callOptions);

        this.StepTime = stepTime;

        return result;
    }

    private SetSimulationSettingResult SetStopTimeInternal(SimulationTime stopTime, CallOptions callOptions)
    {
        // Same conversion again, using StopTimeInNanoseconds; the cached StopTime keeps the
        // SimulationTime value passed in.
        var result = this.connector.SimulatorClient.SetSimulationSetting(
            new KernelSimulationSetting
            {
                StopTimeInNanoseconds = stopTime.TotalNanoseconds
            },
            callOptions);

        this.StopTime = stopTime;

        return result;
    }

    #endregion
}
