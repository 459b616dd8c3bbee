using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// the extensions for the measurand...
    /// </summary>    
    public static class MeasurandExtensions
    {
        /// <summary>
        /// Converts the MeasurandSource to its index value.
        /// </summary>
        /// <param name="source">The source to convert.</param>
        /// <returns>The index representing the source.</returns>
        public static int ToInt(this MeasurandSource source)
        {
            // Current maps to 0 and Completed to 1; ToMeasurandSource reverses this, and the two
            // must be changed together.
            switch (source)
            {
                case MeasurandSource.Current:
                    return 0;
                case MeasurandSource.Completed:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException(nameof(source), source, null);
            }
        }

        /// <summary>
        /// converts the index to measurand source...
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public static MeasurandSource ToMeasurandSource(this int index)
        {
            // Any index other than 0 or 1 throws ArgumentOutOfRangeException.
            switch (index)
            {
                case 0:
                    return MeasurandSource.Current;
                case 1:
                    return MeasurandSource.Completed;
                default:
                    throw new ArgumentOutOfRangeException(nameof(index), index, null);
            }
        }
    }
}
