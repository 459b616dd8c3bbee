using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a stepped level sweep (level, THD+N against the generator level).</summary>
    [MeasurementContext(MeasurementType.SteppedLevelSweep)]
    public class SteppedLevelSweepContext : MeasurementContextKind<SquareGeneratorKind, SteppedLevelSweepSettingsKind>, ISettlingInfo
    {
        public SteppedLevelSweepContext()
            : base(new SquareGeneratorKind(), new SteppedLevelSweepSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Level, SettlingParametersType.ThdN, SettlingParametersType.RmsLevelAcPlusDc));
            SweepParams = Add(new LevelSweepParams());
            LevelWasClipped = AddTransient(new BoolKind("LevelWasClipped"));
            AddMeasurementFilters();
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }

        public LevelSweepParams SweepParams { get; }

        /// <summary>Whether a level of the last sweep was held to what the output can give; the sweep's generator keeps it.</summary>
        public BoolKind LevelWasClipped { get; }
    }
}
