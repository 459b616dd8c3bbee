using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of an ANSI S3.22 distortion frequency sweep.</summary>
    [MeasurementContext(MeasurementType.AnsiS322ImdFrequencySweep)]
    public class AnsiS322ImdFrequencySweepMeasurementContext : MeasurementContextKind<SquareGeneratorKind, FrequencySweepSettingsKind>, ISettlingInfo
    {
        public AnsiS322ImdFrequencySweepMeasurementContext()
            : base(new SquareGeneratorKind(), new FrequencySweepSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.AnsiS322TotalFrequencyDistortion));
        }

        /// <summary>Each step's second tone is 125 Hz below the swept one.</summary>
        protected override double DifferenceFrequency
        {
            get { return 125; }
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
