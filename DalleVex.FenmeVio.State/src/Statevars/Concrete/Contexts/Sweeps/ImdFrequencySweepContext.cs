using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of an IMD frequency sweep; the IMD standard is the generator's.</summary>
    [MeasurementContext(MeasurementType.ImdFrequencySweep)]
    public class ImdFrequencySweepContext : MeasurementContextKind<SquareGeneratorKind, ImdFrequencySweepSettingsKind>, ISettlingInfo
    {
        public ImdFrequencySweepContext()
            : base(SquareGeneratorKind.Imd(), new ImdFrequencySweepSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Imd));
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }

        /// <summary>A step sets the tone the sweep type names: the first, or the second with the generator's first.</summary>
        protected override (double First, double? Second) StepTones(double stepFrequency)
        {
            return Settings.SweepType.Value == ImdFrequencySweepType.Frequency2 ? (Generator.Frequency.Clipped.Value, stepFrequency) : (stepFrequency, (double?)null);
        }

        /// <summary>The IMD standard of the sweep (the generator's).</summary>
        public EnumKind<IMDType> ImdType
        {
            get { return Generator.ImdType; }
        }
    }
}
