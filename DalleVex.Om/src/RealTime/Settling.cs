using DalleVex.API;

namespace DalleVex.Om.RealTime
{
    public static class TimeDomainFilters
    {
        /// <summary>
        /// The settled readings of one analyzer input: for each of its channels the readings of each
        /// meter asked for (interleaved: channel, then meter), with the settling state of each.
        /// </summary>
        public class SettledValues
        {
            public SettledValues(int inputIndex, int numChs, double[] readings, SettlerState[] state)
            {
                InputIndex = inputIndex;
                NumChs = numChs;
                Readings = readings;
                State = state;
            }

            public int InputIndex { get; }
            public int NumChs { get; }
            public double[] Readings { get; }
            public SettlerState[] State { get; }
        }
    }

    public static class TimeDomainSettlingParams
    {
        /// <summary>How many readings a meter gives for an input of <paramref name="numChs"/> channels: one for the meters of the whole input (its sample rate, interface level, jitter, bit errors, the DCX), one per channel for the rest.</summary>
        public static int GetMeterChannelCount(int numChs, SettlingMeterType meterType)
        {
            switch (meterType)
            {
                case SettlingMeterType.SampleRate:
                case SettlingMeterType.DigitalInterfaceLevel:
                case SettlingMeterType.AverageJitterLevel:
                case SettlingMeterType.BitError:
                case SettlingMeterType.DcxOhms:
                case SettlingMeterType.DcxVolts:
                    return 1;
                default:
                    return numChs;
            }
        }
    }
}
