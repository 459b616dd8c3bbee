using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a DIM sweep against the generator level.</summary>
    [MeasurementContext(MeasurementType.DimLevelSweep)]
    public class SteppedDimSweepContext : MeasurementContextKind<DimGeneratorKind, SteppedDimSweepSettingsKind>, ISettlingInfo
    {
        public SteppedDimSweepContext()
            : base(new DimGeneratorKind(), new SteppedDimSweepSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.DimSettling));
        }

        /// <summary>The DIM products read are those of the measurement mode.</summary>
        protected internal override ChannelSignal[] ReadingSignals(OmDataChannelCollection input, ResultKindBase result)
        {
            return WithDimProducts(base.ReadingSignals(input, result), Settings.MeasurementMode.Value);
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
