/*
 * Sets up the sample rate meter with a square-wave generator, basic settings and sample rate
 * settling, and exposes the settling items through ISettlingInfo.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a sample rate meter.</summary>
    [MeasurementContext(MeasurementType.SampleRate)]
    public class SampleRateContext : MeasurementContextKind<SquareGeneratorKind, BasicMeasurementSettingsKind>, ISettlingInfo
    {
        public SampleRateContext()
            : base(new SquareGeneratorKind(), new BasicMeasurementSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.SampleRate));
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        /// <summary>
        /// Reads Settling.Items on every call, so it always reflects the current collection.
        /// </summary>
        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
