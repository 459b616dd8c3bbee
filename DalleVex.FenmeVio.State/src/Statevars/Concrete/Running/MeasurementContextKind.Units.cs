using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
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

        /// <summary>The base unit of a reading of <paramref name="axis"/> on an input of a run's signal path (<see cref="SignalPathSetupContext.GetAxisDataBaseUnit"/>); null without a signal path.</summary>
        private static Unit? DomainUnit(SignalPathSetupContext setup, AxisDataType axis, int inputIndex)
        {
            return setup?.GetAxisDataBaseUnit(axis, setup.InputSettings[inputIndex].NumTraces.Value, setup.InputSettings[inputIndex].InputDomain.Value, setup.OutputDomain.Value);
        }

        /// <summary>
        /// The base unit a result's XY data is held in on its X or data axis: that of the unit its
        /// graph shows, but a level's of the domain it is read in: a level a meter reads in the
        /// meter's unit (<see cref="DomainUnit"/>: a generator level in the output's domain), and
        /// another level of the signal shown in V or FS (an instantaneous or FFT level, a measured
        /// level) in the input's domain, one played (instantaneous output level, generator offset)
        /// in the output's.
        /// </summary>
        private Unit AxisUnit(ResultKindBase result, bool ofXAxis)
        {
            Unit shown = (ofXAxis ? result.Graph.XAxis : result.Graph.DataAxis).DisplayUnit.Value.GetBaseUnit();
            AxisDataType axis = ofXAxis ? result.ResultType.XAxis : result.ResultType.DataAxis;
            Unit? read = DomainUnit(SetupContext, axis, result.InputIndex);
            if (read == null || !DomainLevelUnits.Contains(shown))
                return shown;
            if (DomainLevelUnits.Contains(read.Value))
                return read.Value;
            bool played = axis == AxisDataType.InstantaneousOutputLevel || axis == AxisDataType.GeneratorOffset;
            return shown == Unit.Volts || shown == Unit.FS ? DomainUnit(SetupContext, played ? AxisDataType.GeneratorLevel : AxisDataType.Level, result.InputIndex).Value : shown;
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
