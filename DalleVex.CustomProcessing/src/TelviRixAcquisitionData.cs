using System;
using System.Linq;

namespace DalleVex.CustomProcessing
{
    /// <summary>
    /// This class is used to pass acquired data from a custom generator or processing
    /// to TelviRix. Used when implementing a CustomGenerator or CustomProcessing.
    /// </summary>
    [Serializable]
    public class TelviRixAcquisitionData : TelviRixDataObject
    {
        /// <summary>
        /// No argument is checked; yValues is expected to hold one array per channel.
        /// </summary>
        public TelviRixAcquisitionData(string xUnit, double[] xValues, string yUnit, double[][] yValues, double sampleRate, string[] channelNames = null)
            : base(channelNames)
        {
            XUnit = xUnit;
            XValues = xValues;
            YUnit = yUnit;
            YValues = yValues;
            SampleRate = sampleRate;
        }

        /// <summary>
        /// Values for the X axis.
        /// </summary>
        public readonly double[] XValues;

        /// <summary>
        /// X axis unit.
        /// </summary>
        public readonly string XUnit;

        /// <summary>
        /// One array of Y values per channel, sharing the single XValues array.
        /// </summary>
        public readonly double[][] YValues;

        /// <summary>
        /// Y axis unit. Must be one of the TelviRix predefined unit types.
        /// </summary>
        public readonly string YUnit;

        public readonly double SampleRate;
    }
}
