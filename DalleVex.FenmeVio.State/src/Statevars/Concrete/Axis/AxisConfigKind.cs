using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Axis
{
    /// <summary>
    /// One axis of a result's graph: the unit it shows, its range (minimum and maximum in the
    /// display unit), how the range is chosen, log or linear
    /// scale, and its title. <see cref="MinMaxLogChanged"/> tells the axis model to redraw. A
    /// horizontal time axis keeps its range in seconds, any other axis in its display unit, as
    /// the axis model edits them.
    /// </summary>
    public class AxisConfigKind : ContainerKind
    {
        private readonly GraphRangeType _defaultRangeType;

        /// <param name="name">The axis's element name (XAxis, DataAxis).</param>
        /// <param name="axisName">The axis's label as the graph shows it.</param>
        /// <param name="displayUnit">The unit the axis shows values in at first.</param>
        /// <param name="horizontal">Whether it is the graph's x axis.</param>
        /// <param name="hasRange">Whether the axis can scroll a fixed range (a time axis of a monitor).</param>
        public AxisConfigKind(string name, bool horizontal, string axisName, Unit displayUnit, double minimum, double maximum, bool isLog = false,
            GraphRangeType rangeType = GraphRangeType.AutoRange, bool hasRange = false, double range = 0)
            : base(name)
        {
            _defaultRangeType = rangeType;
            HasRange = hasRange;
            Unit storageUnit = horizontal && displayUnit.GetBaseUnit() == Unit.Seconds ? Unit.Seconds : displayUnit;
            AxisName = Add(new StringKind("AxisName", axisName ?? string.Empty));
            DisplayUnit = Add(new EnumKind<Unit>("DisplayUnit", displayUnit));
            Minimum = Add(new DoubleKind("Minimum", storageUnit, minimum, DisplayUnit));
            Maximum = Add(new DoubleKind("Maximum", storageUnit, maximum, DisplayUnit));
            Range = Add(new DoubleKind("Range", storageUnit, range, DisplayUnit, 0));
            IsLog = Add(new BoolKind("IsLog", isLog));
            RangeType = Add(new EnumKind<GraphRangeType>("RangeType", rangeType));
            TitleText = Add(new StringKind("TitleText", axisName ?? string.Empty));
            TitleVisible = Add(new BoolKind("TitleVisible", true));
            TitleAuto = Add(new BoolKind("TitleAuto", true));
            Zoomed = Add(new BoolKind("Zoomed"));
            Zooming = AddTransient(new BoolKind("Zooming"));
            ToggleRefresh = AddTransient(new BoolKind("ToggleRefresh"));
            Minimum.ValueChanged += OnMinMaxLogChanged;
            Maximum.ValueChanged += OnMinMaxLogChanged;
            IsLog.ValueChanged += OnMinMaxLogChanged;
        }

        public StringKind AxisName { get; }

        public EnumKind<Unit> DisplayUnit { get; }

        public DoubleKind Minimum { get; }

        public DoubleKind Maximum { get; }

        /// <summary>The width of the range a fixed scrolling axis shows.</summary>
        public DoubleKind Range { get; }

        public BoolKind IsLog { get; }

        public EnumKind<GraphRangeType> RangeType { get; }

        public StringKind TitleText { get; }

        public BoolKind TitleVisible { get; }

        /// <summary>Whether the title follows the axis name and unit rather than <see cref="TitleText"/>.</summary>
        public BoolKind TitleAuto { get; }

        /// <summary>Whether the user zoomed into the axis.</summary>
        public BoolKind Zoomed { get; }

        /// <summary>Set while a zoom is applied.</summary>
        public BoolKind Zooming { get; }

        /// <summary>Whether the graph refreshes by toggling between the last two readings (a monitor's scrolling axis).</summary>
        public BoolKind ToggleRefresh { get; }

        /// <summary>Whether the axis can show a fixed scrolling range (<see cref="Range"/>).</summary>
        public bool HasRange { get; }

        /// <summary>Whether the range is set as a number of transitions (a unitless range).</summary>
        public bool HasTransitions
        {
            get { return HasRange && DisplayUnit.Value == Unit.NoUnit; }
        }

        /// <summary>Whether the axis labels its ticks with names rather than numbers (a bits axis).</summary>
        public bool IsCustomLabels
        {
            get { return DisplayUnit.Value == Unit.Bits; }
        }

        /// <summary>Whether the axis shows a generator offset.</summary>
        public bool IsOffsetAxis { get; internal set; }

        /// <summary>Whether the axis is kept symmetrical around zero (phase).</summary>
        public bool IsSymmetrical { get; internal set; }

        /// <summary>Whether the graph properties dialog edits this axis.</summary>
        public bool HasProperties { get; internal set; } = true;

        /// <summary>Raised when the minimum, maximum or log scaling changed.</summary>
        public event EventHandler MinMaxLogChanged;

        /// <summary>Whether the axis offers a range type: the fixed scrolling ones only where the axis has a range.</summary>
        public bool IncludeRange(GraphRangeType rangeType)
        {
            switch (rangeType)
            {
                case GraphRangeType.Scrolling:
                case GraphRangeType.FixedScrolling:
                case GraphRangeType.Range:
                    return HasRange;
                default:
                    return true;
            }
        }

        /// <summary>Sets the range type back to the one the axis started with.</summary>
        public void ResetRangeType()
        {
            RangeType.Value = _defaultRangeType;
        }

        private void OnMinMaxLogChanged(object sender, EventArgs e)
        {
            MinMaxLogChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
