/*
 * Reads the port and executable path of a local simulator from an XML config file named after the
 * requested version. The lookup and read run under one static lock, so concurrent calls are
 * serialized. If the file is missing, an error is logged and the default simulator port with an
 * empty path is returned. Any failure while reading or parsing gives the same fallback, but is
 * logged only as a trace. Both values come from direct children of the root element, qualified
 * with the namespace in Ns.
 */
namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Config
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;
    using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
    using torneTec.Common.ProductApis.VeosSimulationAccess.Properties;

    internal static class SimulatorConfigFileReader
    {
        private const string ExecutablePath = nameof(ExecutablePath);
        private const string VeosKernelServicePort = nameof(VeosKernelServicePort);
        private static readonly object LockObject = new object();
        private static readonly XNamespace Ns = "http://tornetec.de/VEOS/4.5";

        public static (int Port, string ExecutablePath) ReadConfigForLocalSimulator(Version veosVersion)
        {
            lock (LockObject)
            {
                var configDirectoryPath = GetVeosConfigDirectoryPath();
                // ToString(2) keeps only major and minor, so a version of 4.5.1 looks for
                // "4.5.config".
                var configFilePath = Path.Combine(configDirectoryPath, $"{veosVersion.ToString(2)}.config");
                if (!File.Exists(configFilePath))
                {
                    EventForwarder.Error(string.Format(Resources.CouldNotFindLocalConfig, veosVersion, configFilePath), null);
                    return (Utilities.DefaultSimulatorPort, string.Empty);
                }

                try
                {
                    var root = XElement.Load(configFilePath);
                    // Element only finds direct children of the root whose names carry the Ns
                    // namespace, so an unqualified or nested element makes this throw and the
                    // caller gets the fallback.
                    var executablePathElement = root.Element(Ns + ExecutablePath) ?? throw ElementNotFound(ExecutablePath, configFilePath);
                    var portElement = root.Element(Ns + VeosKernelServicePort) ?? throw ElementNotFound(VeosKernelServicePort, configFilePath);
                    // A port text that is not an integer throws here and falls through to the
                    // fallback handler below.
                    if (!int.TryParse(portElement.Value, out var port))
                    {
                        throw InvalidFormat(VeosKernelServicePort);
                    }

                    return (port, executablePathElement.Value);
                }
                catch (Exception e)
                {
                    // The missing-element and bad-port exceptions thrown above also land here, so
                    // callers never see an exception from a malformed file.
                    EventForwarder.Trace($"Could not read {configFilePath}. The following exception will be ignored: {Utilities.GetReason(e)}", null);
                    return (Utilities.DefaultSimulatorPort, string.Empty);
                }
            }
        }

        private static string GetVeosConfigDirectoryPath()
        {
            // On non-Windows systems the directory is a fixed absolute path.
            if (!RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
            {
                // Linux/MacOS
                return Path.Combine(new[] { "/opt", "tornetec", "share", "veos", "config" });
            }

            // The Create option makes the common application data folder exist before its path is
            // returned.
            var programData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolderOption.Create);
            return Path.Combine(programData, "tornetec", "veos", "config");
        }

        private static InvalidOperationException ElementNotFound(string elementName, string configFilePath)
        {
            return new InvalidOperationException($"Could not find {elementName} in {configFilePath}.");
        }

        private static InvalidOperationException InvalidFormat(string elementName)
        {
            return new InvalidOperationException($"Could not parse {elementName}.");
        }
    }
}
