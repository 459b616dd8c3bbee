using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of a bandpass level reading: the filter's selectivity (a window, a fraction of
    /// an octave, or a rectangular band) and its tuning.
    /// </summary>
    public class BandpassLevelSettingsKind : MeasurementSettingsKind
    {
        public BandpassLevelSettingsKind()
        {
            Selectivity = Add(new EnumKind<BandpassSelectivityType>("Selectivity", BandpassSelectivityType.Octave24));
            RectangularBandMinFreq = Add(new DoubleKind("RectangularBandMinFreq", Unit.Hertz, 20, null, 0));
            RectangularBandMaxFreq = Add(new DoubleKind("RectangularBandMaxFreq", Unit.Hertz, 20000, null, 0));
            FilterTuning = Add(new FilterTuningKind("FilterTuning"));
            RectangularBandMinFreq.SetActiveRule(ActiveRuleType.Normal, IsRectangular, Selectivity);
            RectangularBandMaxFreq.SetActiveRule(ActiveRuleType.Normal, IsRectangular, Selectivity);
        }

        public EnumKind<BandpassSelectivityType> Selectivity { get; }

        /// <summary>The lower edge of a rectangular band.</summary>
        public DoubleKind RectangularBandMinFreq { get; }

        /// <summary>The upper edge of a rectangular band.</summary>
        public DoubleKind RectangularBandMaxFreq { get; }

        public FilterTuningKind FilterTuning { get; }

        private bool IsRectangular()
        {
            return Selectivity.Value == BandpassSelectivityType.RectangularBand || Selectivity.Value == BandpassSelectivityType.Rectangular;
        }
    }
}
