using System;
using System.Net;
using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Represents a class that provides factory methods for creating <see cref="IVeosAccess"/> objects and for finding
/// <see cref="IVeosEndPoint"/> objects.
/// </summary>
public interface IVeosAccessFactory
{
    /// <summary>
    /// Occurs when new message is available.
    /// </summary>
    event EventHandler<MessageEventArgs>? Message;

    /// <summary>
    /// Gets the current VEOS version.
    /// </summary>
    /// <value>The current VEOS version.</value>
    Version CurrentVersion { get; }

    /// <summary>
    /// Gets or sets the minimal severity of the messages. This value only affects how messages are fired in the
    /// <see cref="Message"/> event.
    /// </summary>
    /// <value>The minimal severity.</value>
    Severity MinimalSeverity { get; set; }

    /// <summary>
    /// Creates a new <see cref="IVeosAccess"/> object which uses the current VEOS version.
    /// </summary>
    /// <param name="ipAddress">
    /// The IP address of the host on which the VEOS SimulatorManager is running.
    /// </param>
    /// <returns>The object of the <see cref="IVeosAccess"/> type.</returns>
    /// <exception cref="VeosAccessInvalidArgumentException">Is thrown when the provided address is invalid.</exception>
    IVeosAccess CreateVeosAccess(IPAddress ipAddress);

    /// <summary>
    /// Creates a new <see cref="IVeosAccess"/> object.
    /// </summary>
    /// <param name="ipAddress">
    /// The IP address of the host on which the VEOS SimulatorManager is running.
    /// </param>
    /// <param name="veosVersion">The VEOS version.</param>
    /// <returns>The object of the <see cref="IVeosAccess"/> type.</returns>
    /// <exception cref="VeosAccessInvalidArgumentException">Is thrown when the provided address is invalid.</exception>
    IVeosAccess CreateVeosAccess(IPAddress ipAddress, Version veosVersion);

    /// <summary>
    /// Searches for a VEOS end point by using the specified IP address and the current VEOS version to find out
    /// whether a VEOS SimulatorManager with the current VEOS version is running on the remote host.
    /// </summary>
    /// <param name="ipAddress">
    /// The IP address of the host on which the VEOS SimulatorManager should be running.
    /// </param>
    /// <returns>
    /// The object of the <see cref="IVeosEndPoint"/> type when the VEOS end point was found, <see langword="null"/>
    /// otherwise.
    /// </returns>
    IVeosEndPoint? FindVeosEndPoint(IPAddress ipAddress);

    /// <summary>
    /// Searches for a VEOS end point by using the specified IP address and VEOS version to find out whether a VEOS
    /// SimulatorManager with the specified VEOS version is running on the remote host.
    /// </summary>
    /// <param name="ipAddress">
    /// The IP address of the host on which the VEOS SimulatorManager should be running.
    /// </param>
    /// <param name="veosVersion">The VEOS version.</param>
    /// <returns>
    /// The object of the <see cref="IVeosEndPoint"/> type when the VEOS end point was found, <see langword="null"/>
    /// otherwise.
    /// </returns>
    IVeosEndPoint? FindVeosEndPoint(IPAddress ipAddress, Version veosVersion);

    /// <summary>
    /// Searches for a VEOS end point by using the specified IP address and the current VEOS version to find out
    /// whether a VEOS SimulatorManager with the current VEOS version is running on the remote host.
    /// </summary>
    /// <param name="ipAddress">
    /// The IP address of the host on which the VEOS SimulatorManager should be running.
    /// </param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>
    /// The object of the <see cref="IVeosEndPoint"/> type when the VEOS end point was found, <see langword="null"/>
    /// otherwise.
    /// </returns>
    IVeosEndPoint? FindVeosEndPoint(IPAddress ipAddress, CallOptions callOptions);

    /// <summary>
    /// Searches for a VEOS end point by using the specified IP address and VEOS version to find out whether a VEOS
    /// SimulatorManager with the specified VEOS version is running on the remote host.
    /// </summary>
    /// <param name="ipAddress">
    /// The IP address of the host on which the VEOS SimulatorManager should be running.
    /// </param>
    /// <param name="veosVersion">The VEOS version.</param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>
    /// The object of the <see cref="IVeosEndPoint"/> type when the VEOS end point was found, <see langword="null"/>
    /// otherwise.
    /// </returns>
    IVeosEndPoint? FindVeosEndPoint(IPAddress ipAddress, Version veosVersion, CallOptions callOptions);

