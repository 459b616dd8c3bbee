/*
 * Wraps one graph axis's statebase configuration for the UI layer, exposing its range, scale, unit
 * and title as settings and plain properties. Connect attaches an axis configuration and a result,
 * subscribes to the configuration's change events and builds the setting wrappers; Disconnect
 * undoes all of this and raises the outward events. Range edits are not applied directly but
 * appended as statebase changes to a caller's list after validation. On a horizontal axis whose
 * base unit is seconds and whose display unit is Hh, values and titles switch to TimeSpan
 * formatting; the chosen format is cached and recomputed whenever the minimum, maximum, log flag
 * or display unit changes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Axis;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.GraphModel
{
    /// <summary>
    /// Every property falls back to a default while no axis configuration is connected, so callers
    /// can read it before Connect and after Disconnect.
    /// </summary>
    public class AxisModel : MarshalByRefObject, IGraphAxis, IDisposable
    {
        private ResultBase _result;
        private ICustomKind_ReadOnly<ReferencedValues> _unitRefs;
        /// <summary>
        /// Read only by HasProperties: while disconnected, only a right axis built with this flag
        /// reports properties.
        /// </summary>
        private readonly bool _allowConnect;
        /// <summary>
        /// When false, the unit list holds just the current unit and the unit selector is hidden.
        /// </summary>
        private readonly bool _canchangeUnit;
        /// <summary>
        /// Optional range check; when given, it replaces the base-unit magnitude checks in
        /// IsValidAxisRange.
        /// </summary>
        private readonly Func<double, double, bool> _isValidRange;
        /// <summary>
        /// Cached TimeSpan custom format from SetTimeFormat; empty when time formatting does not
        /// apply, null before the first Connect.
        /// </summary>
        private string _timeformat;
        /// <summary>
        /// Short pattern such as "h:m" paired with _timeformat, shown in the automatic title in
        /// place of the unit.
        /// </summary>
        private string _timedisplay;

        public AxisConfigKind AxisConfig { get; private set; }

        public BoolSetting IsLogSetting { get; private set; }
        public EnumSetting<GraphRangeType> RangeTypeSetting { get; private set; }
        public DoubleSetting MinimumSetting { get; private set; }
        public DoubleSetting MaximumSetting { get; private set; }
        public DoubleSetting RangeSetting { get; private set; }
        public BoolSetting TitleVisibleSetting { get; private set; }
        public BoolSetting AutoTitleSetting { get; private set; }
        public StringSetting TitleSetting { get; private set; }
        public BoolSetting CenterAtZeroSetting { get; private set; }
        public TransitionsSetting TransitionsSetting { get; private set; }

        /// <summary>
        /// Only stores its arguments; nothing is subscribed or built until Connect is called.
        /// </summary>
        public AxisModel(AxisType axisType, ICustomKind_ReadOnly<ReferencedValues> unitRefs, bool canconnect = true, bool canchangeUnit = true, Func<double, double, bool> isValidRange = null)
        {
            Type = axisType;
            _unitRefs = unitRefs;
            _allowConnect = canconnect;
            _canchangeUnit = canchangeUnit;
            _isValidRange = isValidRange;
        }

        public void Connect(ResultBase result, AxisConfigKind axis)
        {
            // Reconnecting first runs a full Disconnect, which also raises
            // ConnectionChanged(false) and AxisChanged before the new connection is reported.
            if (AxisConfig != null) Disconnect();
            AxisConfig = axis;
            _result = result;
            // A null axis leaves every setting null, yet ConnectionChanged(true) is still raised
            // below.
            if (AxisConfig != null)
            {
                AxisConfig.MinMaxLogChanged += OnMinMaxLogChanged;
                AxisConfig.DisplayUnit.ValueChanged += OnDisplayUnitChanged;
                // The display unit is wired to both handlers, so a unit change also recomputes the
                // time format and raises AxisChanged.
                AxisConfig.DisplayUnit.ValueChanged += OnMinMaxLogChanged;
                AxisConfig.TitleText.ValueChanged += OnTitleTextChanged;
                AxisConfig.TitleVisible.ValueChanged += OnTitleVisibleChanged;
                AxisConfig.AxisName.ValueChanged += OnAxisNameChanged;
                IsLogSetting = new BoolSetting(axis.IsLog);
                RangeTypeSetting = new EnumSetting<GraphRangeType>(axis.RangeType, axis.IncludeRange);
                // IsTimeAxis reads DisplayUnit through AxisConfig, so this test works only because
                // AxisConfig was assigned above.
                if (IsTimeAxis)
                {
                    MinimumSetting = new DoubleSetting(AxisConfig.Minimum, _unitRefs);
                    MaximumSetting = new DoubleSetting(AxisConfig.Maximum, _unitRefs);
                    RangeSetting = new DoubleSetting(AxisConfig.Range, _unitRefs);
                }
                else
                {
                    // Non-time axes get settings that use the display unit rather than the base
                    // unit, with unit changes allowed only if _canchangeUnit.
                    MinimumSetting = new DoubleSettingUsingDisplayUnitInsteadOfBaseUnit(AxisConfig.Minimum, _unitRefs, _canchangeUnit);
                    MaximumSetting = new DoubleSettingUsingDisplayUnitInsteadOfBaseUnit(AxisConfig.Maximum, _unitRefs, _canchangeUnit);
                    RangeSetting = new DoubleSettingUsingDisplayUnitInsteadOfBaseUnit(AxisConfig.Range, _unitRefs, _canchangeUnit);
                }
                // Must run after the minimum and maximum settings exist, because the time format
                // is derived from Minimum and Maximum, which read 0 while their settings are null.
                // On the first Connect _timeformat is null, so it always differs from the new
                // format and FormatChanged fires.
                SetTimeFormat();
                TitleVisibleSetting = new BoolSetting(AxisConfig.TitleVisible);
                AutoTitleSetting = new BoolSetting(AxisConfig.TitleAuto);
                TitleSetting = new StringSetting(AxisConfig.TitleText);
                TransitionsSetting = new TransitionsSetting(AxisConfig.Range);
            }
            // The center-at-zero setting exists only for custom meter results, and is read from
            // the meter kind rather than from the axis configuration.
            var meter = _result as CustomMeterResult;
            if (meter != null)
            {
                var meterKind = (CustomMeterKind) meter.ResultKind;
                CenterAtZeroSetting = new BoolSetting(meterKind.CenterAxis);
            }
            if (ConnectionChanged != null) ConnectionChanged(this, new EventArgs<bool>(true));
        }


        public event EventHandler<EventArgs<bool>> ConnectionChanged;

        /// <summary>
        /// Every handler added in Connect must be removed here with the same pairing, including
        /// both DisplayUnit handlers.
        /// </summary>
        public void Disconnect()
        {
            if (AxisConfig != null)
            {
                AxisConfig.MinMaxLogChanged -= OnMinMaxLogChanged;
                AxisConfig.DisplayUnit.ValueChanged -= OnDisplayUnitChanged;
                AxisConfig.DisplayUnit.ValueChanged -= OnMinMaxLogChanged;
                AxisConfig.TitleText.ValueChanged -= OnTitleTextChanged;
                AxisConfig.TitleVisible.ValueChanged -= OnTitleVisibleChanged;
                AxisConfig.AxisName.ValueChanged -= OnAxisNameChanged;
                AxisConfig = null;
            }
            // Raised even if nothing was connected.
            if (ConnectionChanged != null) ConnectionChanged(this, new EventArgs<bool>(false));
            // Each setting is disposed and then nulled, so the property getters return their
            // disconnected defaults: IsLog false, RangeType AutoRange, Minimum and Maximum 0,
            // TitleVisible true.
            if (IsLogSetting != null) IsLogSetting.Dispose();
            IsLogSetting = null;
            if (RangeTypeSetting != null)
            {
                RangeTypeSetting.Dispose();
                RangeTypeSetting = null;
            }
            if (MinimumSetting != null) MinimumSetting.Dispose();
            MinimumSetting = null;
            if (MaximumSetting != null) MaximumSetting.Dispose();
            MaximumSetting = null;
            if (RangeSetting != null) RangeSetting.Dispose();
            RangeSetting = null;
            if (TitleVisibleSetting != null) TitleVisibleSetting.Dispose();
            TitleVisibleSetting = null;
            if (AutoTitleSetting != null) AutoTitleSetting.Dispose();
            AutoTitleSetting = null;
            if (TitleSetting != null)
            {
                TitleSetting.Dispose();
                TitleSetting = null;
            }
            if (TransitionsSetting != null)
            {
                TransitionsSetting.Dispose();
                TransitionsSetting = null;
            }
            if (CenterAtZeroSetting != null) CenterAtZeroSetting.Dispose();
            CenterAtZeroSetting = null;
            _result = null;
            if (AxisChanged != null) AxisChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Fixed localized label chosen by axis position; any AxisType other than the three listed
        /// throws.
        /// </summary>
        public string Name
        {
            get
            {
                switch (Type)
                {
                    case AxisType.Horizontal:
                        return UserModelResources.XAxisLabel;
                    case AxisType.Left:
                        return UserModelResources.LeftAxisLabel;
                    case AxisType.Right:
                        return UserModelResources.RightAxisLabel;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        public string AxisName
        {
            get
            {
                // On a vertical axis of a derived result the name is combined with the result's
                // type description through AxisTitleDerivedFormat; the horizontal axis always
                // shows the plain name.
                return InvokeServices.DoInvoke(() =>
                {
                    if (AxisConfig == null)
                    {
                        return string.Empty;
                    }
                    return Horizontal || _result == null || !_result.IsDerived ? AxisConfig.AxisName.Value : string.Format(UserModelResources.AxisTitleDerivedFormat, AxisConfig.AxisName.Value, _result.ResultTypeDescription);
                });
            }
        }

        public bool IsConnected => AxisConfig != null;

        public bool IsLog
        {
            get { return IsLogSetting != null && IsLogSetting.Value; }
            set { if (IsLogSetting != null) IsLogSetting.Value = value; }
        }

        /// <summary>
        /// Marked obsolete with error set, so any compiled use fails; the setter ignores its value.
        /// </summary>
        [Obsolete("This property is obsolete.  Use RangeType instead", true)]
        public bool AutoScale
        {
            get => RangeType == GraphRangeType.AutoRange;
            set { }
        }

        /// <summary>
        /// Does nothing while disconnected.
        /// </summary>
        internal void ResetRangeTypeToDefault()
        {
            if (AxisConfig != null)
            {
                AxisConfig.ResetRangeType();
            }
        }


        public GraphRangeType RangeType
        {
            get => RangeTypeSetting == null ? GraphRangeType.AutoRange : RangeTypeSetting.Value;
            set { if (RangeTypeSetting != null) RangeTypeSetting.Value = value; }
        }

        public double Maximum
        {
            get => MaximumSetting == null ? 0 : MaximumSetting.Value;
            set { if (MaximumSetting != null) MaximumSetting.Value = value; }
        }

        public double Minimum
        {
            get => MinimumSetting == null ? 0 : MinimumSetting.Value;
            set { if (MinimumSetting != null) MinimumSetting.Value = value; }
        }

        public double ScrollingRange
        {
            // Disconnected, this falls back to Maximum - Minimum, which is 0 - 0.
            get => RangeSetting == null ? Maximum - Minimum : RangeSetting.Value;
            set { if (RangeSetting != null) RangeSetting.Value = value; }
        }

        public string Title
        {
            // With the automatic title on and a result that is derived or time formatted, the
            // title is built from AxisName and a unit; otherwise the stored title text is
            // returned, even when automatic titling is on.
            get
            {
                if (TitleSetting == null)
                {
                    return string.Empty;
                }
                if (AutoTitleSetting != null && AutoTitleSetting.Value && _result != null && (_result.IsDerived || !string.IsNullOrEmpty(_timeformat)))
                {
                    // Time formatting wins over the unit: with display "h:m" the title reads as
                    // the axis name formatted with "h:m" instead of the Hh unit string.
                    if (!string.IsNullOrEmpty(_timedisplay))
                    {
                        return string.Format(UserModelResources.NameWithUnitFormat, AxisName, _timedisplay);
                    }
                    return string.IsNullOrEmpty(Unit) ? AxisName : string.Format(UserModelResources.NameWithUnitFormat, AxisName, Unit);
                }
                return TitleSetting.Value;
            }
            set
            {
                if (TitleSetting != null) TitleSetting.Value = value;
            }
        }

        public bool AutoTitle
        {
            get { return AutoTitleSetting != null && AutoTitleSetting.Value; }
            set { if (AutoTitleSetting != null) AutoTitleSetting.Value = value; }
        }
        public bool TitleVisible
        {
            // Unlike the other flags this defaults to true when no setting exists.
            get { return TitleVisibleSetting == null || TitleVisibleSetting.Value; }
            set { if (TitleVisibleSetting != null) TitleVisibleSetting.Value = value; }
        }

        public string Unit
        {
            get
            {
                return InvokeServices.DoInvoke(() => AxisConfig == null ? string.Empty : AxisConfig.DisplayUnit.Value.GetUnitString());
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    if (AxisConfig != null)
                    {
                        // Parses the text against the current display unit before assigning it, so
                        // the new unit is resolved relative to the existing one.
                        var unit = UnitServices.GetUnitFromStringExact(value, AxisConfig.DisplayUnit.Value, true);
                        AxisConfig.DisplayUnit.Value = unit;
                    }
                });
            }
        }

        /// <summary>
        /// Empty when disconnected, only the current unit when unit changes are not allowed,
        /// otherwise every unit string of the display unit's family.
        /// </summary>
        public string[] UnitList => InvokeServices.DoInvoke(() => AxisConfig == null ? new string[0] : !_canchangeUnit ? new[] { Unit } : AxisConfig.DisplayUnit.Value.GetUnitFamilyStrings());

        public bool UnitSelectionVisible => _canchangeUnit && !string.IsNullOrEmpty(Unit) && UnitList.Length > 0 && HasProperties;

        public Unit DisplayUnit
        {
            get { return InvokeServices.DoInvoke(() => AxisConfig == null ? DalleVex.Core.Unit.None : AxisConfig.DisplayUnit.Value); }

            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    if (AxisConfig != null)
                    {
                        AxisConfig.DisplayUnit.Value = value;
                    }
                });
            }
        }
        public bool HasRange => AxisConfig != null && AxisConfig.HasRange;
        public bool HasTransitions => AxisConfig != null && AxisConfig.HasTransitions;
        public bool IsCustomLabels => AxisConfig != null && AxisConfig.IsCustomLabels;
        public bool IsExponentialNotation => AxisConfig != null && UnitServices.IsExponentialNotation(DisplayUnit);
        public bool IsOffsetAxis => AxisConfig != null && AxisConfig.IsOffsetAxis;
        public bool IsSymmetrical => AxisConfig != null && AxisConfig.IsSymmetrical;
        public bool IsRightAxis => Type == AxisType.Right;
        public bool Horizontal => Type == AxisType.Horizontal;
        public AxisType Type { get; private set; }
        public bool CanSetLog => AxisConfig != null && UnitServices.LogScalingAllowed(AxisConfig.DisplayUnit.Value);
        /// <summary>
        /// While disconnected, only a right axis built with canconnect set reports properties, as
        /// it can still be connected.
        /// </summary>
        public bool HasProperties => AxisConfig != null ? AxisConfig.HasProperties : IsRightAxis && _allowConnect;
        public bool RangeTypeActive => RangeTypeSetting != null && RangeTypeSetting.Active;
        public bool IsLogActive => IsLogSetting != null && IsLogSetting.Active;

        public void Dispose()
        {
            // Dispose is a Disconnect that also drops the unit references, so string conversions
            // that read _unitRefs.Value cannot be used afterwards.
            Disconnect();
            _unitRefs = null;
        }

        public event EventHandler AxisChanged;

        /// <summary>
        /// Handles both MinMaxLogChanged and DisplayUnit changes, and forwards the original sender
        /// rather than this axis.
        /// </summary>
        private void OnMinMaxLogChanged(object sender, EventArgs e)
        {
            if (AxisConfig != null && IsTimeAxis)
            {
                SetTimeFormat();
            }
            if (AxisChanged != null) AxisChanged(sender, e);
        }

        /// <summary>
        /// Adds nothing and returns true when disconnected. The bounds are ordered first: min 5 and
        /// max 2 become 2 and 5. On an invalid range it adds nothing and returns false; on success
        /// it appends Zoomed and Zooming, then Minimum and Maximum, to the caller's list without
        /// applying them.
        /// </summary>
        public bool AddAxisChanges(List<StatebaseChange> changes, double min, double max, bool zoom)
        {
            if (AxisConfig == null)
            {
                return true;
            }
            double newMinimum = min < max ? min : max;
            double newMaximum = max > min ? max : min;
            if (IsValidAxisRange(ref newMinimum, ref newMaximum))
            {
                changes.Add(new ScalarChange(AxisConfig.Zoomed, true));
                changes.Add(new ScalarChange(AxisConfig.Zooming, true));
                // When zooming a Bits axis, the bounds widen to whole numbers: 1.3 to 4.2 becomes
                // 1 to 5.
                if (zoom && DisplayUnit == DalleVex.Core.Unit.Bits)
                {
                    newMinimum = Math.Floor(newMinimum);
                    newMaximum = Math.Ceiling(newMaximum);
                }
                changes.Add(new ScalarChange(AxisConfig.Minimum, newMinimum));
                // A pan on a fixed-scrolling axis keeps the configured width and ignores the
                // passed maximum: minimum 10 with Range 50 gives maximum 60.
                if (!zoom && AxisConfig.RangeType.Value == GraphRangeType.FixedScrolling)
                {
                    newMaximum = newMinimum + AxisConfig.Range.Value;
                }
                changes.Add(new ScalarChange(AxisConfig.Maximum, newMaximum));
                return true;
            }
            return false;
        }

        /// <summary>
        /// May rewrite both bounds through ref before judging them, and AddAxisChanges stores the
        /// rewritten values.
        /// </summary>
        internal bool IsValidAxisRange(ref double min, ref double max)
        {
            if (min == max)
            {
                return false;
            }
            if (CoreUtils.IsNanOrInfinity(min) || CoreUtils.IsNanOrInfinity(max))
            {
                return false;
            }
            // For units that disallow negatives the span is shifted up and its width kept: -2 to 8
            // becomes 0 to 10.
            if (min < 0 && !UnitServices.IsNegativeAllowed(DisplayUnit))
            {
                max = max - min;
                min = 0.0;
            }
            // A supplied validator sees the shifted bounds and decides alone; the magnitude checks
            // below are then skipped.
            if (_isValidRange != null)
            {
                return _isValidRange(min, max);
            }
            // Limits are checked in base units so they do not depend on the display unit's scale.
            double normMin = UnitServices.ConvertToBase(_unitRefs.Value, min, DisplayUnit);
            double normMax = UnitServices.ConvertToBase(_unitRefs.Value, max, DisplayUnit);
            if (normMin < -1.0E+100 || normMax > 1.0E+100)
            {
                return false;
            }
            // Log or dB scaling needs a strictly positive lower bound; zero or a negative base
            // minimum is rejected.
            if ((IsLog || UnitServices.IsDb(DisplayUnit)) && normMin < 1.0E-100)
            {
                return false;
            }
            // Rejects spans narrower than 1e-100 in base units.
            return Math.Abs(normMax - normMin) >= 1.0E-100;
        }

        public event EventHandler DisplayUnitChanged;

        private void OnDisplayUnitChanged(object sender, EventArgs e)
        {
            if (DisplayUnitChanged != null) DisplayUnitChanged(sender, e);
        }

        public event EventHandler TitleTextChanged;

        private void OnTitleTextChanged(object sender, EventArgs e)
        {
            if (TitleTextChanged != null) TitleTextChanged(sender, e);
        }

        public event EventHandler TitleVisibleChanged;

        private void OnTitleVisibleChanged(object sender, EventArgs e)
        {
            if (TitleVisibleChanged != null) TitleVisibleChanged(sender, e);
        }

        public event EventHandler AxisNameChanged;

        private void OnAxisNameChanged(object sender, EventArgs e)
        {
            // Unlike the other forwarders, this one reports this axis as sender with empty args.
            if (AxisNameChanged != null) AxisNameChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Adds nothing while disconnected.
        /// </summary>
        public void AddZoomedChanged(List<StatebaseChange> changes, bool zoomed)
        {
            if (AxisConfig != null)
            {
                changes.Add(new ScalarChange(AxisConfig.Zoomed, zoomed));
            }
        }

        /// <summary>
        /// Maps a point index out of maxPoints onto the current Minimum..Maximum span, using log
        /// spacing when IsLog is set.
        /// </summary>
        public double CalcPosPoint(int point, int maxPoints)
        {
            return Interpolation.GraphIdx2XValue(point, Minimum, Maximum, maxPoints, IsLog);
        }

        /// <summary>
        /// True once SetTimeFormat has cached a non-empty format.
        /// </summary>
        public bool FormatAsTime => !string.IsNullOrEmpty(_timeformat);

        public string GetStringValue(double proposed, bool withUnit = false, int maxDigits = -1)
        {
            // Labels use the sub-second format. If that comes back empty, GetTimeAsString falls
            // back to the cached coarse format; withUnit only matters when both are empty.
            if (IsTimeAxis && DisplayUnit != DalleVex.Core.Unit.s && !string.IsNullOrEmpty(_timeformat))
            {
                string format, display;
                GetTimeFormatAndDisplay(true, out format, out display);
                return GetTimeAsString(proposed, format, withUnit);
            }
            return withUnit ? UnitServices.GetString(_unitRefs.Value, proposed, DisplayUnit, DisplayUnit, maxDigits) : UnitServices.GetStringWithoutUnit(_unitRefs.Value, proposed, DisplayUnit, DisplayUnit, maxDigits);
        }

        public double GetDoubleValue(string proposedVal, double prevVal)
        {
            if (IsTimeAxis && !string.IsNullOrEmpty(_timeformat))
            {
                // Time text is parsed in Hh with the previous value passed in, not in the display
                // unit.
                return GetValueAsDouble(proposedVal, prevVal);
            }
            var unit = DisplayUnit;
            // The unit written back through ref lands in a local copy and is not used.
            return UnitServices.GetDouble(_unitRefs.Value, proposedVal, DisplayUnit, prevVal, ref unit);
        }

        /// <summary>
        /// Only the horizontal axis can be a time axis, and only when its display unit reduces to
        /// seconds.
        /// </summary>
        private bool IsTimeAxis => Horizontal && UnitServices.GetBaseUnit(DisplayUnit) == DalleVex.Core.Unit.s;

        public bool ToggleRefresh => AxisConfig != null && AxisConfig.ToggleRefresh.Value;
        public event EventHandler FormatChanged;

        /// <summary>
        /// Returns empty strings unless this is a time axis displayed in Hh. TimeSpan Days, Hours,
        /// Minutes and Seconds are components, not totals. With forceSubSeconds the format is
        /// picked from the largest nonzero component of the end time and always shows milliseconds;
        /// without it, the visible span picks the resolution and the end time adds the leading
        /// fields.
        /// </summary>
        private void GetTimeFormatAndDisplay(bool forceSubSeconds, out string format, out string display)
        {
            format = string.Empty;
            display = string.Empty;
            if (DisplayUnit != DalleVex.Core.Unit.Hh)
            {
                return;
            }
            if (!IsTimeAxis)
            {
                return;
            }
            if (!(Maximum > 0.999) && DisplayUnit != DalleVex.Core.Unit.Hh)
            {
                return;
            }
            // Minimum and Maximum are taken as seconds.
            var start = TimeSpan.FromSeconds(Minimum);
            var end = TimeSpan.FromSeconds(Maximum);
            var time = end - start;
            if (forceSubSeconds)
            {
                // Example: Maximum 3700 s is 01:01:40, so Hours is 1 and the format is
                // hh\:mm\:ss\.fff. Under one second of end time nothing matches and the format
                // stays empty.
                if (end.Days > 0)
                {
                    format = "d\\.hh\\:mm\\:ss\\.fff";
                    display = "d.h:m:s";
                    return;
                }
                if (end.Hours > 0)
                {
                    format = "hh\\:mm\\:ss\\.fff";
                    display = "h:m:s";
                    return;
                }
                if (end.Minutes > 0)
                {
                    format = "mm\\:ss\\.fff";
                    display = "m:s";
                    return;
                }
                if (end.Seconds > 0)
                {
                    format = "ss\\.fff";
                    display = "s";
                    return;
                }
            }
            else
            {
                if (time.Days > 0)
                {
                    format = "d\\.hh\\:mm";
                    display = "d.h:m";
                    return;
                }
                // Example: 0 to 3700 s spans 1 h 1 min 40 s, giving hh\:mm; an end past one day
                // prefixes d\.
                if (time.Hours > 0)
                {
                    format = "hh\\:mm";
                    display = "h:m";
                    if (end.Days > 0)
                    {
                        format = "d\\." + format;
                        display = "d." + display;
                    }
                    return;
                }
                // Example: 86400 to 86700 s spans 5 minutes, and the end is one day, so the format
                // becomes d\.hh\:mm\:ss.
                if (time.Minutes > 0)
                {
                    format = "mm\\:ss";
                    display = "m:s";
                    if (end.Days > 0)
                    {
                        format = "d\\.hh\\:" + format;
                        display = "d.h:" + display;
                        return;
                    }
                    if (end.Hours > 0)
                    {
                        format = "hh\\:" + format;
                        display = "h:" + display;
                        return;
                    }
                    return;
                }
                else
                {
                    // Spans of over 2 seconds get tenths. Example: 100 to 110 s ends at 1 min 50 s
                    // and gives mm\:ss\.f; with 0 to 10 s the plain ss\.f is kept.
                    if (time.Seconds > 2)
                    {
                        format = "ss\\.f";
                        display = "s";
                        if (end.Days > 0)
                        {
                            format = "d\\.hh\\:mm\\:" + format;
                            display = "d.h:m:" + display;
                            return;
                        }
                        if (end.Hours > 0)
                        {
                            format = "hh\\:mm\\:" + format;
                            display = "h:m:" + display;
                            return;
                        }
                        if (end.Minutes > 0)
                        {
                            format = "mm\\:" + format;
                            display = "m:" + display;
                            return;
                        }
                    }
                    else
                    {
                        // Spans of 2 seconds or less show milliseconds, led by the end time's
                        // largest field.
                        if (end.Days > 0)
                        {
                            format = "d\\.hh\\:mm\\:ss\\.fff";
                            display = "d.h:m:s";
                            return;
                        }
                        if (end.Hours > 0)
                        {
                            format = "hh\\:mm\\:ss\\.fff";
                            display = "h:m:s";
                            return;
                        }
                        if (end.Minutes > 0)
                        {
                            format = "mm\\:ss\\.fff";
                            display = "m:s";
                            return;
                        }
                        if (end.Seconds > 0)
                        {
                            format = "ss\\.fff";
                            display = "s";
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Caches the coarse format and raises events only for the parts that changed; a new
        /// display pattern is reported as TitleTextChanged because Title embeds _timedisplay.
        /// </summary>
        private void SetTimeFormat()
        {
            string format;
            string display;
            GetTimeFormatAndDisplay(false, out format, out display);
            bool titlechanged = _timedisplay != display;
            bool formatchanged = _timeformat != format;
            _timeformat = format;
            _timedisplay = display;
            if (titlechanged)
            {
                OnTitleTextChanged(this, EventArgs.Empty);
            }
            if (formatchanged && FormatChanged != null)
            {
                FormatChanged(this, EventArgs.Empty);
            }
        }

        public string GetTimeAsString(double value, string format = null, bool withUnit = false)
        {
            // An explicit format wins over the cached one; with neither, the value is formatted as
            // a plain unit number.
            string toUse = string.IsNullOrEmpty(format) ? _timeformat : format;
            if (string.IsNullOrEmpty(toUse))
            {
                return withUnit ? UnitServices.GetString(_unitRefs.Value, value, DisplayUnit, DisplayUnit) : UnitServices.GetStringWithoutUnit(_unitRefs.Value, value, DisplayUnit, DisplayUnit);
            }
            // Checked before TimeSpan.FromSeconds, which throws on NaN.
            if (double.IsNaN(value))
            {
                return "----";
            }
            var span = TimeSpan.FromSeconds(value);
            // Custom TimeSpan formats do not emit a sign, so the current culture's negative sign
            // is prepended: -90 s with mm\:ss gives -01:30.
            if (value < 0)
            {
                return NumberFormatInfo.CurrentInfo.NegativeSign[0] + span.ToString(toUse);
            }
            return span.ToString(toUse);
        }

        private string GetValueAsString(double value)
        {
            // With time formatting active the value is formatted in Hh regardless of the display
            // unit.
            return string.IsNullOrEmpty(_timeformat) ? UnitServices.GetString(_unitRefs.Value, value, DisplayUnit, DisplayUnit) : UnitServices.GetString(_unitRefs.Value, value, DalleVex.Core.Unit.Hh, DalleVex.Core.Unit.Hh);
        }

        private double GetValueAsDouble(string value, double currentValue)
        {
            var unit = DalleVex.Core.Unit.Hh;
            return UnitServices.GetDouble(_unitRefs.Value, value, DalleVex.Core.Unit.Hh, currentValue, ref unit);
        }

        /// <summary>
        /// Requires a connected axis; AxisConfig is dereferenced without a null check.
        /// </summary>
        public bool IncludeRange(GraphRangeType custom)
        {
            return AxisConfig.IncludeRange(custom);
        }

        public bool CenterAtZero
        {
            get { return CenterAtZeroSetting != null && CenterAtZeroSetting.Value; }
            set { if (CenterAtZeroSetting != null) CenterAtZeroSetting.Value = value; }
        }

        public SIFormatStringRecord UnitFormatString
        {
            get
            {
                // Time axes report a Time-typed record with the sub-second format when one
                // applies; otherwise the display unit's format text is parsed.
                if (IsTimeAxis)
                {
                    string format;
                    string display;
                    GetTimeFormatAndDisplay(true, out format, out display);
                    if (!string.IsNullOrEmpty(format))
                    {
                        return new SIFormatStringRecord(format, FormatType.Time);
                    }
                }
                string formatText = DisplayUnit.GetFormatText().Trim();
                // InvStrain gets a "+/" prefix before parsing.
                if (DisplayUnit == DalleVex.Core.Unit.InvStrain)
                {
                    formatText = "+/" + formatText;
                }
                return SIFormatStringRecord.ParseFormatString(formatText);
            }
        }

        /// <summary>
        /// Requires a connected axis. Like AddAxisChanges, it only appends the change.
        /// </summary>
        public void AddUnitChanges(List<StatebaseChange> changes, Unit unit)
        {
            changes.Add(new ScalarChange(AxisConfig.DisplayUnit, unit));
        }

        /// <summary>
        /// Snapshot of the current values; requires a connected axis because the unit is read
        /// straight from AxisConfig.
        /// </summary>
        public AxisStruct AxisProperties => new AxisStruct {DisplayUnit = AxisConfig.DisplayUnit.Value, IsLog = IsLog, Minimum = Minimum, Maximum = Maximum};
    }
}
