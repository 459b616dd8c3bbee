using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a regulated frequency sweep (maximum output level against frequency).</summary>
    [MeasurementContext(MeasurementType.RegulatedFrequencySweep)]
    public class RegulatedFrequencySweepContext : MeasurementContextKind<SquareGeneratorKind, RegulatedFrequencySweepSettingsKind>, ISettlingInfo
    {
        public RegulatedFrequencySweepContext()
            : base(new SquareGeneratorKind(), new RegulatedFrequencySweepSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Level, SettlingParametersType.RmsLevelAcPlusDc, SettlingParametersType.ThdN_Accumulate));
            AddMeasurementFilters();
        }

        /// <summary>Each step of the sweep regulates the generator level to the target.</summary>
        protected override RegulationSettingsKind StepRegulation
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
