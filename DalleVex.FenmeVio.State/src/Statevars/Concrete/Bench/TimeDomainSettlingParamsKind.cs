using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// How one channel of a bench mode meter is judged settled: after a delay (a time and a number
    /// of cycles), a number of readings within a tolerance (percent) over a time or a number of
    /// cycles, flat or averaged; readings below the floor (in the meter's unit) count as settled
    /// at the floor.
    /// </summary>
    public class TimeDomainSettlingParamsKind : ContainerKind
    {
        public TimeDomainSettlingParamsKind(string name = "Channel_0", SettlingMeterType meterType = SettlingMeterType.RmsLevel)
            : base(name)
        {
            MeterType = meterType;
            Unit floorUnit = FloorUnitOf(meterType);
            SettlingType = Add(new EnumKind<SettlingAlgorithmEx>("SettlingType", SettlingAlgorithmEx.Flat));
            SettlingTime = Add(new DoubleKind("SettlingTime", Unit.Seconds, 0.06, null, 0));
            SettlingCycles = Add(new DoubleKind("SettlingCycles", Unit.Count, 3, null, 0));
            DelayTime = Add(new DoubleKind("DelayTime", Unit.Seconds, 0.02, null, 0));
            DelayCycles = Add(new DoubleKind("DelayCycles", Unit.Count, 3, null, 0));
            Tolerance = Add(new DoubleKind("Tolerance", Unit.Percent, meterType == SettlingMeterType.Phase ? 0.2 : 1, null, 0));
            Floor = Add(new DoubleKind("Floor", floorUnit, DefaultFloorOf(floorUnit), Add(new EnumKind<Unit>("FloorDisplayUnit", floorUnit)), 0));
            Points = Add(new IntKind("Points", meterType == SettlingMeterType.Frequency ? 1 : 3, 1));
        }

        /// <summary>The meter the settings are for.</summary>
        public SettlingMeterType MeterType { get; }

        public EnumKind<SettlingAlgorithmEx> SettlingType { get; }

        public DoubleKind SettlingTime { get; }

        public DoubleKind SettlingCycles { get; }

        public DoubleKind DelayTime { get; }

        public DoubleKind DelayCycles { get; }

        public DoubleKind Tolerance { get; }

        public DoubleKind Floor { get; }

        /// <summary>How many readings in a row must lie within the tolerance.</summary>
        public IntKind Points { get; }

        /// <summary>The unit a meter's readings, and so its floor, are in.</summary>
        public static Unit FloorUnitOf(SettlingMeterType meterType)
        {
            switch (meterType)
            {
                case SettlingMeterType.Frequency:
                case SettlingMeterType.SampleRate:
                    return Unit.Hertz;
                case SettlingMeterType.Phase:
                    return Unit.Degrees;
                case SettlingMeterType.AverageJitterLevel:
                    return Unit.Seconds;
                case SettlingMeterType.DcxOhms:
                    return Unit.Ohms;
                case SettlingMeterType.BitError:
                    return Unit.Count;
                case SettlingMeterType.Gain:
                case SettlingMeterType.ImdRatio:
                case SettlingMeterType.LevelRatio:
                case SettlingMeterType.SinadRatio:
                case SettlingMeterType.ThdNRatio:
                case SettlingMeterType.CrestFactor:
                    return Unit.Ratio;
                default:
                    return Unit.Volts;
            }
        }

        private static double DefaultFloorOf(Unit unit)
        {
            switch (unit)
            {
                case Unit.Volts:
                    return 1e-6;
                case Unit.Ratio:
                    return 1e-5;
                case Unit.Seconds:
                    return 1e-12;
                default:
                    return 0;
            }
        }
    }
}
