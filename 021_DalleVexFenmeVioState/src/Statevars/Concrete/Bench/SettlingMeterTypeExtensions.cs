using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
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
    }
}
