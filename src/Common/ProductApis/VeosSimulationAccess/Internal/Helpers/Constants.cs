/*
 * Holds fixed identifiers for this access module: its resource-based module name, its module
 * numbers, and the display names of the service and the simulator.
 */
using torneTec.Common.ProductApis.VeosSimulationAccess.Properties;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;

internal static class Constants
{
    public static readonly string ModuleName = Resources.ModuleNameVeosAccess;

    public const int MainModuleNumber = 99;
    public const int SubModuleNumber = 910;

    public const string ServiceName = "VEOS Simulation Service";
    public const string SimulatorName = "VEOS Simulator";
}
