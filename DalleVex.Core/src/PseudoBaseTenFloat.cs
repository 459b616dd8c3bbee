using System;

namespace DalleVex.Core
{
    /// <summary>
    /// A number held exactly in base ten as Mantissa x 10^Exponent, such as a gridline position,
    /// so that labels print without binary rounding noise.
    /// </summary>
    public class PseudoBaseTenFloat
    {
        public static readonly PseudoBaseTenFloat Zero = new PseudoBaseTenFloat(0L, 0);

        public PseudoBaseTenFloat(long mantissa, int exponent)
        {
            Mantissa = mantissa;
            Exponent = exponent;
        }

        /// <summary>
        /// Rounds a double to the given number of significant digits.
        /// </summary>
        public PseudoBaseTenFloat(double value, int significantDigits)
        {
            if (value == 0 || double.IsNaN(value) || double.IsInfinity(value))
            {
                Mantissa = 0;
                Exponent = 0;
                return;
            }
            int exponent = (int)Math.Floor(Math.Log10(Math.Abs(value))) - (significantDigits - 1);
            long mantissa = (long)Math.Round(value / Math.Pow(10, exponent));
            // Trailing zeros of the mantissa move into the exponent, so 1500 x 10^-3 becomes 15 x 10^-1.
            while (mantissa != 0 && mantissa % 10 == 0)
            {
                mantissa /= 10;
                exponent++;
            }
            Mantissa = mantissa;
            Exponent = exponent;
        }

        public long Mantissa { get; }

        public int Exponent { get; }

        /// <summary>10^Exponent: the value of one step of the mantissa.</summary>
        public double TenToTheExponent => Math.Pow(10, Exponent);

        public double Value => Exponent >= 0 ? Mantissa * Math.Pow(10, Exponent) : Mantissa / Math.Pow(10, -Exponent);

        /// <summary>
        /// The number of decimals needed to show the value exactly once it is scaled by
        /// 10^-scaleExponent (0 when it is a whole number at that scale).
        /// </summary>
        public int DecimalsAt(int scaleExponent)
        {
            if (Mantissa == 0)
            {
                return 0;
            }
            long m = Mantissa;
            int e = Exponent;
            while (m % 10 == 0)
            {
                m /= 10;
                e++;
            }
            return Math.Max(0, scaleExponent - e);
        }

        public override string ToString() => Value.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
    }
}
