using System.Collections.Generic;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Axis;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>An axis as a data file describes it: its title, unit, scale and, where the file gives one, its range.</summary>
    public sealed class AxisInfo
    {
        public AxisInfo(string title, Unit unit, bool isLog, bool logAllowed, double minimum = double.NaN, double maximum = double.NaN)
        {
            Title = title;
            Unit = unit;
            IsLog = isLog && logAllowed;
            LogAllowed = logAllowed;
            Minimum = minimum;
            Maximum = maximum;
        }

        public string Title { get; }

        public Unit Unit { get; }

        public bool IsLog { get; }

        public bool LogAllowed { get; }

        /// <summary>NaN where the range follows the data.</summary>
        public double Minimum { get; }

        public double Maximum { get; }

        /// <summary>Makes <paramref name="axis"/> show this axis: title, unit, scale and range.</summary>
        internal void ApplyTo(AxisConfigKind axis, ICollection<StatebaseChange> changes)
        {
            changes.Add(new ScalarChange(axis.AxisName, Title ?? string.Empty));
            changes.Add(new ScalarChange(axis.DisplayUnit, Unit));
            changes.Add(new ScalarChange(axis.IsLog, IsLog));
            if (!double.IsNaN(Minimum) && !double.IsNaN(Maximum))
            {
                changes.Add(new ScalarChange(axis.Minimum, Minimum));
                changes.Add(new ScalarChange(axis.Maximum, Maximum));
            }
        }
    }
}
