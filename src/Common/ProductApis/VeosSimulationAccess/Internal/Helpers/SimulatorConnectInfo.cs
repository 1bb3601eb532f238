/*
 * Immutable pairing of a simulator's port and executable path, both set once by the constructor
 * with no validation.
 */
namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{
    internal class SimulatorConnectInfo
    {
        public SimulatorConnectInfo(int port, string executablePath)
        {
            this.Port = port;
            this.ExecutablePath = executablePath;
        }

        public int Port { get; }

        public string ExecutablePath { get; }
    }
}
