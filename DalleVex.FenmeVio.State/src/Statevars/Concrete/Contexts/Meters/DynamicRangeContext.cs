using System;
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
    /// The context of a dynamic range measurement: a full-level reading, then one at the
    /// generator's level ratio.
    /// </summary>
    [MeasurementContext(MeasurementType.DynamicRange)]
    public class DynamicRangeContext : MeasurementContextKind<DynamicRangeGeneratorKind, BasicMeasurementSettingsKind>, ISettlingInfo
    {
        public DynamicRangeContext()
            : base(new DynamicRangeGeneratorKind(), new BasicMeasurementSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Signal, SettlingParametersType.Noise));
            AddMeasurementFilters();
        }

        /// <summary>The second reading is at the generator's level ratio.</summary>
        protected override double SecondReadingLevelRatio
        {
            get { return Math.Pow(10, Generator.LevelRatio.Value / 20); }
        }

        /// <summary>The settling of the readings the measurement settles.</summary>
        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }
    }
}
