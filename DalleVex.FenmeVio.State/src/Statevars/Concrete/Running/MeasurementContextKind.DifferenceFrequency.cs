using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Running a difference frequency distortion sweep (ANSI S3.22, IEC 60118): each step plays
    /// the swept tone with a second tone of equal level a set difference below it, and reads the
    /// difference frequency products of the pair (DFD: the second order at the difference, the
    /// third at each tone's distance beyond the other), in all and of each order.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>How far below the swept tone a difference frequency sweep plays its second tone (Hz); NaN for a measurement that plays none.</summary>
        protected virtual double DifferenceFrequency
        {
            get { return double.NaN; }
        }

        /// <summary>
        /// The tones a sweep's step at <paramref name="stepFrequency"/> plays: the step's frequency
        /// as the first, and the second tone of a difference frequency sweep (none below the
        /// generator's lowest frequency), else the generator's own second.
        /// </summary>
        protected virtual (double First, double? Second) StepTones(double stepFrequency)
        {
            double second = stepFrequency - DifferenceFrequency;
            return (stepFrequency, second >= SquareGeneratorKind.MinFrequency ? second : (double?)null);
        }

        /// <summary>
        /// The reading of trace <paramref name="trace"/> of a result of <paramref name="traces"/>
        /// traces a channel: with several (the difference frequency distortion products), the IMD
        /// products of one order each, the second order first.
        /// </summary>
        private static double TraceReading(ChannelSignal signal, AxisDataType axis, int trace, int traces)
        {
            if (traces > 1)
                signal.ImdOrders = new[] { trace + 2 };
            return signal.Reading(axis);
        }
    }
}
