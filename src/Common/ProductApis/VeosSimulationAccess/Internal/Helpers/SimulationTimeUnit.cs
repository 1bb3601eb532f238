/*
 * Gives the number of nanoseconds in each unit, used as scale factors when parsing and formatting
 * times.
 */
namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{
    internal enum SimulationTimeUnit : long
    {
        Ns = 1L,
        Us = 1000L,
        Ms = 1_000_000L,
        S = 1_000_000_000L,
        M = 60_000_000_000L,
        H = 3_600_000_000_000L,
        D = 24 * 3_600_000_000_000L,
        Y = 365 * 24 * 3_600_000_000_000L
    }
}
