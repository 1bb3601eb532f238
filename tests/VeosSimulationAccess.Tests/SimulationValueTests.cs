/*
 * Checks parsing, formatting and range limits of SimulationTime and Factor without any simulator.
 * Times become whole nanoseconds, and factors are doubles with a named maximum.
 */
using torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;
using Xunit;

namespace VeosSimulationAccess.Tests;

/// <summary>Simulation time and factor values as a caller writes them.</summary>
public class SimulationValueTests
{
    [Fact]
    public void SimulationTimeParsesUnitsAndInfinity()
    {
        // Units are case-insensitive, a space is allowed, and a comma works as the decimal
        // separator, so 1.5 ms is 1,500,000 ns either way.
        Assert.Equal(1_500_000L, SimulationTime.FromString("1.5ms").TotalNanoseconds);
        Assert.Equal(1_500_000L, SimulationTime.FromString("1,5 MS").TotalNanoseconds);
        // A bare number counts as seconds, so "2" becomes 2,000,000,000 ns.
        Assert.Equal(2_000_000_000L, SimulationTime.FromString("2").TotalNanoseconds);
        // "inf" maps to MaxTime and prints as Infinity, while finite values print in seconds, so
        // 1.5 s prints as 1.5.
        Assert.Equal(SimulationTime.MaxTime, SimulationTime.FromString("inf"));
        Assert.Equal("Infinity", SimulationTime.FromString("inf").ToString());
        Assert.Equal("1.5", SimulationTime.FromSeconds(1.5).ToString());
        Assert.True(SimulationTime.TryParse("3us", out var parsed));
        Assert.Equal(3_000L, parsed.TotalNanoseconds);
    }

    [Fact]
    public void SimulationTimeRejectsNegativeInvalidAndTooBigValues()
    {
        // Negative values are out of range. So is 293 years, since a long holds only about 292
        // years of nanoseconds. Unreadable text is a plain argument error, and blank text counts
        // as null.
        Assert.Throws<ArgumentOutOfRangeException>(() => SimulationTime.FromString("-1s"));
        Assert.Throws<ArgumentException>(() => SimulationTime.FromString("abc"));
        Assert.Throws<ArgumentOutOfRangeException>(() => SimulationTime.FromString("293y"));
        Assert.Throws<ArgumentNullException>(() => SimulationTime.FromString(" "));
        Assert.Throws<ArgumentOutOfRangeException>(() => SimulationTime.FromSeconds(-0.5));
        // TryParse reports the same failures by returning false instead of throwing, including an
        // exponent that overflows.
        Assert.False(SimulationTime.TryParse("-1", out _));
        Assert.False(SimulationTime.TryParse("abc", out _));
        Assert.False(SimulationTime.TryParse("293y", out _));
        Assert.False(SimulationTime.TryParse("1e20y", out _));
    }

    [Fact]
    public void FactorParsesNumbersAndMaximum()
    {
        // Factors also accept a comma decimal. Both "max" and positive infinity give the maximum,
        // which orders above One. Negatives and NaN are out of range, and words other than "max"
        // are argument errors.
        Assert.Equal(2.5, Factor.FromString("2,5").Value);
        Assert.True(Factor.FromString("max").IsMaxValue);
        Assert.True(Factor.FromDouble(double.PositiveInfinity).IsMaxValue);
        Assert.True(Factor.MaxValue.CompareTo(Factor.One) > 0);
        Assert.True(Factor.One.CompareTo(Factor.MaxValue) < 0);
        Assert.Throws<ArgumentOutOfRangeException>(() => Factor.FromString("-1"));
        Assert.Throws<ArgumentException>(() => Factor.FromString("fast"));
        Assert.Throws<ArgumentOutOfRangeException>(() => Factor.FromDouble(double.NaN));
    }
}
