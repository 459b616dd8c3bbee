/*
 * Carries one scalar value per channel and a shared unit into a custom computation, with optional
 * channel names and a property set from the base class.
 */
using System;

namespace DalleVex.CustomProcessing
{
    [Serializable]
    public class TelviRixInputScalarData : TelviRixDataObject
    {
        public readonly double[] Values;
        public readonly string Unit;

        public TelviRixInputScalarData(double[] values, string unit, string[] channelNames = null) :
            base(channelNames)
        {
            Values = values;
            Unit = unit;
        }
    }
}
