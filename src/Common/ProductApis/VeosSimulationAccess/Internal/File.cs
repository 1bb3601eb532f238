namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal
{
    /// <summary>
    /// Plain settable data holder for a file exchanged with the simulation server; nothing checks
    /// that the paths or port agree.
    /// </summary>
    internal class File : IFile
    {
        public ProtocolKind Protocol { get; set; }
        
        public FileKind FileKind { get; set; }

        public int Port { get; set; }

        public string FullServerFilePath { get; set; }

        public string RelativeServerFilePath { get; set; }
    }
}
