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
    /// The context of an IMD sweep against the generator level; the IMD standard is the
    /// generator's.
    /// </summary>
    [MeasurementContext(MeasurementType.ImdLevelSweep)]
    public class SteppedImdSweepContext : MeasurementContextKind<SquareGeneratorKind, SteppedImdSweepSettingsKind>, ISettlingInfo
    {
        public SteppedImdSweepContext()
            : base(SquareGeneratorKind.Imd(), new SteppedImdSweepSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.ImdRatio, SettlingParametersType.Level));
            SweepParams = Add(new LevelSweepParams());
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }

        public LevelSweepParams SweepParams { get; }
    }
}
