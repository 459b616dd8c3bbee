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
    /// What the crosstalk frequency sweeps share: a sine swept in frequency and their crosstalk
    /// settling.
    /// </summary>
    public abstract class CrosstalkFrequencySweepBaseContext : MeasurementContextKind<SquareGeneratorKind, FrequencySweepSettingsKind>, ISettlingInfo
    {
        protected CrosstalkFrequencySweepBaseContext()
            : base(new SquareGeneratorKind(), new FrequencySweepSettingsKind())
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
