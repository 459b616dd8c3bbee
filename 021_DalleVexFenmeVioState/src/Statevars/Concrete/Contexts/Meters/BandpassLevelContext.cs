using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a bandpass level meter.</summary>
    [MeasurementContext(MeasurementType.BandpassLevel)]
    public class BandpassLevelContext : MeasurementContextKind<SquareGeneratorKind, BandpassLevelSettingsKind>, ISettlingInfo
    {
        public BandpassLevelContext()
            : base(new SquareGeneratorKind(), new BandpassLevelSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Level));
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
