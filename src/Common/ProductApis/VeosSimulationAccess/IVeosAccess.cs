using System;
using torneTec.Common.ProductApis.VeosSimulationAccess.AccessRestriction;
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Represents a class for accessing and controlling the VEOS Simulator.
/// </summary>
public interface IVeosAccess: IDisposable
{
    /// <summary>
    /// Occurs when the connection of the VEOS end point is lost.
    /// </summary>
    event EventHandler<ConnectionLostEventArgs>? ConnectionLost;

    /// <summary>
    /// Occurs when the connection to the VEOS end point is reestablished.
    /// </summary>
    event EventHandler<ConnectionReestablishedEventArgs>? ConnectionReestablished;

    /// <summary>
    /// Gets the access level.
    /// </summary>
    /// <value>The access level.</value>
    AccessLevel AccessLevel { get; }

    /// <summary>
    /// Gets the connection state.
    /// </summary>
    /// <value>The connection state.</value>
    ConnectionState ConnectionState { get; }

    /// <summary>
    /// Gets the VEOS end point.
    /// </summary>
    /// <value>The VEOS end point.</value>
    IVeosEndPoint EndPoint { get; }

    /// <summary>
    /// Gets the simulation.
    /// </summary>
    /// <value>The simulation.</value>
    ISimulation Simulation { get; }

    /// <summary>
    /// Connects to the VEOS Simulator by using the shared access restriction settings (client settings).
    /// </summary>
    /// <returns>The result of connecting.</returns>
    /// <exception cref="VeosAccessException">Is thrown when starting VEOS fails.</exception>
    IConnectResult Connect();

    /// <summary>
    /// Connects to the VEOS Simulator by using the specified access restriction settings.
    /// </summary>
    /// <param name="settings">The connection setting.</param>
    /// <returns>The result of connecting.</returns>
    /// <exception cref="VeosAccessException">Is thrown when starting VEOS fails.</exception>
    IConnectResult Connect(ConnectSettings settings);

    /// <summary>
    /// Connects to the VEOS Simulator by using the shared access restriction settings (client settings).
    /// </summary>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of connecting.</returns>
    /// <exception cref="VeosAccessException">Is thrown when starting VEOS fails.</exception>
    IConnectResult Connect(CallOptions callOptions);

    /// <summary>
    /// Connects to the VEOS Simulator by using the specified access restriction settings.
    /// </summary>
    /// <param name="settings">The connection setting.</param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The result of connecting.</returns>
    /// <exception cref="VeosAccessException">Is thrown when starting VEOS fails.</exception>
    IConnectResult Connect(ConnectSettings settings, CallOptions callOptions);

    /// <summary>
    /// Disconnects from the VEOS Simulator.
    /// </summary>
    void Disconnect();

    /// <summary>
    /// Sets the access level.
    /// </summary>
    /// <param name="accessLevel">The access level.</param>
    void SetAccessLevel(AccessLevel accessLevel);

    /// <summary>
    /// Sets the access level.
    /// </summary>
    /// <param name="accessLevel">The access level.</param>
    /// <param name="callOptions">The call options.</param>
    void SetAccessLevel(AccessLevel accessLevel, CallOptions callOptions);
}