    /// <summary>
    /// Scans for VEOS end points provided by VEOS SimulatorManager instances with the current VEOS version.
    /// </summary>
    /// <returns>The object of the <see cref="IScanResult"/> type.</returns>
    IScanResult ScanForVeosEndPoints();

    /// <summary>
    /// Scans for VEOS end points provided by VEOS SimulatorManager instances with the specified VEOS version.
    /// </summary>
    /// <param name="veosVersion">The VEOS version.</param>
    /// <returns>The object of the <see cref="IScanResult"/> type.</returns>
    IScanResult ScanForVeosEndPoints(Version veosVersion);

    /// <summary>
    /// Scans for VEOS end points provided by VEOS SimulatorManager instances with the current VEOS version.
    /// </summary>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The object of the <see cref="IScanResult"/> type.</returns>
    IScanResult ScanForVeosEndPoints(CallOptions callOptions);

    /// <summary>
    /// Scans for VEOS end points provided by VEOS SimulatorManager instances with the specified VEOS version.
    /// </summary>
    /// <param name="veosVersion">The VEOS version.</param>
    /// <param name="callOptions">The call options.</param>
    /// <returns>The object of the <see cref="IScanResult"/> type.</returns>
    IScanResult ScanForVeosEndPoints(Version veosVersion, CallOptions callOptions);

    /// <summary>
    /// Shuts down the VEOS SimulatorManager with the current VEOS version running on a remote host.
    /// </summary>
    /// <param name="ipAddress">The IP address of the remote host.</param>
    /// <param name="ignoreAccessRestriction">
    /// <see langword="true"/> to ignore the access restriction, <see langword="false"/> otherwise.
    /// </param>
    /// <exception cref="VeosAccessInvalidArgumentException">Is thrown when the provided address is invalid.</exception>
    void Shutdown(IPAddress ipAddress, bool ignoreAccessRestriction);

    /// <summary>
    /// Shuts down the VEOS SimulatorManager with the specified VEOS version running on a remote host.
    /// </summary>
    /// <param name="ipAddress">The IP address of the remote host.</param>
    /// <param name="veosVersion">The VEOS version.</param>
    /// <param name="ignoreAccessRestriction">
    /// <see langword="true"/> to ignore the access restriction, <see langword="false"/> otherwise.
    /// </param>
    /// <exception cref="VeosAccessInvalidArgumentException">Is thrown when the provided address is invalid.</exception>
    void Shutdown(IPAddress ipAddress, Version veosVersion, bool ignoreAccessRestriction);

    /// <summary>
    /// Shuts down the VEOS SimulatorManager with the current VEOS version running on a remote host.
    /// </summary>
    /// <param name="ipAddress">The IP address of the remote host.</param>
    /// <param name="ignoreAccessRestriction">
    /// <see langword="true"/> to ignore the access restriction, <see langword="false"/> otherwise.
    /// </param>
    /// <param name="callOptions">The call options.</param>
    /// <exception cref="VeosAccessInvalidArgumentException">Is thrown when the provided address is invalid.</exception>
    void Shutdown(IPAddress ipAddress, bool ignoreAccessRestriction, CallOptions callOptions);

    /// <summary>
    /// Shuts down the VEOS SimulatorManager with the specified VEOS version running on a remote host.
    /// </summary>
    /// <param name="ipAddress">The IP address of the remote host.</param>
    /// <param name="veosVersion">The VEOS version.</param>
    /// <param name="ignoreAccessRestriction">
    /// <see langword="true"/> to ignore the access restriction, <see langword="false"/> otherwise.
    /// </param>
    /// <param name="callOptions">The call options.</param>
    /// <exception cref="VeosAccessInvalidArgumentException">Is thrown when the provided address is invalid.</exception>
    void Shutdown(IPAddress ipAddress, Version veosVersion, bool ignoreAccessRestriction, CallOptions callOptions);
}
