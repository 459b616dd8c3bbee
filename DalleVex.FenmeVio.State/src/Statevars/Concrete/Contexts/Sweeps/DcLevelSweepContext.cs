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
    /// The context of a DC level sweep: a DC output stepped through its sweep, read after a delay
    /// for an acquisition time.
    /// </summary>
    [MeasurementContext(MeasurementType.DcLevelSweep)]
    public class DcLevelSweepContext : MeasurementContextKind<DcLevelSweepGeneratorKind, AcquisitionTimingSettingsKind>
    {
        public DcLevelSweepContext()
            : base(new DcLevelSweepGeneratorKind(), new AcquisitionTimingSettingsKind())
        {
            GeneratorActive.SetActiveRule(ActiveRuleType.Normal, () => Generator.On.Value, Generator.On);
            AddMeasurementFilters();
        }
    }
}
