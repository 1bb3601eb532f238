namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Represents a file.
/// </summary>
public interface IFile
{
    /// <summary>
    /// Gets the kind of the file.
    /// </summary>
    /// <value>The kind of the file.</value>
    FileKind FileKind { get; }

    /// <summary>
    /// Gets the full server file path.
    /// </summary>
    /// <value>The full server file path.</value>
    string FullServerFilePath { get; }

    /// <summary>
    /// Gets the port number of the file transfer protocol.
    /// </summary>
    /// <value>The port number of the file transfer protocol.</value>
    int Port { get; }

    /// <summary>
    /// Gets the file transfer protocol.
    /// </summary>
    /// <value>The file transfer protocol.</value>
    ProtocolKind Protocol { get; }

    /// <summary>
    /// Gets the server file path relative to the FTP data directory.
    /// </summary>
    /// <value>The server file path relative to the FTP data directory.</value>
    string RelativeServerFilePath { get; }
}
