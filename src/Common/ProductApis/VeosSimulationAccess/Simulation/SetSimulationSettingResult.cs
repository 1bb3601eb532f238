namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents the result of a set simulation setting process.
/// </summary>
public readonly record struct SetSimulationSettingResult
{
    /// <summary>
    /// Specifies whether the simulation setting has been change (true) or not.
    /// </summary>
    public bool SimulationSettingChanged { get; init; }

    /// <summary>
    /// Represent the simulation setting.
    /// </summary>
    public SimulationSetting SimulationSetting { get; init; }

    /// <summary>
    /// Represents the current value of the <see cref="SimulationSetting"/>.
    /// </summary>
    public object? Value { get; init; }

    /// <summary>
    /// Converts to string.
    /// </summary>
    /// <returns>
    /// Returns the type, all properties and their values as string.
    /// </returns>
    public override string ToString()
    {
        // The label is the setting's enum name rather than a property name, so the text reads like
        // "StopTime = 1.5". Value is formatted by its own ToString. A SimulationTime prints in
        // seconds with no unit, and MaxTime prints as "Infinity". A bool prints as True or False,
        // and a null Value leaves nothing after the equals sign. The typed accessors below return
        // data only when SimulationSetting matches and Value holds exactly that type. Any mismatch
        // reads as default Factor, false or SimulationTime.Zero. Through them, a disabled flag and
        // a setting of another kind look the same, while this text still shows the raw pair.
        return $"{nameof(SetSimulationSettingResult)} " +
            $"{{ " +
            $"{nameof(SimulationSettingChanged)} = {SimulationSettingChanged}" +
            $", {SimulationSetting} = {Value}" +
            $" }}";
    }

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
    public bool IsBusLoggingEnabled => (SimulationSetting == SimulationSetting.IsBusLoggingEnabled) && Value is bool flag && flag;

    /// <summary>
    /// Returns <see cref="Value"/> as a bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsSimulationLoggingEnabled"/>.
    /// Otherwise false will be returned.
    /// </summary>
    /// <returns>
    /// Returns the <see cref="Value"/> as bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsSimulationLoggingEnabled"/>.
    /// Otherwise false.
    /// </returns>
    public bool IsSimulationLoggingEnabled => (SimulationSetting == SimulationSetting.IsSimulationLoggingEnabled) && Value is bool flag && flag;

    /// <summary>
    /// Returns <see cref="Value"/> as a bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsXcpLoggingEnabled"/>.
    /// Otherwise false will be returned.
    /// </summary>
    /// <returns>
    /// Returns the <see cref="Value"/> as bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsXcpLoggingEnabled"/>.
    /// Otherwise false.
    /// </returns>
    public bool IsXcpLoggingEnabled => (SimulationSetting == SimulationSetting.IsXcpLoggingEnabled) && Value is bool flag && flag;

    /// <summary>
    /// Returns <see cref="Value"/> as a bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsEventTracingEnabled"/>.
    /// Otherwise false will be returned.
    /// </summary>
    /// <returns>
    /// Returns the <see cref="Value"/> as bool if <see cref="SimulationSetting"/> is <see cref="SimulationSetting.IsEventTracingEnabled"/>.
    /// Otherwise false.
    /// </returns>
    public bool IsEventTracingEnabled => (SimulationSetting == SimulationSetting.IsEventTracingEnabled) && Value is bool flag && flag;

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
}
