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
    /// The context of a crosstalk measurement with the driven channels chosen by the generator's
    /// channel settings.
    /// </summary>
    [MeasurementContext(MeasurementType.CrosstalkCustom)]
    public class CrosstalkCustomContext : MeasurementContextKind<SquareGeneratorKind, BasicMeasurementSettingsKind>, ISettlingInfo
    {
        public CrosstalkCustomContext()
            : base(new SquareGeneratorKind(), new BasicMeasurementSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Crosstalk));
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
