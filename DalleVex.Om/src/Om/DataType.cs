using System;
using DalleVex.API;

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
}

namespace DalleVex.API
{
    using DalleVex.Om;

    /// <summary>
    /// The data types in the API's terms. They stand beside the API's SourceDataType, so that a
    /// file that names SourceDataType converts to and from it without importing DalleVex.Om.
    /// </summary>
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
    
        /// <summary>
        /// The API's name for the data: the member of the same name, else Measured for measured
        /// data, CustomData for custom data and Imported for the rest.
        /// </summary>
        public static SourceDataType ToSourceDataType(this DataType type)
        {
            if (Enum.IsDefined(typeof(SourceDataType), type.ToString()))
                return (SourceDataType)Enum.Parse(typeof(SourceDataType), type.ToString());
            if (type == DataType.CustomData)
                return SourceDataType.CustomData;
            return type.IsMeasured() || type == DataType.Meter || type == DataType.Monitor ? SourceDataType.Measured : SourceDataType.Imported;
        }

        /// <summary>
        /// The data type the API's name stands for: the member of the same name, else XYSpectrum
        /// for imported data and Measured for the rest.
        /// </summary>
        public static DataType ToDataType(this SourceDataType type)
        {
            if (Enum.IsDefined(typeof(DataType), type.ToString()))
                return (DataType)Enum.Parse(typeof(DataType), type.ToString());
            return type == SourceDataType.Imported ? DataType.XYSpectrum : DataType.Measured;
        }
    }
}
