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
            : base(new SquareGeneratorKind("Generator", new[] { SquarewaveGeneratorType.IMD }, SquarewaveGeneratorType.IMD), new ImdFrequencySweepSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Imd));
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }

        /// <summary>The IMD standard of the sweep (the generator's).</summary>
        public EnumKind<IMDType> ImdType
        {
            get { return Generator.ImdType; }
        }
    }
}
