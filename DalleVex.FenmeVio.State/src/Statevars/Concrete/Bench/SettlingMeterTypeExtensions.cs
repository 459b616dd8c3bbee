using System.Linq;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>How the settled meters, the bench meters and the meter results name each other.</summary>
    public static class SettlingMeterTypeExtensions
    {
        /// <summary>
        /// The data axis a settled meter reads, that of the bench meter of the same name (the
        /// bench meter types list the settling meters in their order).
        /// </summary>
        public static AxisDataType LookupDataAxis(this SettlingMeterType meterType)
        {
            return BenchModeMeterType.Elements[(int)meterType].DataAxis;
        }

        /// <summary>The bench meter that shows a meter result: the one of the same data axis; null for a result that no bench meter shows.</summary>
        public static BenchModeMeterType ToMonitor(this MeasurementResultType resultType)
        {
            return resultType.DisplayType != ResultDisplayType.Meter ? null
                : BenchModeMeterType.Elements.FirstOrDefault(m => m.DataAxis == resultType.DataAxis);
        }

        /// <summary>The meter result a bench meter shows: the plain (not derived) meter of its data axis.</summary>
        public static MeasurementResultType ToMeterResultType(this BenchModeMeterType meterType)
        {
            return MeasurementResultType.Elements.First(r => r.DisplayType == ResultDisplayType.Meter && !r.IsDerived && r.DataAxis == meterType.DataAxis);
        }
    }
}
