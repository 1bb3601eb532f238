/*
 * Converts simulation times between nanosecond counts and text. Convert writes whole seconds
 * followed by up to nine fractional digits, so 1_500_000_000 becomes "1.5", 2_000_000_000 becomes
 * "2", and long.MaxValue becomes the infinity text. Parse normalizes the input, maps the infinity
 * words to long.MaxValue, strips a unit suffix and scales the number by that unit's nanosecond
 * value. Input without a suffix counts as seconds.
 */
namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers
{
    using System;
    using System.Globalization;
    using System.Text;
    using torneTec.Common.ProductApis.VeosSimulationAccess.Exceptions;
    using torneTec.Common.ProductApis.VeosSimulationAccess.Properties;

    internal static class SimulationTimeParser
    {
        public static string Convert(long nanoseconds)
        {
            if (nanoseconds == 0L)
            {
                return "0";
            }

            if (nanoseconds == long.MaxValue)
            {
                return Resources.InfinitySpecialValue;
            }

            var sb = new StringBuilder();
            if (nanoseconds < 0L)
            {
                sb.Append('-');
                nanoseconds = -nanoseconds;
            }

            sb.Append(nanoseconds / (long)SimulationTimeUnit.S);
            // Zero is written as nothing by the custom format, so a whole number of seconds gets
            // no decimal point. For 500_000_000 this writes ".5" after "0".
            sb.AppendFormat(CultureInfo.InvariantCulture, "{0:#.#########}", (nanoseconds % (long)SimulationTimeUnit.S) / (double)SimulationTimeUnit.S);
            return sb.ToString();
        }

        public static long Parse(string input, string propertyName)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                throw new VeosAccessInvalidArgumentException(string.Format(Resources.MustNotBeEmpty, propertyName));
            }

            // The input is lowercased and stripped of spaces, and a decimal comma is read as a
            // point, so " 1,5 MS" becomes "1.5ms".
            input = input.ToLowerInvariant().Replace(" ", string.Empty).Replace(",", ".");
            if (Utilities.IsInfinityValue(input))
            {
                return long.MaxValue;
            }

            // Enum.GetValues returns the units sorted by value, so "ns", "us" and "ms" are tested
            // before "s". Otherwise "5ms" would match "s" and fail on "5m".
            foreach (SimulationTimeUnit unit in Enum.GetValues(typeof(SimulationTimeUnit)))
            {
                string unitName = unit.ToString().ToLower();
                if (input.EndsWith(unitName))
                {
                    return EvaluateNumber(input, unitName.Length, (long)unit, propertyName);
                }
            }

            return EvaluateNumber(input, 0, (long)SimulationTimeUnit.S, propertyName);
        }

        private static long EvaluateNumber(string input, int unitLength, long factor, string propertyName)
        {
            decimal? number = null;
            // Only the text before the suffix is parsed, with invariant culture and float style,
            // so exponents such as "1e3" are accepted.
            if (decimal.TryParse(input.AsSpan(0, input.Length - unitLength), NumberStyles.Float, CultureInfo.InvariantCulture, out var dec))
            {
                number = dec;
            }

            if (number == null)
            {
                throw new VeosAccessInvalidArgumentException(string.Format(Resources.IsNotAValidNumber, propertyName));
            }

            // The product is computed in decimal and checked before the cast. For example, "1.5ms"
            // gives 1.5 × 1_000_000 = 1_500_000.
            number *= factor;
            if (number > long.MaxValue)
            {
                throw new VeosAccessInvalidArgumentException(string.Format(Resources.MustNotBeTooBig, long.MaxValue, propertyName));
            }

            if (number < 0)
            {
                throw new VeosAccessInvalidArgumentException(string.Format(Resources.MustNotBeNegative, propertyName));
            }

            // The cast drops any fraction of a nanosecond, so "0.5ns" gives 0.
            return (long)number;
        }
    }
}
