using System;

namespace DalleVex.CustomProcessing
{
    [Serializable]
    public class TelviRixXyData : TelviRixDataObject
    {
        public readonly string XUnit;
        /// <summary>
        /// Each channel has its own X array, unlike TelviRixAcquisitionData which shares one.
        /// </summary>
        public readonly double[][] XValues;
        public readonly string YUnit;
        public readonly double[][] YValues;

        public TelviRixXyData(double[][] xValues, string xUnit, double[][] yValues, string yUnit, string[] channelNames = null)
            : base(channelNames)
        {
            XUnit = xUnit;
            XValues = xValues;
            YUnit = yUnit;
            YValues = yValues;
        }
    }
}
