/*
 * Turns a signal analyzer bandwidth choice into a sample rate by naming an analog input bandwidth
 * and reading that bandwidth's rate from the table in the other part of Enums, so both settings
 * share one set of rates.
 */
using System;
using DalleVex.API;

namespace DalleVex.Om.Common
{
    public static partial class Enums
    {
        /// <summary>
        /// The sample rate the signal analyzer runs at for a bandwidth, as for the analog input's
        /// bandwidths (<see cref="SampleRate(AdcBandwidth)"/>). MinSampleRate is the lowest of them;
        /// TrackSetup takes the signal path's rate and so has none of its own (0).
        /// </summary>
        public static double SampleRate(this SignalAnalyzerBandwidthType bandwidth)
        {
            // Each case only names an AdcBandwidth and the rate comes from that dictionary, so a
            // case naming a bandwidth missing from the table would throw KeyNotFoundException.
            switch (bandwidth)
            {
                case SignalAnalyzerBandwidthType.Bw3k: return SampleRate(AdcBandwidth.bw3k);
                case SignalAnalyzerBandwidthType.Bw3p5k: return SampleRate(AdcBandwidth.bw3p5k);
                case SignalAnalyzerBandwidthType.Bw5k: return SampleRate(AdcBandwidth.bw5k);
                case SignalAnalyzerBandwidthType.Bw7k: return SampleRate(AdcBandwidth.bw7k);
                case SignalAnalyzerBandwidthType.Bw10k: return SampleRate(AdcBandwidth.bw10k);
                case SignalAnalyzerBandwidthType.Bw20k44kHz: return SampleRate(AdcBandwidth.bw20k44kHz);
                case SignalAnalyzerBandwidthType.Bw20k: return SampleRate(AdcBandwidth.bw20k);
                case SignalAnalyzerBandwidthType.Bw40k88kHz: return SampleRate(AdcBandwidth.bw40k88kHz);
                // Bw40k takes bw45k's rate, 96000, and Bw80k below takes bw90k's, 192000.
                case SignalAnalyzerBandwidthType.Bw40k: return SampleRate(AdcBandwidth.bw45k);
                case SignalAnalyzerBandwidthType.Bw80k176kHz: return SampleRate(AdcBandwidth.bw80k176kHz);
                case SignalAnalyzerBandwidthType.Bw80k: return SampleRate(AdcBandwidth.bw90k);
                case SignalAnalyzerBandwidthType.Bw250k: return SampleRate(AdcBandwidth.bw250k);
                case SignalAnalyzerBandwidthType.Bw500k: return SampleRate(AdcBandwidth.bw500k);
                case SignalAnalyzerBandwidthType.Bw1M: return SampleRate(AdcBandwidth.bw1M);
                // Traces to 6400, the lowest rate these cases reach; bw1p75k's 4000 is never used
                // here.
                case SignalAnalyzerBandwidthType.MinSampleRate: return SampleRate(AdcBandwidth.bw3k);
                case SignalAnalyzerBandwidthType.TrackSetup: return 0;
                // Reached by an integer cast to the enum that names no member.
                default: throw new ArgumentOutOfRangeException(nameof(bandwidth), bandwidth, null);
            }
        }
    }
}
