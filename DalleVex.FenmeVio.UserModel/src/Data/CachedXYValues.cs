/*
 * Builds a snapshot of one XY result: the constructor rebuilds the channel data as a disk-cached
 * collection, wraps each channel's timeout data, and turns the upper and lower graph limits into
 * CachedLimitState objects. Interpolated XYValues are built on first request from the stored axes,
 * interpolation type and export spec, then reused. Value, text and point getters delegate to those
 * XYValues, while CachedTimeoutData converts timeout points into any requested unit.
 */
using System;
using System.Collections.Generic;

using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;


// This file contains classes that help incapsulate data in objects that can be used on either
// the Local or Remote object model, but the Om data they hold is disposed (or soon to be).  It 
// pulls out the necessary data from the Om data and places it in its own fields so we can pass
// back data that is persistent - data that isn't connected to the Om pipe.
namespace DalleVex.FenmeVio.UserModel.Data
{
    public class CachedXYValues
    {
        public CachedLimitState   Upper { get; }
        public CachedLimitState   Lower { get; }
        internal IReferencedValues Unitrefs { get; }

        /// <summary>
        /// Holds one entry per channel, in the order of data.ChannelTimeoutData; GetTimeoutData
        /// indexes it by channel number.
        /// </summary>
        private readonly List<ITimeoutData>     _timeoutData;
        private readonly AxisStruct             _xAxis;
        private readonly AxisStruct             _yAxis;
        private readonly InterpolationType      _interpType;
        private readonly ExportXyDataSpec       _dataspec;
        private readonly OmDataChannelCollection _data;
        /// <summary>
        /// Null until XYValues is first read; after that it holds the interpolated result for all
        /// later calls.
        /// </summary>
        private XYValues                        _xyValues;


        /// <summary>
        /// With null data, _data stays null, no timeout data is kept and the limit states are built
        /// against DataSet.None; the name, channel names, axes and interpolation settings are
        /// stored either way.
        /// </summary>
        internal CachedXYValues(string name, OmDataChannelCollection data, string[] channelNames,
            LimitStatus[] limitStatusUpper, LimitStatus[] limitStatusLower, GraphLimit upper,
            GraphLimit lower, AxisStruct xAxis, AxisStruct yAxis, IReferencedValues unitrefs,
            InterpolationType interpType, ExportXyDataSpec dataspec)
        {
            Name     = name;
            var ds   = DataSet.None;
            _timeoutData = new List<ITimeoutData>();
            if (data != null)
            {
                // Save the data
                _data = new OmDataChannelCollection(data, data.GetData(), data.XUnit, data.YUnit)
                {
                    CachedToDisk = true
                };
                // The data set chosen here also selects which limit crossings the two
                // CachedLimitState objects compute.
                ds = data.DataSet;

                // Save the Timeout info
                if(data.ChannelTimeoutData != null)
                {
                    foreach(var timeout in data.ChannelTimeoutData)
                    {
                        // Each timeout wrapper keeps the data's own X and Y units as the base for
                        // later unit conversions.
                        _timeoutData.Add(new CachedTimeoutData(timeout, data.XUnit, data.YUnit, unitrefs));
                    }
                }
            }

            // How to display data
            ChannelNames = channelNames;

            // Limit stuff
            Upper    = new CachedLimitState(upper, ds, limitStatusUpper);
            Lower    = new CachedLimitState(lower, ds, limitStatusLower);
            _xAxis   = xAxis;
            _yAxis   = yAxis;

            // These fields are for when the user asks for interpolated data.
            _interpType = interpType;
            _dataspec = dataspec;
            Unitrefs = unitrefs;
        }

        public DataSet DataSet
        {
            get
            {
                if (_data == null) return DataSet.None;
                return _data.DataSet;
            }
        }

        public string     Name         { get; }
        public string[]   ChannelNames { get; }
        public Unit       VerticalUnit => _yAxis.DisplayUnit;
        public int        ChannelCount => _data == null ? 0 : _data.ChannelCount;
        public int        TraceCount   => _data == null ? 0 : _data.TraceCount;

