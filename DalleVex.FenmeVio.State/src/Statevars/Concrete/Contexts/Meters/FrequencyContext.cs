/*
 * Sets up the frequency meter context with frequency settling and exposes those items through
 * ISettlingInfo.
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
    /// <summary>The context of a frequency meter.</summary>
    [MeasurementContext(MeasurementType.Frequency)]
    public class FrequencyContext : SinusoidalMeasurementContextWithGenerator, ISettlingInfo
    {
        public FrequencyContext()
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Frequency));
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
