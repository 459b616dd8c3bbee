/*
 * Exposes the lowpass filter settings of an inner ILowpassFilterMeasurement to COM clients. The
 * cutoff frequency is returned as a DoubleSetting wrapper, and the filter type is cast by numeric
 * value between the two enums.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class LowpassFilterMeasurement
    {
        internal DalleVex.API.ILowpassFilterMeasurement Instance { get; }
        internal LowpassFilterMeasurement(DalleVex.API.ILowpassFilterMeasurement instance)
        {
            // Stored without a null check; a null instance fails on the first member access.
            Instance = instance;
        }
        public DoubleSetting LowpassFilterFrequency
        {
            // A new DoubleSetting is built on every read, so each read returns a separate object.
            get { return new DoubleSetting(Instance.LowpassFilterFrequency); }
        }
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get => (MeasurementLowpassFilterType)Instance.LowpassFilterType;
            // The numeric cast does no range check, so the two enums must share values.
            set => Instance.LowpassFilterType = (DalleVex.API.MeasurementLowpassFilterType)value;
        }
    }
}