        /// <summary>
        /// Interpolation runs once, using the X display unit and axis, the Y display unit and axis,
        /// the stored interpolation type and the export spec. With no data, an XYValues is still
        /// made over a null collection, and it carries the upper and lower limit crossings.
        /// </summary>
        public XYValues XYValues
        {
            get
            {
                if (_xyValues == null)
                {
                    OmDataChannelCollection interp = null;
                    if (_data != null)
                    {
                        interp = _data.InterpolateOmDataChannelCollection(_dataspec, XUnit, _xAxis, 
                            VerticalUnit, _yAxis, _interpType, Unitrefs);
                    }
                    _xyValues = new XYValues(interp, Name, Unitrefs, ChannelNames, Upper.Crossings, Lower.Crossings);
                }
                return _xyValues;
            }
        }
        public Unit XUnit => _xAxis.DisplayUnit;

        public bool HasData => _data != null;

        // Limit info
        public bool[]   PassedLimit (LimitType limit)=> limit == LimitType.Upper ? Upper.Passed : Lower.Passed;
        /// <summary>
        /// Any LimitType other than Upper selects the lower limit, for PassedLimit and EnabledLimit
        /// alike.
        /// </summary>
        public bool     EnabledLimit(LimitType limit)=> limit == LimitType.Upper ? Upper.Enabled : Lower.Enabled;
        /// <summary>
        /// These getters pass the channel and unit strings straight to the cached XYValues, so the
        /// first call triggers interpolation.
        /// </summary>
        public double[] GetXValues(int ch, string unit)          => XYValues == null ? Array.Empty<double>() : XYValues.GetXValues(ch, unit);
        public double[] GetYValues(int ch, string unit)          => XYValues == null ? Array.Empty<double>() : XYValues.GetYValues(ch, unit);
        public string[] GetXText  (int ch, string unit)          => XYValues == null ? Array.Empty<string>() : XYValues.GetXText(ch, unit);
        public string[] GetYText  (int ch, string unit)          => XYValues == null ? Array.Empty<string>() : XYValues.GetYText(ch, unit);
        public GraphPoint[] GetPointArray(int ch, string xunit, string yunit) => XYValues == null ? Array.Empty<GraphPoint>() : XYValues.GetPointArray(ch, xunit, yunit);
        /// <summary>
        /// Returns one point array per channel of the interpolated data, with X in xunit and Y in
        /// the vertical display unit; for three channels the list holds three arrays.
        /// </summary>
        public List<GraphPoint[]> GetPointArray(Unit xunit)
        {
            var result = new List<GraphPoint[]>();
            if (XYValues == null) return result;
            for (var x = 0; x < XYValues.ChannelCount; x++)
            {
                result.Add(XYValues.GetPointArray(x, UnitServices.GetUnitString(xunit), UnitServices.GetUnitString(VerticalUnit)));
            }
            return result;
        }
        public GraphStringPoint[] GetStringPointArray(int ch, string xunit, string yunit) => XYValues == null ? Array.Empty<GraphStringPoint>() : XYValues.GetStringPointArray(ch, xunit, yunit);

        /// <summary>
        /// Channels past the end of the cached timeout list get an empty CachedTimeoutData rather
        /// than null; ch is expected to be zero or more.
        /// </summary>
        public ITimeoutData GetTimeoutData(int ch)
        {
            if (_timeoutData != null && _timeoutData.Count > ch)
            {
                return _timeoutData[ch];
            }
            return new CachedTimeoutData();
        }
    }

    /// <summary>
    /// Captures whether a limit is enabled, its crossings for the result's data set, a disk-cached
    /// copy of its data, and the per-channel pass/fail status.
    /// </summary>
    public class CachedLimitState
    {
        private readonly LimitStatus[] _limitStatus;

        internal CachedLimitState(GraphLimit limit, DataSet ds, LimitStatus[] limitStatus)
        {
            _limitStatus = limitStatus;
            // A null limit leaves Enabled false and both Data and Crossings null.
            this.Enabled = (limit != null) && limit.Enabled;
            if (limit != null)
            {
                Crossings = limit.Crossings(ds);
                var data = limit.Data;
                if (data != null)
                {
                    this.Data = new OmDataChannelCollection(data, data.GetData(), data.XUnit, data.YUnit)
                    {
                        CachedToDisk = true
                    };
                }
            }
        }

        public OmDataChannelCollection Data { get; }

