/*
 * Computes the configuration directory once, at construction: a folder under common application
 * data on Windows, otherwise a fixed path under /opt.
 */
using System.IO;
using System.Runtime.InteropServices;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{
    internal class SimulationAccessEnvironment
    {
        public SimulationAccessEnvironment()
        {
            // The Create option makes only the base folder if it is missing; the appended
            // subfolders are not created here.
            this.VeosConfigDirectoryPath = RuntimeInformation.IsOSPlatform(OSPlatform.Windows)
                ? Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData, System.Environment.SpecialFolderOption.Create), "tornetec", "veos", "config")
                : Path.Combine("/opt", "tornetec", "share", "veos", "config");
        }

        public string VeosConfigDirectoryPath { get; }
    }
}
