using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using System;
using System.Globalization;

namespace torneTec.Common.ProductApis.VeosSimulationAccess.Simulation;

/// <summary>
/// Represent a positive factor value.</summary>
public readonly struct Factor
  : IComparable
  , IComparable<Factor>
  , IEquatable<Factor>
{
    /// <summary>
    /// Represents the maximal value.</summary>
    public static readonly Factor MaxValue = new Factor(double.PositiveInfinity);

    /// <summary>
    /// Represents a value of one.</summary>
    public static readonly Factor One = new Factor(1.0);

    /// <summary>
    /// Initializes a new instance; positive infinity is stored as zero.</summary>
    private Factor(double value)
    {
        // Positive infinity is stored as 0.0, so MaxValue and a factor built from 0.0 hold the
        // same value, compare equal, and both report IsMaxValue.
        if(double.IsPositiveInfinity(value))
        {
          value = 0.0;
        }

        this.Value = value;
  }

    /// <summary>
    /// The value of the time factor.</summary>
    public double Value { get; }

    /// <summary>
    /// Whether this instance is the max value.</summary>
    public bool IsMaxValue => this == MaxValue;

    /// <summary>
    /// Operator == passes parameters to Equal.</summary>
    /// <param name="t1">First argument to operator ==.</param>
    /// <param name="t2">Second argument to operator ==.</param>
    /// <returns><c>true</c>, if both arguments are equal, <c>false</c> otherwise.</returns>
    public static bool operator ==(Factor t1, Factor t2) => t1.Equals(t2);

    /// <summary>
    /// Operator != passes parameters to Equal.</summary>
    /// <param name="t1">First argument to operator !=.</param>
    /// <param name="t2">Second argument to operator !=.</param>
    /// <returns><c>true</c>, if both arguments are unequal, <c>false</c> otherwise.</returns>
    public static bool operator !=(Factor t1, Factor t2) => !t1.Equals(t2);

    /// <summary>
    /// Tries to initialize an instance of the <see cref="Factor"/> type with a <c>double</c> value.</summary>
    /// <param name="value">The <c>double</c> value with which the factor is initialized.
    /// Must be a positive value.</param>
    /// <returns>Returns a new instance of the <see cref="Factor"/> type.</returns>
    public static Factor FromDouble(double value)
    {
        // NaN is checked before the sign, so it always reports as not a valid number, whatever its
        // sign bit.
        if(double.IsNaN(value))
        {
          throw new ArgumentOutOfRangeException(nameof(value), value, "Not a valid number.");
        }

        // IsNegative reads the sign bit, so -0.0 is rejected as well as negative numbers.
        if(double.IsNegative(value))
        {
          throw new ArgumentOutOfRangeException(nameof(value), value, "Negative value is not allowed.");
        }

        // Infinity maps to the shared MaxValue. The constructor would store 0.0 either way.
        if(double.IsPositiveInfinity(value))
        {
          return MaxValue;
        }

        return new Factor(value);
    }

    /// <summary>
    /// Tries to initialize an instance of the <see cref="Factor"/> type with a <c>string</c> value.</summary>
    /// <param name="value">The string value (e.g. "1.0" or "1,0") with which the factor is initialized.
    /// Must be a positive value.</param>
    /// <returns>Returns a new instance of the <see cref="Factor"/> type.</returns>
    public static Factor FromString(string value)
    {
        if(string.IsNullOrWhiteSpace(value))
        {
          throw new ArgumentNullException(nameof(value));
        }

        // Lowercasing gives the infinity check a single spelling. Replacing commas lets decimal
        // commas parse: "1,5" becomes 1.5, but "1,000" becomes "1.000", which is 1.
        value = value.ToLowerInvariant().Replace(",", ".");

        if(Utilities.IsInfinityValue(value))
        {
          return MaxValue;
        }

        // The invariant culture keeps the result independent of the machine's culture.
        // NumberStyles.Float accepts a sign, an exponent and surrounding white space, but no
        // thousands separators.
        if(!double.TryParse(value, System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
        {
          throw new ArgumentException("Not a valid number.", nameof(value));
        }

        // A successful parse does not exclude NaN, so it is checked separately.
        if(double.IsNaN(number))
        {
          throw new ArgumentException("Not a valid number.", nameof(value));
        }

        // "-0" parses to -0.0, which passes this comparison.
        if(number < 0.0)
        {
          throw new ArgumentOutOfRangeException(nameof(value), value, "Negative value is not allowed.");
        }

        // A parsed overflow such as "1e400" yields positive infinity, which the constructor stores
        // as MaxValue's 0.0.
        return new Factor(number);
    }

    /// <summary>
    /// Returns the value of this instance as <c>double</c>.</summary>
    /// <returns>The value of this instance.</returns>
    public double ToDouble() => this.Value;

    /// <summary>
    /// Returns a text representation of this instance.</summary>
    /// <returns>Gets the text representation of this instance.</returns>
    public override string ToString() => this.Value.ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// Gets the hash code of this object.</summary>
    /// <returns>The hash code of the value.</returns>
    public override int GetHashCode() => this.Value.GetHashCode();

    /// <summary>
    /// Implements the <see cref="IEquatable{T}"/> interface.</summary>
    /// <param name="other">A <see cref="Factor"/> object.</param>
    /// <returns>True if the two factors are considered to be equal, False otherwise.</returns>
    public bool Equals(Factor other)
    {
        // Values closer than 1e-9 count as equal, e.g. 1.0 and 1.0000000005.
        return (double.IsPositiveInfinity(this.Value) && double.IsPositiveInfinity(other.Value))
            || (Math.Abs(this.Value - other.Value) < 1e-9);
    }

    /// <summary>
    /// Determines whether the specified object is equal to this instance.</summary>
    /// <param name="obj">A <see cref="Factor"/> object.</param>
    /// <returns>True if the two factors are considered to be equal, False otherwise.</returns>
    public override bool Equals(object obj)
    {
        return obj is Factor factor && Equals(factor);
    }

    /// <summary>
    /// Implements the <see cref="IComparable{T}"/> interface.</summary>
    /// <param name="other">A <see cref="Factor"/> object.</param>
    /// <returns>A value that indicates the relative order of the objects being compared.</returns>
    public int CompareTo(Factor other)
    {
        // MaxValue, stored as 0.0, sorts after every other factor. The rest is an exact
        // comparison, without the tolerance Equals applies.
        return this.IsMaxValue || other.IsMaxValue
            ? this.IsMaxValue.CompareTo(other.IsMaxValue)
            : this.Value.CompareTo(other.Value);
  }

    /// <summary>
    /// Implements the <see cref="IComparable"/> interface.</summary>
    /// <param name="obj">A <see cref="Factor"/> object.</param>
    /// <returns>A value that indicates the relative order of the objects being compared.</returns>
    public int CompareTo(object obj)
    {
        if(obj is Factor other)
        {
          return CompareTo(other);
        }

        // A null argument also throws, since it is not a Factor.
        throw new ArgumentException($"Parameter is not of type {nameof(Factor)}", nameof(obj));
  }
}
