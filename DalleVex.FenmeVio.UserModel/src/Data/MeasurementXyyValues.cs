/*
 * Pairs up to two cached result sets, one per vertical axis, with a shared x unit, and answers
 * IXYValues queries by sending each call through GetCachedValues to the left or right set. A
 * missing (null) axis reads as empty: lookups return empty arrays, zero counts or empty strings,
 * and the aggregate limit checks count it as passed. Overloads taking InputChannelIndex cast it to
 * int. Overloads without a unit fill in the x unit or the axis's vertical unit before reaching the
 * single int-and-unit form. Export and grid methods reach through each cached set to its
 * underlying XYValues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Data
{
    public class MeasurementXyyValues : MarshalByRefObject, IXYValues
    {
        #region Fields
        /// <summary>
        /// Result set for the left vertical axis. It may be null, in which case every left-axis
        /// query falls back to an empty or neutral value.
        /// </summary>
        private readonly CachedXYValues _left;
        private readonly CachedXYValues _right;
        /// <summary>
        /// Horizontal unit shared by both axes. XUnit, DisplayUnit(X), GetPointArray(axis) and the
        /// export sheets use this unit rather than any unit held by the cached sets.
        /// </summary>
        private readonly Unit _xUnit;
        #endregion

        #region Properties

        /// <summary>
        /// Empty string when that axis is missing. It is used as the first part of the export sheet
        /// title.
        /// </summary>
        public string LeftName => _left?.Name ?? String.Empty;

        public string RightName => _right?.Name ?? String.Empty;

        #endregion

        #region Public Methods

        public LimitStatus ResultLimitStatus { get; }
        /// <summary>
        /// Only a Fail status counts as not passed, so every other LimitStatus value yields true.
        /// </summary>
        public bool PassedResult => ResultLimitStatus != LimitStatus.Fail;

        /// <summary>
        /// Prefers the left set's DataSet, falls back to the right, and returns DataSet.None only
        /// when both are null. The export sheets take their title suffix from this value for both
        /// axes.
        /// </summary>
        public DataSet DataSet
        {
            get
            {
                if (_left != null) return _left.DataSet;
                if (_right != null) return _right.DataSet;
                return DataSet.None;
            }
           
        }

        public MeasurementResultType Type { get; }
        public string Name { get; }

        #endregion
        #region Constructor
        /// <summary>
        /// Stores both sets as given, so either may be null. Every accessor below copes with that.
        /// </summary>
        internal MeasurementXyyValues(MeasurementResultType type, CachedXYValues left, CachedXYValues right, string name, Unit xunit, LimitStatus limitStatus)
        {
            Type = type;
            Name = name;
            _left = left;
            _right = right;
            ResultLimitStatus = limitStatus;
            _xUnit = xunit;
        }
        /// <summary>
        /// Any axis value other than Left selects the right set. Every axis-based query goes
        /// through this method, and it can return null.
        /// </summary>
        public CachedXYValues GetCachedValues(VerticalAxis axis)
        {
            return axis == VerticalAxis.Left ? _left : _right;
        }
        #endregion
        public string[] ChannelNames(VerticalAxis axis)
        {
            var values = GetCachedValues(axis);
            return values == null ? Array.Empty<string>() : values.ChannelNames;
        }
        public string XUnit => DoInvoke(() => UnitServices.GetUnitString(_xUnit));

        public string GetVerticalUnit(VerticalAxis axis)
        {
            var values = GetCachedValues(axis);
            return values == null ? string.Empty : UnitServices.GetUnitString(values.VerticalUnit);
        }

        public int ChannelCountLeft => DoInvoke(() => _left?.ChannelCount ?? 0);

        public int TraceCountLeft => DoInvoke(() => _left?.TraceCount ?? 0);

        public int ChannelCountRight => DoInvoke(() => _right?.ChannelCount ?? 0);

        public int TraceCountRight => DoInvoke(() => _right?.TraceCount ?? 0);
        public CachedLimitState GetUpperLimit(VerticalAxis axis) => GetCachedValues(axis)?.Upper;

        public CachedLimitState GetLowerLimit(VerticalAxis axis) => GetCachedValues(axis)?.Lower;

        /// <summary>
        /// A null axis counts as passed. Otherwise every entry of Upper.Passed must be true, and an
        /// empty Passed array also passes, because All on an empty sequence returns true.
        /// </summary>
        public bool PassedUpperLeftLimitCheck => DoInvoke(() => _left == null || _left.Upper.Passed.All(p => p));

        public bool PassedUpperRightLimitCheck => DoInvoke(() => _right == null || _right.Upper.Passed.All(p => p));

        public bool PassedLowerLeftLimitCheck => DoInvoke(() => _left == null || _left.Lower.Passed.All(p => p));

        public bool PassedLowerRightLimitCheck => DoInvoke(() => _right == null || _right.Lower.Passed.All(p => p));

        public bool HasRightAxisData => DoInvoke(() => _right?.HasData ?? false);

        public bool HasDataLeft => DoInvoke(() => _left?.HasData ?? false);

        /// <summary>
        /// True only when both axes pass. For example, a passing left set with a null right set
        /// gives true, while a single false entry in the right upper array gives false.
        /// </summary>
        public bool PassedUpperLimitCheck => PassedUpperLeftLimitCheck && PassedUpperRightLimitCheck;

        public bool PassedLowerLimitCheck => PassedLowerLeftLimitCheck && PassedLowerRightLimitCheck;

        /// <summary>
        /// Unlike the aggregate checks, a missing axis gives an empty array here, and EnabledLimit
        /// gives false.
        /// </summary>
        public bool[] PassedLimit(LimitType limit, VerticalAxis axis)
        {
            var cached = GetCachedValues(axis);
            return cached == null ? Array.Empty<bool>() : cached.PassedLimit(limit);
        }
        public bool EnabledLimit(LimitType limit, VerticalAxis axis)
        {
            var cached = GetCachedValues(axis);
            return cached != null && cached.EnabledLimit(limit);
        }

        /// <summary>
        /// The unitless overloads use XUnit, the display string of the shared x unit. The
        /// InputChannelIndex overloads cast to int before reaching the int-and-unit form.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis)
            => DoInvoke(() => GetXValues(ch, XUnit, axis));
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
            => DoInvoke(() => GetXValues((int)ch, axis));
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
            => DoInvoke(() => GetXValues((int)ch, unit, axis));

        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
            => DoInvoke(() =>
            {
                var cached = GetCachedValues(axis);
                return cached != null ? cached.GetXValues(ch, unit) : new double[0];
            });

        /// <summary>
        /// The unitless Y overloads take the unit from the selected axis through GetVerticalUnit,
        /// so left and right channels each come back in their own vertical unit.
        /// </summary>
        public double[] GetYValues(int ch, VerticalAxis axis)
            => DoInvoke(() => GetYValues(ch, GetVerticalUnit(axis), axis));
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
            => DoInvoke(() => GetYValues((int)ch, GetVerticalUnit(axis), axis));
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
            => DoInvoke(() => GetYValues((int)ch, unit, axis));

        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
            => DoInvoke(() =>
            {
                var cached = GetCachedValues(axis);
                return cached != null ? cached.GetYValues(ch, unit) : new double[0];
            });

        public string[] GetXText(int ch, VerticalAxis axis)
            => DoInvoke(() => GetXText(ch, XUnit, axis));
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
            => DoInvoke(() => GetXText((int)ch, XUnit, axis));
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
            => DoInvoke(() => GetXText((int)ch, unit, axis));

        public string[] GetXText(int ch, string unit, VerticalAxis axis)
            => DoInvoke(() =>
            {
                var cached = GetCachedValues(axis);
                return cached != null ? cached.GetXText(ch, unit) : new string[0];
            });

        public string[] GetYText(int ch, VerticalAxis axis)
            => DoInvoke(() => GetYText(ch, GetVerticalUnit(axis), axis));
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
            => DoInvoke(() => GetYText((int)ch, GetVerticalUnit(axis), axis));
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
            => DoInvoke(() => GetYText((int)ch, unit, axis));

        /// <summary>
        /// Defaults to the left axis. A missing axis gives a new CachedTimeoutData rather than
        /// null.
        /// </summary>
        public ITimeoutData GetTimeoutData(int ch, VerticalAxis axis = VerticalAxis.Left)
            => DoInvoke(() =>
            {
                var cached = GetCachedValues(axis);
                return cached != null ? cached.GetTimeoutData(ch) : new CachedTimeoutData();
                
            });

        public string[] GetYText(int ch, string unit, VerticalAxis axis)
            => DoInvoke(() =>
            {
                var cached = GetCachedValues(axis);
                return cached != null ? cached.GetYText(ch, unit) : new string[0];
            });
        public List<GraphPoint[]> GetPointArray(VerticalAxis vert)
            => DoInvoke(() =>
            {
                var cached = GetCachedValues(vert);
                // Passes the shared x unit to the cached set. A missing axis yields an empty list
                // rather than null.
                return cached == null ? new List<GraphPoint[]>() : cached.GetPointArray(_xUnit);
            });
        public GraphPoint[] GetPointArray(int ch, string xunit, string yunit, VerticalAxis axis)
            => DoInvoke(() =>
            {
                var cached = GetCachedValues(axis);
                if (cached == null) return Array.Empty<GraphPoint>();
                // A null or empty y unit is replaced with the axis's own vertical unit string
                // before the cached set is queried. The x unit is passed on as given.
                if (string.IsNullOrEmpty(yunit))
                    yunit = UnitServices.GetUnitString(cached.VerticalUnit);

                return cached.GetPointArray(ch, xunit, yunit);

            });
        public GraphStringPoint[] GetStringPointArray(int ch, string xunit, string yunit, VerticalAxis axis)
            => DoInvoke(() =>
            {
                var cached = GetCachedValues(axis);
                if (cached == null) return Array.Empty<GraphStringPoint>();
                if (string.IsNullOrEmpty(yunit))
                    yunit = UnitServices.GetUnitString(cached.VerticalUnit);

                return cached.GetStringPointArray(ch, xunit, yunit);

            });

        /// <summary>
        /// AxisType.X uses the shared x unit. Every other AxisType value maps to the right axis
        /// unless it is Left.
        /// </summary>
        public string DisplayUnit(AxisType axis)
        {
            switch (axis)
            {
                case AxisType.X:
                    return UnitServices.GetUnitString(_xUnit);

                default:
                    {
                        var axis2 = axis == AxisType.Left ? VerticalAxis.Left : VerticalAxis.Right;
                        var values = GetCachedValues(axis2);
                        return values == null ? string.Empty : UnitServices.GetUnitString(values.VerticalUnit);
                    }
            }
        }


        /// <summary>
        /// Builds at most two sheets, left then right, each titled with the axis name, " | " and
        /// the data set name. For example, a left set named Gain with data set Run1 gives "Gain |
        /// Run1". With neither axis present the result is an empty array.
        /// </summary>
        public FakeSpreadsheet.SheetView[] GetExportSheets()
        {
            var sheets = new List<FakeSpreadsheet.SheetView>();
            if (_left != null)
            {
                var tableName = LeftName + " | " + DataSet.Name;
                sheets.Add(DataExportHelper.PopulateSheet(_left.Name, tableName, _left.XYValues.GetData(), _xUnit, _left.VerticalUnit,
                    _left.Unitrefs, _left.ChannelNames));
            }
            if (_right != null)
            {
                var tableName = RightName + " | " + DataSet.Name;
                sheets.Add(DataExportHelper.PopulateSheet(_right.Name, tableName, _right.XYValues.GetData(), _xUnit, _right.VerticalUnit,
                    _right.Unitrefs, _right.ChannelNames));
            }
            return sheets.ToArray();
        }

        /// <summary>
        /// Passes the row range to the axis's underlying XYValues. A missing axis gives an empty 0
        /// by 0 array.
        /// </summary>
        public object[,] GetGridData(int row, int rowCount, VerticalAxis verticalAxis)
        {
            var cached = GetCachedValues(verticalAxis);
            return cached?.XYValues.GetRangeXYObjectValues(row, rowCount) ?? new object[0, 0];
        }
    }
}
