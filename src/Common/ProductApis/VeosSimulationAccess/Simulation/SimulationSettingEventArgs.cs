namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents an object containing the information about the SimulationSetting changed event.
/// </summary>
/// <param name="simulationSetting">The specified <see cref="SimulationSetting"/>.</param>
/// <param name="value">The value of <paramref name="simulationSetting"/>.</param>
public sealed class SimulationSettingEventArgs(SimulationSetting simulationSetting, object? value)
    : EventArgs
{
    /// <summary>
    /// Gets a value of <see cref="SimulationSetting"/> that represents current setting.
    /// </summary>
    public SimulationSetting SimulationSetting { get; } = simulationSetting;

    /// <summary>
    /// Kept private so callers read the value only through the typed accessors below. Each accessor
    /// checks both the setting and the exact boxed type: a Factor under AccelerationFactor, a bool
    /// under the logging and tracing flags, and a SimulationTime under PauseTime, StepTime and
    /// StopTime. Any mismatch yields default Factor, false or SimulationTime.Zero. That includes a
    /// null value or a number boxed as another numeric type. So false can mean either "disabled" or
    /// "not this setting".
    /// </summary>
    private object? Value { get; } = value;

    /// <summary>
    /// Returns <see cref="Value"/> as a <see cref="Factor"/> if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.AccelerationFactor"/>.
    /// Otherwise the default <see cref="Factor"/> will be returned.
    /// </summary>
    /// <returns>
    /// Returns the <see cref="Value"/> as <see cref="Factor"/> if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.AccelerationFactor"/>.
    /// Otherwise the default <see cref="Factor"/>.
    /// </returns>
    public Factor AccelerationFactor => SimulationSetting == SimulationSetting.AccelerationFactor && Value is Factor factor ? factor : default;

    /// <summary>
    /// Returns <see cref="Value"/> as a bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsBusLoggingEnabled"/>.
    /// Otherwise false will be returned.
    /// </summary>
    /// <returns>
    /// Returns the <see cref="Value"/> as bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsBusLoggingEnabled"/>.
    /// Otherwise false.
    /// </returns>
    public bool IsBusLoggingEnabled => SimulationSetting == SimulationSetting.IsBusLoggingEnabled && Value is bool flag && flag;

    /// <summary>
    /// Returns <see cref="Value"/> as a bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsSimulationLoggingEnabled"/>.
    /// Otherwise false will be returned.
    /// </summary>
    /// <returns>
    /// Returns the <see cref="Value"/> as bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsSimulationLoggingEnabled"/>.
    /// Otherwise false.
    /// </returns>
    public bool IsSimulationLoggingEnabled => SimulationSetting == SimulationSetting.IsSimulationLoggingEnabled && Value is bool flag && flag;

    /// <summary>
    /// Returns <see cref="Value"/> as a bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsXcpLoggingEnabled"/>.
    /// Otherwise false will be returned.
    /// </summary>
    /// <returns>
    /// Returns the <see cref="Value"/> as bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsXcpLoggingEnabled"/>.
    /// Otherwise false.
    /// </returns>
    public bool IsXcpLoggingEnabled => SimulationSetting == SimulationSetting.IsXcpLoggingEnabled && Value is bool flag && flag;

    /// <summary>
    /// Returns <see cref="Value"/> as a bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsEventTracingEnabled"/>.
    /// Otherwise false will be returned.
    /// </summary>
    /// <returns>
    /// Returns the <see cref="Value"/> as bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsEventTracingEnabled"/>.
    /// Otherwise false.
    /// </returns>
    public bool IsEventTracingEnabled => SimulationSetting == SimulationSetting.IsEventTracingEnabled && Value is bool flag && flag;

    /// <summary>
    /// Returns <see cref="Value"/> as a <see cref="SimulationTime"/> if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.PauseTime"/>.
    /// Otherwise a <see cref="SimulationTime"/> with a <see cref="SimulationTime.TotalNanoseconds"/> or 0 will be returned.
    /// </summary>
    /// <returns>
    /// Returns the <see cref="Value"/> as <see cref="SimulationTime"/> if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.PauseTime"/>.
    /// Otherwise <see cref="SimulationTime"/> with a <see cref="SimulationTime.TotalNanoseconds"/> or 0.
    /// </returns>
    public SimulationTime PauseTime => SimulationSetting == SimulationSetting.PauseTime && Value is SimulationTime simulationTime ? simulationTime : SimulationTime.Zero;

    /// <summary>
    /// Returns <see cref="Value"/> as a <see cref="SimulationTime"/> if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.StepTime"/>.
    /// Otherwise a <see cref="SimulationTime"/> with a <see cref="SimulationTime.TotalNanoseconds"/> or 0 will be returned.
    /// </summary>
    /// <returns>
    /// Returns the <see cref="Value"/> as <see cref="SimulationTime"/> if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.StepTime"/>.
    /// Otherwise <see cref="SimulationTime"/> with a <see cref="SimulationTime.TotalNanoseconds"/> or 0.
    /// </returns>
    public SimulationTime StepTime => SimulationSetting == SimulationSetting.StepTime && Value is SimulationTime simulationTime ? simulationTime : SimulationTime.Zero;

    /// <summary>
    /// Returns <see cref="Value"/> as a <see cref="SimulationTime"/> if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.StopTime"/>.
    /// Otherwise a <see cref="SimulationTime"/> with a <see cref="SimulationTime.TotalNanoseconds"/> or 0 will be returned.
    /// </summary>
    /// <returns>
    /// Returns the <see cref="Value"/> as <see cref="SimulationTime"/> if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.StopTime"/>.
    /// Otherwise <see cref="SimulationTime"/> with a <see cref="SimulationTime.TotalNanoseconds"/> or 0.
    /// </returns>
    public SimulationTime StopTime => SimulationSetting == SimulationSetting.StopTime && Value is SimulationTime simulationTime ? simulationTime : SimulationTime.Zero;

    /// <summary>
    /// Converts to string.
    /// </summary>
    /// <returns>Returns all properties and their values as string.</returns>
    public override string ToString()
    {
        // Only the raw pair is printed, labelled with the setting's enum name. For example, a 1 ms
        // step prints "StepTime = 0.001". A null value prints nothing after the equals sign.
        return $"{nameof(SimulationSettingEventArgs)} " +
            $"{{ " +
            $"{SimulationSetting} = {Value}" +
            $" }}";
    }
}
