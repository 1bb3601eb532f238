using System;
using System.Collections.Generic;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents an application process which is a member of an executable application.
/// </summary>
public interface IApplicationProcess
{
    /// <summary>
    /// Gets the application ID.
    /// </summary>
    /// <value>The application ID.</value>
    uint ApplicationId { get; }

    /// <summary>
    /// Gets the author.
    /// </summary>
    /// <value>The author.</value>
    string Author { get; }

    /// <summary>
    /// Gets the build time.
    /// </summary>
    /// <value>The build time.</value>
    DateTime BuildTime { get; }

    /// <summary>
    /// Gets the description.
    /// </summary>
    /// <value>The description.</value>
    string Description { get; }

    /// <summary>
    /// Gets the drift value.
    /// </summary>
    /// <value>The drift value.</value>
    Factor Drift { get; }

    /// <summary>
    /// Gets the features.
    /// </summary>
    /// <value>The features.</value>
    IReadOnlyList<IApplicationProcessFeature> Features { get; }

    /// <summary>
    /// Gets the hash.
    /// </summary>
    /// <value>The hash.</value>
    string Hash { get; }

    /// <summary>
    /// Gets the application process ID.
    /// </summary>
    /// <value>The application process ID.</value>
    Guid Id { get; }

    /// <summary>
    /// Gets the kind.
    /// </summary>
    /// <value>The kind.</value>
    ApplicationProcessKind Kind { get; }

    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <value>The name.</value>
    string Name { get; }

    /// <summary>
    /// Gets the normalized name.
    /// </summary>
    /// <value>The normalized name.</value>
    string NormalizedName { get; }

    /// <summary>
    /// Gets the offset.
    /// </summary>
    /// <value>The offset.</value>
    SimulationTime Offset { get; }
}