        public OmDataChannelCollection Crossings { get; }

        /// <summary>
        /// Builds a new array on each read, and every status except LimitFail counts as passed, so
        /// { LimitFail, any other } gives { false, true }.
        /// </summary>
        public bool[] Passed
        {
            get
            {
                var pass = new bool[_limitStatus.Length];
                for (var x = 0; x < _limitStatus.Length; x++)
                {
                    pass[x] = _limitStatus[x] != LimitStatus.LimitFail;
                }
                return pass;
            }
        }

        public bool Enabled { get; }
    }

    /// <summary>
    /// Holds one channel's timeout points with their native X and Y units and converts them to a
    /// requested unit on demand.
    /// </summary>
    public class CachedTimeoutData : MarshalByRefObject, ITimeoutData
    {
        private readonly TimeoutData        _timeoutData;
        private readonly Unit               xUnit;
        private readonly Unit               yUnit;
        private readonly IReferencedValues _unitrefs;

        /// <summary>
        /// Serves as the fallback that GetTimeoutData returns for channels without timeout data;
        /// the units and unit references are left at their defaults.
        /// </summary>
        public CachedTimeoutData()
        {
            _timeoutData = new TimeoutData();
        }

        public CachedTimeoutData(TimeoutData timeoutData, Unit x, Unit y, IReferencedValues unitrefs)
        {
            _timeoutData = timeoutData;
            xUnit        = x;
            yUnit        = y;
            _unitrefs    = unitrefs;
        }

        /// <summary>
        /// Unlike the other parameterless getters, this returns the stored X values without going
        /// through a unit string.
        /// </summary>
        public double[] GetXValues() => (_timeoutData == null || _timeoutData.Length == 0) ? Array.Empty<double>() : _timeoutData.XValues;

        public double[] GetXValues(string xunit)
        {
            if (_timeoutData == null || _timeoutData.Length == 0) return Array.Empty<double>();
            // The requested unit string is resolved against the native X unit before the whole
            // array is converted.
            var u = UnitServices.GetUnitFromStringExact(xunit, xUnit, true);
            return UnitServices.GetNewDoubleArray(_unitrefs, _timeoutData.XValues, xUnit, u);
        }

        public string[] GetXText()
        {
            // Text getters return a single empty string for missing or empty data, while value
            // getters return an empty array.
            if (_timeoutData == null || _timeoutData.Length == 0) return new[] { string.Empty };
            return GetXText(UnitServices.GetUnitString(xUnit));
        }

        public string[] GetXText(string xunit)
        {
            if (_timeoutData == null || _timeoutData.Length == 0) return new[] { string.Empty };
            var result = new List<string>();
            var u      = UnitServices.GetUnitFromStringExact(xunit, xUnit, true);
            // Each value is formatted on its own, converted from the native X unit to the
            // requested one.
            foreach (var x in _timeoutData.XValues)
            {
                result.Add(UnitServices.GetString(_unitrefs, x, xUnit, u));
            }
            return result.ToArray();
        }

        public double[] GetYValues()
        {
            if (_timeoutData == null || _timeoutData.Length == 0) return Array.Empty<double>();
            return GetYValues(UnitServices.GetUnitString(yUnit));
        }

        public double[] GetYValues(string yunit)
        {
            if (_timeoutData == null || _timeoutData.Length == 0) return Array.Empty<double>();
            var u = UnitServices.GetUnitFromStringExact(yunit, yUnit, true);
            return UnitServices.GetNewDoubleArray(_unitrefs, _timeoutData.YValues, yUnit, u);
        }

        public string[] GetYText()
        {
            if (_timeoutData == null || _timeoutData.Length == 0) return new[] { string.Empty };
            return GetYText(UnitServices.GetUnitString(yUnit));
        }

        public string[] GetYText(string yunit)
        {
            if (_timeoutData == null || _timeoutData.Length == 0) return new[] { string.Empty };
            var result = new List<string>();
            var u      = UnitServices.GetUnitFromStringExact(yunit, yUnit, true);
            foreach (var y in _timeoutData.YValues)
            {
                result.Add(UnitServices.GetString(_unitrefs, y, yUnit, u));
            }
            return result.ToArray();
        }
    }
}
