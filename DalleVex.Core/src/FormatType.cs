namespace DalleVex.Core
{
    /// <summary>How a number is written: see SIFormatStringRecord.</summary>
    public enum FormatType
    {
        /// <summary>Fixed decimals, e.g. "-6.021".</summary>
        Fixed,
        /// <summary>Fixed decimals after an SI prefix, e.g. "1.500 k".</summary>
        SI,
        /// <summary>Mantissa and exponent, e.g. "1.500E-03".</summary>
        Exponential,
        /// <summary>A span of seconds written with a TimeSpan format, e.g. "01:02:03.500".</summary>
        Time
    }
}
