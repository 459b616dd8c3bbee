using System;
using System.Linq;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The DIM (dynamic intermodulation) signal and its readings: the DIM generator plays the
    /// square and the sine its waveform fixes, and the DIM meter and level sweep read the products
    /// of the square's fundamental with the sine (<see cref="ChannelSignal.DimTones"/>) against the sine.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>
        /// The DIM generator's signal at time <paramref name="t"/>, of the rms of a sine of peak 1:
        /// its low tone and its high sine, 4:1 peak to peak (1:1 for a waveform named so). The low
        /// tone of a DIM waveform is a square, its odd harmonics below half the run's rate, through
        /// the first-order lowpass its name gives (30 kHz for DIM 30, 100 kHz for DIM 100); of the
        /// others a sine.
        /// </summary>
        private static double DimSignal(DimGeneratorKind generator, double t, double rate)
        {
            DimWaveform waveform = generator.SelectedDimWaveform.Value;
            double low = generator.SquareFrequency.Value, high = generator.SineFrequency.Value;
            double lowpass = waveform == DimWaveform.DIM_30 ? 30000 : waveform == DimWaveform.DIM_100 ? 100000 : double.PositiveInfinity;
            double highPeak = waveform == DimWaveform.Smpte_Itot_11k_60Hz_ref250Hz_1to1 ? 1 : 0.25;
            double value = highPeak * Math.Sin(2 * Math.PI * high * t), power = highPeak * highPeak / 2;
            int highest = IsDim(waveform) ? (int)Math.Ceiling(rate / 2 / low) - 1 : 1;
            for (int k = 1; k <= highest; k += 2)
            {
                double cut = k * low / lowpass, peak = (IsDim(waveform) ? 4 / (Math.PI * k) : 1) / Math.Sqrt(1 + cut * cut);
                value += peak * Math.Sin(2 * Math.PI * k * low * t - Math.Atan(cut));
                power += peak * peak / 2;
            }
            return value / Math.Sqrt(2 * power);
        }

        /// <summary>Whether a waveform is a DIM one, a square and a sine (DIM 30, DIM 100, DIM-B, DIM-B8).</summary>
        private static bool IsDim(DimWaveform waveform)
        {
            return waveform == DimWaveform.DIM_30 || waveform == DimWaveform.DIM_100 || waveform == DimWaveform.DIM_B || waveform == DimWaveform.DIM_B8;
        }

        /// <summary>
        /// The signals with the DIM generator's square and sine frequencies where it plays a DIM
        /// waveform, and the DIM products the mode reads: U1 to U9 (IEC 60268-3), or U4 and U5;
        /// none for the emulation, whose products the settings do not give.
        /// </summary>
        protected ChannelSignal[] WithDimProducts(ChannelSignal[] signals, DimMode mode)
        {
            var generator = RunGenerator as DimGeneratorKind;
            if (generator == null || !IsDim(generator.SelectedDimWaveform.Value))
                return signals;
            int[] products = mode == DimMode.U1U9 ? Enumerable.Range(1, 9).ToArray() : mode == DimMode.U4U5 ? new[] { 4, 5 } : null;
            foreach (ChannelSignal signal in signals)
            {
                signal.DimTones = new[] { generator.SquareFrequency.Value, generator.SineFrequency.Value };
                signal.DimProducts = products;
            }
            return signals;
        }
    }
}
