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
    /// The context of a signal to noise ratio measurement (the signal, then the noise with the
    /// generator off).
    /// </summary>
    [MeasurementContext(MeasurementType.SignalToNoiseRatio)]
    public class SignalToNoiseRatioContext : MeasurementContextKind<SquareGeneratorKind, BasicMeasurementSettingsKind>, ISettlingInfo
    {
        public SignalToNoiseRatioContext()
            : base(new SquareGeneratorKind(), new BasicMeasurementSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Signal, SettlingParametersType.Noise));
            AddMeasurementFilters();
        }

        /// <summary>The noise is read with the generator off.</summary>
        protected override double SecondReadingLevelRatio
        {
            get { return 0; }
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
