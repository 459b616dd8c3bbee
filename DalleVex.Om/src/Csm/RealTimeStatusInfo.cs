using System;
using System.Linq;
using DalleVex.Om.Common;

namespace DalleVex.Om.Csm
{
    /// <summary>
    /// What the instrument reports of its inputs and outputs while it runs: the domain of each input,
    /// the sample rate measured at each input and at the output, the fixed rates the inputs are set
    /// to, and the voltage ranges of the analog inputs and outputs. A new value replaces the old one
    /// (Statebase.RealTimeStatus).
    /// </summary>
    [Serializable]
    public class RealTimeStatusInfo
    {
        /// <summary>How far a measured rate may be from the fixed rate, relative, before it counts as out of range.</summary>
        public const double FixedRateTolerance = 0.005;

        public RealTimeStatusInfo(InputDomain[] inputDomains, double[] measuredInputSampleRates, double[] fixedInputRates,
            double measuredOutputSampleRate, double[] analogRangeVoltages, double[] analogOutputRangeVoltages)
        {
            InputDomains = inputDomains ?? new InputDomain[0];
            MeasuredInputSampleRates = measuredInputSampleRates ?? new double[0];
            FixedInputRates = fixedInputRates ?? new double[0];
            MeasuredOutputSampleRate = measuredOutputSampleRate;
            AnalogRangeVoltages = analogRangeVoltages ?? new double[0];
            AnalogOutputRangeVoltages = analogOutputRangeVoltages ?? new double[0];
        }

        public InputDomain[] InputDomains { get; }
        public double[] MeasuredInputSampleRates { get; }
        public double[] FixedInputRates { get; }
        public double MeasuredOutputSampleRate { get; }

        /// <summary>The full-scale voltage of each analog input range in use.</summary>
        public double[] AnalogRangeVoltages { get; }

        /// <summary>The full-scale voltage of each analog output range in use.</summary>
        public double[] AnalogOutputRangeVoltages { get; }

        /// <summary>
        /// True when an input with a fixed rate (above zero) measures a rate that is off that rate by
        /// more than <see cref="FixedRateTolerance"/>.
        /// </summary>
        public bool MeasuredInputRateOutOfRangeFromFixedRate
        {
            get
            {
                int n = Math.Min(FixedInputRates.Length, MeasuredInputSampleRates.Length);
                for (int i = 0; i < n; i++)
                {
                    double fixedRate = FixedInputRates[i];
                    if (fixedRate > 0 && Math.Abs(MeasuredInputSampleRates[i] - fixedRate) > fixedRate * FixedRateTolerance)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public override bool Equals(object obj)
        {
            return obj is RealTimeStatusInfo other
                   && InputDomains.SequenceEqual(other.InputDomains)
                   && MeasuredInputSampleRates.SequenceEqual(other.MeasuredInputSampleRates)
                   && FixedInputRates.SequenceEqual(other.FixedInputRates)
                   && MeasuredOutputSampleRate.Equals(other.MeasuredOutputSampleRate)
                   && AnalogRangeVoltages.SequenceEqual(other.AnalogRangeVoltages)
                   && AnalogOutputRangeVoltages.SequenceEqual(other.AnalogOutputRangeVoltages);
        }

        public override int GetHashCode()
        {
            return MeasuredOutputSampleRate.GetHashCode() ^ InputDomains.Length;
        }
    }
}
