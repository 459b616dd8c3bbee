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
    /// The context of a common mode rejection measurement: the signal, then the common mode
    /// reading.
    /// </summary>
    public abstract class CmrrMeasurementContextBase : MeasurementContextKind<SquareGeneratorKind, BasicMeasurementSettingsKind>, ISettlingInfo
    {
        protected CmrrMeasurementContextBase()
            : base(new SquareGeneratorKind(), new BasicMeasurementSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.CmrrSignal, SettlingParametersType.CmrrCommonMode));
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
