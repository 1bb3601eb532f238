using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using System.Globalization;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represents a time span in nanoseconds.
/// </summary>
public readonly struct SimulationTime : IComparable, IComparable<SimulationTime>, IEquatable<SimulationTime>
{
    /// <summary>
    /// Each value is the number of nanoseconds in one unit. The lower-case member name is the
    /// suffix the parsers accept, so renaming a member changes the accepted input. Enum.GetValues
    /// returns members sorted by value, which puts ns, us and ms before s. If s were tried first,
    /// "5ms" would match s, leave "5m" and fail instead of parsing.
    /// </summary>
    private enum SimulationTimeUnit : long
    {
        Ns = 1L,
        Us = 1000L,
        Ms = 1000000L,
        S = 1000000000L,
        /// <summary>
        /// "m" means minutes: 60 × 1000000000 ns. Milliseconds are "ms".
        /// </summary>
        M = 60000000000L,
        H = 3600000000000L,
        D = 86400000000000L,
        /// <summary>
        /// A year is fixed at 365 days: 365 × 86400000000000 ns, with no leap day.
        /// </summary>
        Y = 31536000000000000L
    }

    /// <summary>
    /// Defines a <see cref="SimulationTime"/> initialized to the highest value that is possible to achive.
    /// </summary>
    public static readonly SimulationTime MaxTime = new(long.MaxValue);

    /// <summary>
    /// Defines a <see cref="SimulationTime"/> initialized to zero.
    /// </summary>
    public static readonly SimulationTime Zero = new(0);

    /// <summary>
    /// Private so that values built outside this type go through the negative checks.
    /// default(SimulationTime) is also 0 ns, the same as Zero.
    /// </summary>
    private SimulationTime(long nanoseconds)
    {
        this.TotalNanoseconds = nanoseconds;
    }

    /// <summary>
    /// Gets the simulation time in seconds.
    /// </summary>
    public double TotalSeconds => TotalNanoseconds / (double)SimulationTimeUnit.S;

    /// <summary>
    /// Gets the simulation time in nanoseconds.
    /// </summary>
    public long TotalNanoseconds { get; }

    /// <summary>
    /// Returns the flag that indicates whether this SimulationTime has the highest value that is supported.
    /// </summary>
    public bool IsMaxTime => this.TotalNanoseconds == MaxTime.TotalNanoseconds;

    /// <summary>
    /// Compares the values of two <see cref="SimulationTime"/> objects.
    /// </summary>
    /// <param name="t1">The first SimulationTime value</param>
    /// <param name="t2">The second SimulationTime value</param>
    /// <returns>True if TotalNanoseconds are the same, false otherwise.</returns>
    public static bool operator ==(SimulationTime t1, SimulationTime t2) => t1.TotalNanoseconds == t2.TotalNanoseconds;

    /// <summary>
    /// Compares the values of two <see cref="SimulationTime"/> objects.
    /// </summary>
    /// <param name="t1">The first SimulationTime value</param>
    /// <param name="t2">The second SimulationTime value</param>
    /// <returns>True if TotalNanoseconds are different, false otherwise.</returns>
    public static bool operator !=(SimulationTime t1, SimulationTime t2) => !(t1.TotalNanoseconds == t2.TotalNanoseconds);

    /// <summary>
    /// Converts seconds to <see cref="SimulationTime"/>.
    /// </summary>
    /// <param name="seconds">Simulation time in seconds as floating point value.</param>
    /// <returns>Simulation time.</returns>
    /// <exception cref="ArgumentOutOfRangeException"><paramref name="seconds"/> is not a valid number or negative. See exception message for details.</exception>
    public static SimulationTime FromSeconds(double seconds)
    {
        // NaN is tested first because every comparison with NaN is false, so NaN would otherwise
        // reach the cast. PositiveInfinity maps to MaxTime before the range test can reject it.
        // The limit is about 9223372036.85 s, roughly 292 years. Adding 0.5 before the truncating
        // cast rounds to the nearest nanosecond: 1.0000000004 s gives 1000000000 ns, and
        // 1.0000000006 s gives 1000000001 ns.
        return double.IsNaN(seconds)
            ? throw new ArgumentOutOfRangeException(nameof(seconds), seconds, "Not a valid number.")
            : seconds < 0
            ? throw new ArgumentOutOfRangeException(nameof(seconds), seconds, "Negative value is not allowed.")
            : seconds == double.PositiveInfinity
            ? MaxTime
            : seconds > (long.MaxValue / (double)SimulationTimeUnit.S)
            ? throw new ArgumentOutOfRangeException(nameof(seconds), seconds, "Simulation time exceeds maximum.")
            : new SimulationTime((long)((seconds * (long)SimulationTimeUnit.S) + 0.5));
    }

    /// <summary>
    /// Converts nanoseconds to <see cref="SimulationTime"/>.
    /// </summary>
    /// <param name="nanoseconds">Simulation time in nanoseconds.</param>
    /// <returns>simulation time.</returns>
    public static SimulationTime FromNanoseconds(long nanoseconds)
    {
        // Zero is accepted; only negative values are rejected.
        return nanoseconds < 0
            ? throw new ArgumentOutOfRangeException(nameof(nanoseconds), nanoseconds, "Negative value is not allowed.")
            : new SimulationTime(nanoseconds);
    }

    /// <summary>
    /// Converts a simulation time string to a class instance.
    /// </summary>
    /// <param name="simulationTimeString">Input <see langword="string"/> containing simulation time.</param>
    /// <param name="simulationTime">
    ///     The result parameter containing a SimulationTime object if the operation succeeded, or null if the operation failed.<br/>
    ///     Note that this parameter is passed uninitialized; any value originally supplied in result will be overwritten.
    /// </param>
    /// <returns><see langword="true"/> if <paramref name="simulationTimeString"/> could be parsed successfully; otherwise, <see langword="false"/>.</returns>
    public static bool TryParse(string simulationTimeString, out SimulationTime simulationTime)
    {
        // On failure the out value stays at 0 ns, the same as Zero.
        simulationTime = default;

        if (string.IsNullOrWhiteSpace(simulationTimeString))
        {
            return false;
        }

        // This lower-cases the text, removes every space and reads a comma as the decimal point,
        // so "1,5 MS" becomes "1.5ms". A comma therefore cannot serve as a thousands separator:
        // "1,000.5" becomes "1.000.5" and fails.
        simulationTimeString = simulationTimeString.ToLowerInvariant().Replace(" ", "").Replace(",", ".");

        // Tested after spaces are removed, so " - 1" is caught. "-0" is also rejected even though
        // its value is zero.
        if (simulationTimeString.StartsWith('-'))
        {
            // Negative simulation times are not allowed.
            return false;
        }

        // Checked before the unit loop, so input the helper accepts as infinity never reaches the
        // number parser. It maps to MaxTime, which ToString prints as "Infinity".
        if (Utilities.IsInfinityValue(simulationTimeString))
        {
            simulationTime = MaxTime;
            return true;
        }

        foreach (SimulationTimeUnit value in Enum.GetValues(typeof(SimulationTimeUnit)))
        {
            string unit = value.ToString().ToLower();
            if (simulationTimeString.EndsWith(unit, StringComparison.OrdinalIgnoreCase))
            {
                // The first matching suffix decides. If the rest is not a number, the result is
                // false without trying another unit.
                return TryEvaluateNumber(simulationTimeString, unit.Length, (long)value, out simulationTime);
            }
        }

        // Without a unit suffix the number is taken as seconds: "2.5" gives 2500000000 ns.
        return TryEvaluateNumber(simulationTimeString, 0, (long)SimulationTimeUnit.S, out simulationTime);
    }

    /// <summary>
    /// Converts a simulation time string to a class instance.
    /// </summary>
    /// <param name="simulationTime">Input <see langword="string"/> containing simulation time.</param>
    /// <returns>Corresponding class instance.</returns>
    public static SimulationTime FromString(string simulationTime)
    {
        // Empty and whitespace-only text also throw ArgumentNullException, not ArgumentException.
        if (string.IsNullOrWhiteSpace(simulationTime))
        {
            throw new ArgumentNullException(paramName: nameof(simulationTime));
        }

        // This applies the same normalization as TryParse. Exception messages below therefore show
        // the normalized text, not the caller's original.
        simulationTime = simulationTime.ToLowerInvariant().Replace(" ", "").Replace(",", ".");

        if (simulationTime.StartsWith('-'))
        {
            throw new ArgumentOutOfRangeException(nameof(simulationTime), simulationTime, "Negative value is not allowed.");
        }

        if (Utilities.IsInfinityValue(simulationTime))
        {
            return MaxTime;
        }

        foreach (SimulationTimeUnit value in Enum.GetValues(typeof(SimulationTimeUnit)))
        {
            string unit = value.ToString().ToLower();
            if (simulationTime.EndsWith(unit, StringComparison.OrdinalIgnoreCase))
            {
                return EvaluateNumber(simulationTime, unit.Length, (long)value);
            }
        }

        // Without a unit suffix the number is taken as seconds, as in TryParse.
        return EvaluateNumber(simulationTime, 0, (long)SimulationTimeUnit.S);
    }

    /// <summary>
    /// Parsing as decimal keeps the unit multiplication exact: "1.5ms" is 1.5 × 1000000 = 1500000
    /// ns. NumberStyles.Float allows an exponent, so "1e3ms" is 1000000000 ns. Any fraction of a
    /// nanosecond left after multiplying is truncated by the cast. So "1.9ns" gives 1 ns, unlike
    /// FromSeconds, which rounds.
    /// </summary>
    private static SimulationTime EvaluateNumber(string input, int unitLength, long factor)
    {
        if (!decimal.TryParse(input.AsSpan(0, input.Length - unitLength), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal nanoseconds))
        {
            throw new ArgumentException("The following value is not a valid number: " + input + ".");
        }

        nanoseconds *= factor;

        // Checked before the cast because converting a decimal above long.MaxValue throws
        // OverflowException. For example, "292y" is 9208512000000000000 ns and passes, while
        // "293y" is about 9.24e18 ns and is rejected. Exactly long.MaxValue ns equals MaxTime and
        // prints as "Infinity".
        if (nanoseconds > long.MaxValue)
        {
            throw new ArgumentOutOfRangeException(nameof(input), input, $"The following value is larger than the maximum of {long.MaxValue} ns: {input}");
        }

        // A leading '-' was already rejected, but NumberStyles.Float also skips leading whitespace
        // other than spaces. So a tab before '-' reaches this point as a negative number.
        if (nanoseconds < 0)
        {
            throw new ArgumentOutOfRangeException(nameof(input), input, "The following value must not be negative: " + input + ".");
        }

        return FromNanoseconds((long)nanoseconds);
    }

    private static bool TryEvaluateNumber(string input, int unitLength, long factor, out SimulationTime simulationTime)
    {
        simulationTime = default;

        if (!decimal.TryParse(input.AsSpan(0, input.Length - unitLength), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal nanoseconds))
        {
            return false;
        }

        // A product beyond the decimal range, such as "1e20y", is too large as well.
        try
        {
            nanoseconds *= factor;
        }
        catch (OverflowException)
        {
            return false;
        }

        // Same bounds as EvaluateNumber, reported as false instead of an exception.
        if (nanoseconds > long.MaxValue || nanoseconds < 0)
        {
            return false;
        }

        simulationTime = FromNanoseconds((long)nanoseconds);

        return true;
    }

    /// <summary>
    /// Converts to string.
    /// </summary>
    /// <returns>Simulation time as string.</returns>
    public override string ToString()
    {
        // Prints whole seconds, then the fraction formatted with "#.#########". That format drops
        // the leading zero and trailing zeros and prints nothing for zero. So 1500000000 ns gives
        // "1" + ".5" = "1.5", 2000000000 ns gives "2", and 500 ns gives "0.0000005". No unit is
        // written, so TryParse reads the text back as seconds.
        return this.IsMaxTime
            ? "Infinity"
            : string.Format(CultureInfo.InvariantCulture, "{0}{1:#.#########}", TotalNanoseconds / (long)SimulationTimeUnit.S, TotalNanoseconds % (long)SimulationTimeUnit.S / (double)SimulationTimeUnit.S);
    }

    /// <summary>
    /// Gets hash code.
    /// </summary>
    /// <returns>Hash code.</returns>
    public override int GetHashCode()
    {
        return this.TotalNanoseconds.GetHashCode();
    }

    /// <summary>
    /// Compares two simulation time objects.
    /// </summary>
    /// <param name="other">Simulation time to compare.</param>
    /// <returns><see langword="true"/> if <paramref name="other"/> describes the same absolute time; otherwise, <see langword="false"/>.</returns>
    public bool Equals(SimulationTime other)
    {
        return this.TotalNanoseconds == other.TotalNanoseconds;
    }

    /// <summary>
    /// Compares current object to another that is boxed.
    /// </summary>
    /// <param name="obj">Boxed simulation time to compare.</param>
    /// <returns>
    /// <see langword="true"/> if <paramref name="obj"/> is a <see cref="SimulationTime"/> and describes the same absolute time;
    /// otherwise, <see langword="false"/>.
    /// </returns>
    public override bool Equals(object? obj)
    {
        // Only a boxed SimulationTime can be equal; a boxed long with the same count is not.
        return obj is SimulationTime other && this.TotalNanoseconds == other.TotalNanoseconds;
    }

    /// <inheritdoc/>
    public int CompareTo(SimulationTime other)
    {
        // Ordering is by nanoseconds, so MaxTime sorts after every other value.
        return this.TotalNanoseconds.CompareTo(other.TotalNanoseconds);
    }

    /// <inheritdoc/>
    public int CompareTo(object? obj)
    {
        // Null and any other type throw ArgumentException.
        return obj is SimulationTime other
            ? CompareTo(other)
            : throw new ArgumentException("Parameter is not of type SimulationTime", nameof(obj));
    }
}
