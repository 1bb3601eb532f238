namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal;

using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Holds information about a file.
/// </summary>
internal sealed record FileInformation : IFile
{
    /// <inheritdoc />
    public FileKind FileKind { get; init; }

    /// <inheritdoc />
    public required string FullServerFilePath { get; init; }

    /// <inheritdoc />
    public int Port { get; init; }

    /// <inheritdoc />
    public ProtocolKind Protocol { get; init; }

    /// <inheritdoc />
    public required string RelativeServerFilePath { get; init; }
}
