namespace torneTec.Common.ProductApis.VeosSimulationAccess;

/// <summary>
/// Specifies the file transfer protocol.
/// </summary>
public enum ProtocolKind
{
    /// <summary>
    /// The protocol is unknown.
    /// </summary>
    Unknown,

    /// <summary>
    /// The <see href="https://en.wikipedia.org/wiki/File_Transfer_Protocol">FTP</see> protocol is used.
    /// </summary>
    Ftp
}
