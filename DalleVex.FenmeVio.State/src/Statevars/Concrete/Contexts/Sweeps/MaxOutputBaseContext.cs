using System.Collections.Generic;
using DalleVex.Om;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What the maximum output measurements share: a generator regulated to a target reading.</summary>
    public abstract class MaxOutputBaseContext<TGen> : MeasurementContextKind<TGen, MaxOutputSettingsKind>, ISettlingInfo
        where TGen : GeneratorKind
    {
        protected MaxOutputBaseContext(TGen generator)
            : base(generator, new MaxOutputSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.ThdN, SettlingParametersType.Amplitude, SettlingParametersType.RmsLevelAcPlusDc));
            AddMeasurementFilters();
        }

        /// <summary>A run regulates the generator to the target before it measures.</summary>
        protected override RegulationSettingsKind RunRegulation
        {
            get { return Settings.RegulationSettings; }
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
