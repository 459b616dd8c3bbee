using System;
using System.Linq;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The settling of the bench mode meters, by input.</summary>
        public TimeDomainSettlingParamsCollectionKind[] TimeDomainSettling { get; } =
            Enumerable.Range(0, InputSettingsArrayKind.InputCount).Select(i => new TimeDomainSettlingParamsCollectionKind(i)).ToArray();

        /// <summary>The bench mode's time recorder.</summary>
        public TimeSweepSettingsKind TimeSweepSettings { get; } = new TimeSweepSettingsKind();

        /// <summary>The frequency of each channel of an input, settled as the input's bench settling says when <paramref name="settle"/> is set, else one reading.</summary>
        public double[] GetSettledFrequencyReadings(int inputIndex, Action<double, string> progress, bool settle)
        {
            return GetSettledReadings(SettlingMeterType.Frequency, inputIndex, progress, settle);
        }

        /// <summary>The settled RMS level of each channel of an input.</summary>
        public double[] GetSettledLevelReadings(int inputIndex, Action<double, string> progress)
        {
            return GetSettledReadings(SettlingMeterType.RmsLevel, inputIndex, progress, true);
        }

        /// <summary>Progress is the part of the input's settling timeout gone by, in percent.</summary>
        private double[] GetSettledReadings(SettlingMeterType meter, int inputIndex, Action<double, string> progress, bool settle)
        {
            var info = new SettlingMeterInfoCollection();
            info.Add(inputIndex, meter);
            DateTime start = DateTime.Now;
            double timeout = TimeDomainSettling[inputIndex].Timeout.Value;
            return BenchModeKind.MakeSettledReading(this, info,
                () => progress?.Invoke(Math.Min(100.0, 100.0 * (DateTime.Now - start).TotalSeconds / timeout), string.Empty), settle).Single().Readings;
        }
    }
}
