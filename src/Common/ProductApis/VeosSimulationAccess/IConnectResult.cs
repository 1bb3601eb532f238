using System;
using System.Collections.Generic;
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Represents a result obtained by calling the <see cref="IVeosAccess.Connect()"/> method.
/// </summary>
public interface IConnectResult
{
    /// <summary>
    /// Gets the VEOS end point.
    /// </summary>
    /// <value>The VEOS end point.</value>
    IVeosEndPoint EndPoint { get; }

    /// <summary>
    /// Gets the executable application.
    /// </summary>
    /// <value>The executable application.</value>
    IExecutableApplication ExecutableApplication { get; }

    /// <summary>
    /// Gets the files.
    /// </summary>
    /// <value>The files.</value>
    IEnumerable<IFile> Files { get; }

    /// <summary>
    /// Gets the simulation state.
    /// </summary>
    /// <value>The simulation state.</value>
    SimulationState State { get; }

    /// <summary>
    /// Gets the elapsed real-time since simulation start.
    /// </summary>
    /// <value>The elapsed real-time since simulation start.</value>
    TimeSpan ElapsedRealTimeSinceSimulationStart { get; }
}
