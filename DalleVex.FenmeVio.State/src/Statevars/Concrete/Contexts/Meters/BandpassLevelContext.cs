using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a bandpass level meter.</summary>
    [MeasurementContext(MeasurementType.BandpassLevel)]
    public class BandpassLevelContext : MeasurementContextKind<SquareGeneratorKind, BandpassLevelSettingsKind>, ISettlingInfo
    {
        public BandpassLevelContext()
            : base(new SquareGeneratorKind(), new BandpassLevelSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Level));
        }

        /// <summary>
        /// The levels are read through the bandpass filter: the rectangular band, or the fraction
        /// of an octave of the selectivity (1/24 for a window) around the frequency the filter is
        /// tuned to (the generator's, a fixed one, or the measured one).
        /// </summary>
        protected internal override ChannelSignal[] ReadingSignals(OmDataChannelCollection input, ResultKindBase result)
        {
            ChannelSignal[] signals = base.ReadingSignals(input, result);
            BandpassSelectivityType selectivity = Settings.Selectivity.Value;
            FilterTuningType tuning = Settings.FilterTuning.FilterTuningMode.Value;
            double octaves = selectivity == BandpassSelectivityType.Octave12 ? 1.0 / 12 : selectivity == BandpassSelectivityType.Octave9 ? 1.0 / 9
                : selectivity == BandpassSelectivityType.Octave6 ? 1.0 / 6 : selectivity == BandpassSelectivityType.Octave3 ? 1.0 / 3
                : selectivity == BandpassSelectivityType.Octave1 ? 1 : 1.0 / 24;
            foreach (ChannelSignal signal in signals)
            {
                double centre = tuning == FilterTuningType.FixedFrequency || tuning == FilterTuningType.Fixed ? Settings.FilterTuning.FixedTuningFrequency.Value
                    : tuning == FilterTuningType.GeneratorFrequency ? Generator.Frequency.Clipped.Value : signal.Reading(AxisDataType.Frequency);
                bool rectangular = selectivity == BandpassSelectivityType.RectangularBand || selectivity == BandpassSelectivityType.Rectangular;
                signal.HighpassFrequency = rectangular ? Settings.RectangularBandMinFreq.Value : centre * Math.Pow(2, -octaves / 2);
                signal.LowpassFrequency = rectangular ? Settings.RectangularBandMaxFreq.Value : centre * Math.Pow(2, octaves / 2);
            }
            return signals;
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
