using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Axis;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The units a result's graph shows a run's data in: a level is read in the unit of the signal
    /// path's domain (volts from an analog input, FS from a digital one, seconds or unit intervals
    /// of jitter), and an axis that shows a level of another domain takes the new domain's unit.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The base units of levels in each domain (<see cref="SignalPathSetupContext.GetAxisDataBaseUnit"/>).</summary>
        private static readonly Unit[] DomainLevelUnits = { Unit.Volts, Unit.FS, Unit.Ui, Unit.JitterSeconds };

        /// <summary>
        /// The changes that make the axes of <paramref name="result"/>'s graph show
        /// <paramref name="data"/>: an axis whose unit is a level of another domain than the
        /// data's takes the data's unit family's unit of the same name, else its dB unit for a dB
        /// unit, else its base unit (dBV becomes dBFS, V becomes FS, dBrA the digital dBrA).
        /// </summary>
        private static IEnumerable<StatebaseChange> DisplayUnitChanges(ResultKindBase result, Data data)
        {
            Unit? x = null, y = null;
            switch (data)
            {
                case OmMeterDataChannelCollection meter:
                    y = meter.Unit;
                    break;
                case HarmonicDataChannelCollection bars:
                    y = bars.YUnit;
                    break;
                case OmDataChannelCollectionList list:
                    OmDataChannelCollection measured = list.AllData.LastOrDefault();
                    x = measured?.XUnit;
                    y = measured?.YUnit;
                    break;
            }
            return new[] { DomainUnitChange(result.Graph.XAxis, x), DomainUnitChange(result.Graph.DataAxis, y) }.Where(c => c != null);
        }

        private static StatebaseChange DomainUnitChange(AxisConfigKind axis, Unit? dataUnit)
        {
            Unit shown = axis.DisplayUnit.Value;
            if (dataUnit == null || shown.IsInSameFamily(dataUnit.Value)
                || !DomainLevelUnits.Contains(shown.GetBaseUnit()) || !DomainLevelUnits.Contains(dataUnit.Value.GetBaseUnit()))
                return null;
            IList<Unit> family = dataUnit.Value.GetUnitFamily();
            Unit unit = family.Where(u => u.GetUnitString() == shown.GetUnitString()).Concat(family.Where(u => shown.IsDb() && u.IsDb()))
                .DefaultIfEmpty(dataUnit.Value.GetBaseUnit()).First();
            return new ScalarChange(axis.DisplayUnit, unit);
        }
    }
}
