/*
 * Sets up the level and gain meter with settling for two readings and with measurement filters.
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
    /// <summary>The context of a level and gain meter.</summary>
    [MeasurementContext(MeasurementType.LevelAndGain)]
    public class LevelAndGainContext : SinusoidalMeasurementContextWithGenerator, ISettlingInfo
    {
        public LevelAndGainContext()
        {
            // Settles both the level and the AC plus DC RMS level; AddMeasurementFilters then adds
            // the filter settings after Settling.
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Level, SettlingParametersType.RmsLevelAcPlusDc));
            AddMeasurementFilters();
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
