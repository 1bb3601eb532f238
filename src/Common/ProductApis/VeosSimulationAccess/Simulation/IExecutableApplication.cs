using System;
using System.Collections.Generic;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents an executable application.
/// </summary>
public interface IExecutableApplication
{
    /// <summary>
    /// Gets the application processes.
    /// </summary>
    /// <value>The application processes.</value>
    IReadOnlyList<IApplicationProcess> ApplicationProcesses { get; }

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
    /// Gets the file path.
    /// </summary>
    /// <value>The file path.</value>
    string FilePath { get; }

    /// <summary>
    /// Gets the hash.
    /// </summary>
    /// <value>The hash.</value>
    string Hash { get; }

    /// <summary>
    /// Gets the application ID.
    /// </summary>
    /// <value>The application ID.</value>
    Guid Id { get; }

    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <value>The name.</value>
    string Name { get; }
}
