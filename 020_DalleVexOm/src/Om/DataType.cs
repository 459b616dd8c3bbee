namespace DalleVex.Om
{
    /// <summary>What a set of result data holds, and where it came from.</summary>
    public enum DataType
    {
        Measured,
        Input,
        Output,
        Limit,
        Meter,
        Monitor,
        Numeric,
        Text,
        Graph,
        XYSpectrum,
        RawFast,
        RealTime,
        Harmonic,
        Harmonics,
        FreqResponseDb,
        FreqResponseDeg,
        FreqResponseRadians,
        CustomData,
    }

    public static class DataTypeExtensions
    {
        /// <summary>Whether the data was measured (acquired from the inputs), as opposed to imported, computed or set.</summary>
        public static bool IsMeasured(this DataType type)
        {
            switch (type)
            {
                case DataType.Measured:
                case DataType.Input:
                case DataType.Output:
                case DataType.RawFast:
                case DataType.RealTime:
                case DataType.Harmonic:
                case DataType.Harmonics:
                case DataType.FreqResponseDb:
                case DataType.FreqResponseDeg:
                case DataType.FreqResponseRadians:
                    return true;
                default:
                    return false;
            }
        }
    }
}
