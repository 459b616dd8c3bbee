using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a bandpass level sweep against the generator level.</summary>
    [MeasurementContext(MeasurementType.BandpassLevelSweep)]
    public class BandpassLevelSweepContext : MeasurementContextKind<SquareGeneratorKind, BandpassLevelSettingsKind>, ISettlingInfo
    {
        public BandpassLevelSweepContext()
            : base(new SquareGeneratorKind(), new BandpassLevelSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Level));
            SweepParams = Add(new LevelSweepParams());
            LevelWasClipped = AddTransient(new BoolKind("LevelWasClipped"));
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
