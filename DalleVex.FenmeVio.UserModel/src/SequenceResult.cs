/*
 * Holds one measurement result of a sequence in one of five forms: raw text lines, Thiele/Small
 * driver data, meter readings, XY curves, or an array of XYY data sets. Each form has its own
 * constructor, which leaves the other data fields null, and nearly every accessor checks which
 * field is non-null before answering, throwing the wrong-result-type APException when the
 * requested kind is absent. The pass/fail getters try the kinds in the order meter, XY, XYY,
 * Thiele/Small, then the raw-text flag, and PassedResult lets a user verdict override them all.
 * Export builds sheets through PopulateExportSheet and writes them inside a blocking action.
 * AddDataOutputHeaderRows and AddDataOutputRow must emit columns in the same order so each value
 * lines up under its header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using JetBrains.Annotations;

namespace DalleVex.FenmeVio.UserModel 
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets callers in another application domain reach this
    /// object by reference instead of receiving a serialized copy.
    /// </summary>
    public class SequenceResult : MarshalByRefObject, IFailedSequenceResult, ISequenceResult
    {
        /// <summary>
        /// Only the meter constructor sets this. When it is non-null, the meter branches handle
        /// pass/fail, units, export and the data output rows.
        /// </summary>
        [CanBeNull]
        private readonly MeterValues meterValues;
        /// <summary>
        /// Only the XY constructor sets this. Every XY getter tests it before it searches the XYY
        /// array.
        /// </summary>
        [CanBeNull]
        private readonly XYValues xyValues;
        /// <summary>
        /// Only the XYY constructor sets this. Element 0 supplies the units, limit flags, channel
        /// names and channel counts, while GetXyyValues, PassedResult and export walk every
        /// element.
        /// </summary>
        [CanBeNull]
        private readonly MeasurementXyyValues[] _xyyValues;

        /// <summary>
        /// The contents of the result sample
        /// </summary>
        [CanBeNull]
        private readonly string[] rawTextResults;

        /// <summary>
        /// Every constructor except the meter one sets this. ResultType returns the meter's own
        /// type instead whenever meter data exists.
        /// </summary>
        private readonly MeasurementResultType xyResultType;
        /// <summary>
        /// Holds the X-axis display unit for XY and XYY results. For a meter result it holds the
        /// display unit, which MeterUnit, GetMeterValues() and GetMeterText convert to.
        /// </summary>
        private readonly string xUnit;
        /// <summary>
        /// Holds the left-axis unit. It is an empty string for meter results and null for raw-text
        /// and Thiele/Small results.
        /// </summary>
        private readonly string yUnit; 
        /// <summary>
        /// Only the XYY constructor sets this, from the first data set's right axis. GetUnitString
        /// returns it for right-axis requests.
        /// </summary>
        private readonly string rightUnit;
        /// <summary>
        /// Holds per-channel left-axis upper-limit pass flags. It is null for raw-text and
        /// Thiele/Small results, copied from the meter for meter results, and filled with true by
        /// the XY constructor when none are supplied.
        /// </summary>
        private readonly bool[] passedUpperLimit;
        private readonly bool[] passedLowerLimit;
        /// <summary>
        /// These right-axis enable flags are set only from the first XYY data set.
        /// LimitCheckEnabled reads them only when XYY data exists.
        /// </summary>
        private readonly bool upperLimitEnabledRight;
        private readonly bool lowerLimitEnabledRight;
        /// <summary>
        /// These right-axis pass arrays are set only by the XYY constructor. The right-axis
        /// branches of PassedLimitCheck and PassedLimitCheckOnChannel read them.
        /// </summary>
        private readonly bool[] passedUpperLimitRight;
        private readonly bool[] passedLowerLimitRight;
        /// <summary>
        /// This field is not readonly because SetErrorMessage appends to it after construction.
        /// </summary>
        private string errorString;
        /// <summary>
        /// CacheChannelNames fills this for meter, XY and XYY results. The raw-text and
        /// Thiele/Small constructors leave it as an empty array, and ChannelNames hands out copies
        /// of it.
        /// </summary>
        private string[] _channelNames;
        /// <summary>
        /// Only the raw-text constructor sets this. A null value makes the raw-text result pass in
        /// all three pass/fail getters.
        /// </summary>
        private bool? rawTextPassedLimits;
        /// <summary>
        /// Holds the input number. Input converts it, and CacheChannelNames passes it to the
        /// instrument-name lookup.
        /// </summary>
        private readonly int _input;
        /// <summary>
        /// Holds the tri-state user verdict. Null means the user gave no verdict; true or false
        /// overrides the limit-based PassedResult.
        /// </summary>
        private readonly bool? _userPassed;
        
        
        /// <summary>
        /// Holds the Thiele/Small driver data
        /// </summary>
        public List<ThieleSmallDriverData> ThieleSmallResult { get; }

        /// <summary>
        /// Converts the stored input number on every read instead of caching a selection.
        /// </summary>
        public TelviRixInputSelection Input => _input.ToInputSelection();

        /// <summary>
        /// Builds a raw-text result. resultsAsText must not be null because it is cloned.
        /// ChannelCount is 0, no left limits are enabled, and the per-channel limit checks throw
        /// because no pass arrays are stored.
        /// </summary>
        internal SequenceResult(int input, long resultID, [NotNull] string resultName, string[] resultsAsText, MeasurementResultType resultType,
            [NotNull] string sigPathName, [NotNull] string measName, MeasurementType measType, string errorMessage, bool? passedLimits, bool? userPassed)
        {
            _input = input;
            ResultID = resultID;
            // The caller's array is cloned so later changes to it do not reach this result.
            // GetRawTextResults, however, returns the stored array itself.
            rawTextResults = (string[])resultsAsText.Clone();
            rawTextPassedLimits = passedLimits;
            xyResultType = resultType;

            meterValues = null;
            xyValues = null;
            this.xUnit = null;
            this.yUnit = null;
            passedUpperLimit = null;
            passedLowerLimit = null;
            UpperLimitCheckEnabled = false;
            LowerLimitCheckEnabled = false;

            SignalPathName = sigPathName;
            MeasurementName = measName;
            MeasurementType = measType;
            Name = resultName;
            errorString = errorMessage;
            _userPassed = userPassed;
            // An empty array here, rather than null, lets ChannelNames clone it safely for results
            // that have no channel data.
            _channelNames = new string[0];
        }

        /// <summary>
        /// Builds a Thiele/Small result. The list is kept by reference, not copied, so later
        /// changes the caller makes to it show through ThieleSmallResult and the pass/fail getters.
        /// </summary>
        internal SequenceResult(int input, long resultID, [NotNull] string resultName, List<ThieleSmallDriverData> thieleSmallData, MeasurementResultType resultType, 
            [NotNull] string sigPathName, [NotNull] string measName, MeasurementType measType, string errorMessage, bool? userPassed)
        {
            _input = input;
            ResultID = resultID;
            ThieleSmallResult = thieleSmallData;
            xyResultType = resultType;

            meterValues = null;
            xyValues = null;
            this.xUnit = null;
            this.yUnit = null;
            passedUpperLimit = null;
            passedLowerLimit = null;
            UpperLimitCheckEnabled = false;
            LowerLimitCheckEnabled = false;

            SignalPathName = sigPathName;
            MeasurementName = measName;
            MeasurementType = measType;
            Name = resultName;
            errorString = errorMessage;
            _userPassed = userPassed;
            _channelNames = new string[0];
        }

        /// <summary>
        /// Builds a meter result. The meter's per-channel pass arrays and enable flags are copied
        /// into the shared limit fields so the per-channel and left-axis checks work for meters the
        /// same way they do for XY results.
        /// </summary>
        internal SequenceResult(int input, long resultID, [NotNull] MeterValues meterValues, [NotNull] string displayUnit,
            [NotNull] string sigPathName, [NotNull] string measName, MeasurementType measType, string errorMessage, bool? userPassed)
        {
            _input = input;
            ResultID = resultID;
            this.meterValues = meterValues;
            passedUpperLimit = meterValues.PassedUpperLimitOnChannels;
            passedLowerLimit = meterValues.PassedLowerLimitOnChannels;
            UpperLimitCheckEnabled = meterValues.UpperLimitEnabled;
            LowerLimitCheckEnabled = meterValues.LowerLimitEnabled;
            this.xUnit = displayUnit;
            // The Y unit is empty rather than null, but YUnit still throws for meter results
            // because it checks only XY and XYY data.
            this.yUnit = "";

            SignalPathName = sigPathName;
            MeasurementName = measName;
            MeasurementType = measType;
            Name = meterValues.Name;
            errorString = errorMessage;
            _userPassed = userPassed;
            CacheChannelNames(meterValues.ChannelNames);
        }

        /// <summary>
        /// Builds an XY result. The caller supplies the display units and limit results, and null
        /// pass arrays are replaced with all-true arrays below.
        /// </summary>
        internal SequenceResult(int input, long resultID, [NotNull] XYValues xyValues, MeasurementResultType resultType,
            [NotNull] string sigPathName, [NotNull] string measName, MeasurementType measType,
            [NotNull] string displayXUnit, [NotNull] string displayYUnit,
            bool upperEnabled, bool[] passedUpper, bool lowerEnabled, bool[] passedLower, string errorMessage, bool? userPassed)
        {
            _input = input;
            ResultID = resultID;
            this.xyValues = xyValues;
            xyResultType = resultType;

            this.xUnit = displayXUnit;
            this.yUnit = displayYUnit;
            passedUpperLimit = passedUpper;
            passedLowerLimit = passedLower;
            UpperLimitCheckEnabled = upperEnabled;
            LowerLimitCheckEnabled = lowerEnabled;
            
            Name = xyValues.Name;

            if (passedUpperLimit == null)
            {
                // An XY result without limit data is treated as passing on every channel, so
                // per-channel checks do not throw for it.
                passedUpperLimit = new bool[xyValues.Count];
                // For example, a 2-channel result with no upper pass data gets the array {true,
                // true}, so PassedUpperLimitCheck reports true.
                for (int i = 0; i < xyValues.Count; i++)
                    passedUpperLimit[i] = true;
            }
            if (passedLowerLimit == null)
            {
                passedLowerLimit = new bool[xyValues.Count];
                for (int i = 0; i < xyValues.Count; i++)
                    passedLowerLimit[i] = true;
            }

            SignalPathName = sigPathName;
            MeasurementName = measName;
            MeasurementType = measType;
            errorString = errorMessage;
            _userPassed = userPassed;
            CacheChannelNames(xyValues.ChannelNames);
        }

        /// <summary>
        /// Builds an XYY result. The left-axis pass arrays and enable flags go into the same fields
        /// the XY and meter forms use, so left-axis checks share code; right-axis data goes into
        /// separate fields.
        /// </summary>
        internal SequenceResult(int input, long resultID, MeasurementXyyValues[] xyyValuesArray, MeasurementResultType resultType, [NotNull] string sigPathName,
            [NotNull] string measName, MeasurementType measType, string errorMessage, bool? userPassed)
        {
            _input = input;
            ResultID = resultID;
            xyValues = null;
            meterValues = null;
            _xyyValues = xyyValuesArray;
            xyResultType = resultType;

            // Units, limit flags and channel names come only from the first data set; later data
            // sets are reached only through GetXyyValues. The array must hold at least one element
            // or this line throws.
            var xyy = _xyyValues[0];
            this.xUnit = xyy.DisplayUnit(AxisType.Horizontal);
            this.yUnit = xyy.DisplayUnit(AxisType.Left);
            // The right-axis unit is stored even when the first set has no right-axis data.
            // GetUnitString returns it for right-axis requests.
            this.rightUnit = xyy.DisplayUnit(AxisType.Right);
            passedUpperLimit = xyy.PassedLimit(LimitType.Upper, VerticalAxis.Left);
            passedLowerLimit = xyy.PassedLimit(LimitType.Lower, VerticalAxis.Left);
            UpperLimitCheckEnabled = xyy.EnabledLimit(LimitType.Upper, VerticalAxis.Left);
            LowerLimitCheckEnabled = xyy.EnabledLimit(LimitType.Lower, VerticalAxis.Left);
            passedUpperLimitRight = xyy.PassedLimit(LimitType.Upper, VerticalAxis.Right);
            passedLowerLimitRight = xyy.PassedLimit(LimitType.Lower, VerticalAxis.Right);
            upperLimitEnabledRight = xyy.EnabledLimit(LimitType.Upper, VerticalAxis.Right);
            lowerLimitEnabledRight = xyy.EnabledLimit(LimitType.Lower, VerticalAxis.Right);

            Name = xyy.Name;
            SignalPathName = sigPathName;
            MeasurementName = measName;
            MeasurementType = measType;
            errorString = errorMessage;
            _userPassed = userPassed;
            // Channel names come from the left axis only, although ChannelCount can be larger when
            // the right axis has more channels times traces. The extra indices fall back to
            // instrument names.
            CacheChannelNames(xyy.ChannelNames(VerticalAxis.Left));
        }

        /// <summary>
        /// Builds one name per index up to ChannelCount, preferring names from the data. For
        /// example, with ChannelCount 3 and data names {"Left", ""}, index 0 gets "Left" and
        /// indices 1 and 2 get the instrument's names for input _input.
        /// </summary>
        private void CacheChannelNames(string[] dataChannelNames)
        {
            // ChannelCount depends on which data field is set, so this call must come after that
            // field is assigned in each constructor.
            _channelNames = new string[ChannelCount];
            // With no names in the data, every index takes the instrument's channel name for this
            // input.
            if (dataChannelNames == null || dataChannelNames.Length == 0)
            {
                for (var i = 0; i < _channelNames.Length; ++i)
                    _channelNames[i] = OmManager.Instance.GetInputChannelName(_input, i);
            }
            else
            {
                // Names missing or empty in the data fall back to the instrument's input channel
                // name, index by index.
                for (var i = 0; i < _channelNames.Length; ++i)
                    _channelNames[i] = (i < dataChannelNames.Length && !string.IsNullOrEmpty(dataChannelNames[i])) ? dataChannelNames[i] : OmManager.Instance.GetInputChannelName(_input, i);
            }
        }

        public long ResultID { get; }

        /// <summary>
        /// True only for results built by the meter constructor.
        /// </summary>
        public bool HasMeterValues => meterValues != null;

        /// <summary>
        /// Converts the primary reading to the display unit given at construction. Like every meter
        /// getter here, it throws the wrong-result-type APException when this is not a meter
        /// result.
        /// </summary>
        public double[] GetMeterValues()
        {
            if (meterValues != null)
                return meterValues.GetValues(xUnit);
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        /// <summary>
        /// Returns a clone of the names so callers cannot change the meter's own array. Index 0
        /// names the primary reading.
        /// </summary>
        public string[] GetMeterReadingNames()
        {
            if (meterValues != null)
                return (string[])meterValues.readingNames.Clone();
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        /// <summary>
        /// Unlike the parameterless overload, this one converts to the meter's own Unit rather than
        /// the display unit. An unknown reading name falls through the loop and throws the same
        /// wrong-result-type error that a non-meter result gets.
        /// </summary>
        public double[] GetMeterValues(string readingName)
        {
            if (meterValues != null)
            {
                for (int i = 0; i < meterValues.readingNames.Length; ++i)
                {
                    // Reading names match case-insensitively. Index 0 is the primary reading;
                    // later names map to extra readings shifted by one, so name index 2 reads
                    // extra reading 1.
                    if (String.Compare(readingName, meterValues.readingNames[i], true) == 0)
                    {
                        if (i == 0)
                            return meterValues.GetValues(meterValues.Unit);
                        return meterValues.GetExtraValues(i - 1, meterValues.Unit);
                    }
                }
            }
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        /// <summary>
        /// Formats the primary reading as text in the display unit, the same unit GetMeterValues()
        /// uses.
        /// </summary>
        public string[] GetMeterText()
        {
            if (meterValues != null)
                return meterValues.GetText(xUnit);
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        /// <summary>
        /// Returns one value per channel. AddDataOutputHeaderRows indexes this by channel and
        /// writes NaN entries as empty text.
        /// </summary>
        public double[] GetMeterUpperLimitValues()
        {
            if (meterValues != null)
                return meterValues.UpperLimitValues;
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        public string[] GetMeterUpperLimitText()
        {
            if (meterValues != null)
                return meterValues.UpperLimitText;
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        public double[] GetMeterLowerLimitValues()
        {
            if (meterValues != null)
                return meterValues.LowerLimitValues;
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        public string[] GetMeterLowerLimitText()
        {
            if (meterValues != null)
                return meterValues.LowerLimitText;
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }
        /// <summary>
        /// Returns the display unit, but only for meter results; XY results also carry an xUnit,
        /// yet this property throws for them.
        /// </summary>
        public string MeterUnit
        {
            get
            {
                if (meterValues != null)
                    return xUnit;
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            }
        }

        /// <summary>
        /// Maps a vertical axis to its stored unit. Right yields rightUnit, which only the XYY
        /// constructor sets, and any value other than Left or Right throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string GetUnitString(VerticalAxis axis)
        {
            switch (axis)
            {
                default:
                    throw new ArgumentOutOfRangeException();
                case VerticalAxis.Left:
                    return yUnit;
                case VerticalAxis.Right:
                    return rightUnit;
            }
        }

        /// <summary>
        /// True for both XY and XYY results, so it does not tell the two apart.
        /// </summary>
        public bool HasXYValues => xyValues != null || _xyyValues != null;
        
        /// <summary>
        /// True only when at least one XYY data set carries right-axis data. An XYY result with
        /// only left-axis data reports false here.
        /// </summary>
        public bool HasXYYValues => (_xyyValues?.Any(xyy => xyy.HasRightAxisData)).GetValueOrDefault(false);
        
        /// <summary>
        /// Uses the same one-based to zero-based index match as GetXyyValues; for example,
        /// dataIndex 1 matches data set 0.
        /// </summary>
        public bool HasData(SourceDataType dataType, int dataIndex) => _xyyValues != null && _xyyValues.Any(xyy => xyy.DataSet.Matches(dataType.ToDataType(), dataIndex - 1));
        
        /// <summary>
        /// Returns the first matching set in array order. It returns null when nothing matches or
        /// the result is not XYY, and every caller turns that null into the wrong-result-type
        /// error.
        /// </summary>
        [CanBeNull]
        private MeasurementXyyValues GetXyyValues(SourceDataType dataType, int dataIndex)
        {
            if (_xyyValues != null)
            {
                foreach (var xyy in _xyyValues)
                {
                    // The public dataIndex is one-based while the data set match is zero-based,
                    // hence the minus one. HasData applies the same conversion.
                    if (xyy.DataSet.Matches(dataType.ToDataType(), dataIndex - 1))
                        return xyy;
                }
            }
            return null;
        }

        /// <summary>
        /// A plain XY result ignores the axis, data type and data index and always returns
        /// left-axis data.
        /// </summary>
        public GraphPoint[] GetXYValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            // For XY data the channel goes straight to the point lookup, and the units are always
            // xUnit and yUnit.
            if (xyValues != null)
                return xyValues.GetPointArray((int)ch, xUnit, yUnit);
            var xyyValues = GetXyyValues(dataType, dataIndex);
            if (xyyValues != null)
                return xyyValues.GetPointArray((int)ch, xUnit, GetUnitString(axis), axis);
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        /// <summary>
        /// Casts the channel number and delegates, so both overloads follow the same dispatch and
        /// throw the same way.
        /// </summary>
        public GraphPoint[] GetXYValues(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            return GetXYValues((InputChannelIndex)ch, axis, dataType, dataIndex);
        }

        /// <summary>
        /// Dispatches like GetXYValues: XY data first, then the XYY set that matches dataType and
        /// dataIndex, and otherwise the wrong-result-type error. The X unit is the same on both
        /// axes.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            if (xyValues != null)
                return xyValues.GetXValues(ch, xUnit);
            var xyyValues = GetXyyValues(dataType, dataIndex);
            if (xyyValues != null)
                return xyyValues.GetXValues(ch, xUnit, axis);
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            return GetXValues((int)ch, axis, dataType, dataIndex);
        }

        /// <summary>
        /// Returns the X values as text in xUnit, using the same XY-then-XYY dispatch as the
        /// numeric getters.
        /// </summary>
        public string[] GetXText(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            if (xyValues != null)
                return xyValues.GetXText(ch, xUnit);
            var xyyValues = GetXyyValues(dataType, dataIndex);
            if (xyyValues != null)
                return xyyValues.GetXText(ch, xUnit, axis);
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            return GetXText((int)ch, axis, dataType, dataIndex);
        }

        /// <summary>
        /// Y values use yUnit for XY data and the requested axis's unit for XYY data, so a
        /// right-axis request converts to rightUnit.
        /// </summary>
        public double[] GetYValues(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            if (xyValues != null)
                return xyValues.GetYValues(ch, yUnit);
            var xyyValues = GetXyyValues(dataType, dataIndex);
            if (xyyValues != null)
                return xyyValues.GetYValues(ch, GetUnitString(axis), axis);
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            return GetYValues((int)ch, axis, dataType, dataIndex);
        }

        /// <summary>
        /// The text form of GetYValues, with the same unit choice per axis.
        /// </summary>
        public string[] GetYText(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            if (xyValues != null)
                return xyValues.GetYText(ch, yUnit);
            var xyyValues = GetXyyValues(dataType, dataIndex);
            if (xyyValues != null)
                return xyyValues.GetYText(ch, GetUnitString(axis), axis);
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            return GetYText((int)ch, axis, dataType, dataIndex);
        }

        /// <summary>
        /// Returns paired X/Y strings per point. The Y unit follows the axis for XYY data and is
        /// always yUnit for XY data.
        /// </summary>
        public GraphStringPoint[] GetXYText(int ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            if (xyValues != null)
                return xyValues.GetStringPointArray(ch, xUnit, yUnit);
            var xyyValues = GetXyyValues(dataType, dataIndex);
            if (xyyValues != null)
                return xyyValues.GetStringPointArray(ch, xUnit, GetUnitString(axis), axis);
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        public GraphStringPoint[] GetXYText(InputChannelIndex ch, VerticalAxis axis = VerticalAxis.Left, SourceDataType dataType = SourceDataType.Display, int dataIndex = 1)
        {
            return GetXYText((int)ch, axis, dataType, dataIndex);
        }

        /// <summary>
        /// Meter results also answer here, returning their display unit.
        /// </summary>
        public string XUnit
        {
            get
            {
                if (xyValues != null || _xyyValues != null || meterValues != null)
                    return xUnit;
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            }
        }

        public string YUnit
        {
            get
            {
                if (xyValues != null || _xyyValues != null)//we allow data in first XYY data set if any
                    return yUnit;
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            }
        }

        /// <summary>
        /// Because this goes through YUnit, it throws for meter, raw-text and Thiele/Small results
        /// alike.
        /// </summary>
        public string LeftUnit => YUnit;   // left equals Y

        /// <summary>
        /// Only XYY results have a right unit; every other kind throws here.
        /// </summary>
        public string RightUnit
        {
            get
            {
                if (_xyyValues != null)
                    return rightUnit;
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            }
        }

        /// <summary>
        /// Meter results report the meter's own type, because the meter constructor never sets
        /// xyResultType.
        /// </summary>
        public MeasurementResultType ResultType
        {
            get
            {
                if (meterValues != null)
                    return meterValues.Type;
                return xyResultType;
            }
        }

        public string Name { get; }

        public string SignalPathName { get; }

        public string MeasurementName { get; }

        /// <summary>
        /// Returns the same value as SignalPathName; the next property does the same for
        /// MeasurementName.
        /// </summary>
        public string SignalPath => SignalPathName;

        public string Measurement => MeasurementName;

        public MeasurementType MeasurementType { get; }

        /// <summary>
        /// The meter, XY and XYY constructors set these left-axis flags; raw-text and Thiele/Small
        /// results leave them false.
        /// </summary>
        public bool UpperLimitCheckEnabled { get; }

        public bool LowerLimitCheckEnabled { get; }

        public bool PassedResult
        {
            get
            {
                // A user verdict, when present, overrides every limit result. With no data of any
                // known kind the result passes unless the raw text flag says otherwise.
                if (UserActive)
                    return UserPassed;
                // A meter result's overall verdict comes from the meter's two summary flags, not
                // from the per-channel arrays copied at construction.
                if (meterValues != null)
                    return meterValues.PassedUpperLimitCheck && meterValues.PassedLowerLimitCheck;
                if (xyValues != null)
                    return passedUpperLimit.All(p => p) && passedLowerLimit.All(p => p);
                // Every XYY data set must pass, not only the first one that supplied the shared
                // fields.
                if (_xyyValues != null)
                    return _xyyValues.All(xyy => xyy.PassedResult);
                // An empty driver list passes, because All over no elements returns true.
                if (ThieleSmallResult != null)
                    return ThieleSmallResult.All(d => d.DriverPassedLimits);
                return rawTextPassedLimits ?? true;
            }
        }

        /// <summary>
        /// Uses the same dispatch as PassedResult but without the user override, so a result the
        /// user passed can still report a failed upper check here.
        /// </summary>
        public bool PassedUpperLimitCheck
        {
            get
            {
                if (meterValues != null)
                    return meterValues.PassedUpperLimitCheck;
                if (xyValues != null)
                    return passedUpperLimit.All(p => p);
                if (_xyyValues != null)
                    return _xyyValues.All(xyy => xyy.PassedUpperLimitCheck);
                if (ThieleSmallResult != null)
                    return ThieleSmallResult.All(d => d.DriverPassedUpper);
                return rawTextPassedLimits ?? true;
            }
        }

        public bool PassedLowerLimitCheck
        {
            get
            {
                if (meterValues != null)
                    return meterValues.PassedLowerLimitCheck;
                if (xyValues != null)
                    return passedLowerLimit.All(p => p);
                if (_xyyValues != null)
                    return _xyyValues.All(xyy => xyy.PassedLowerLimitCheck);
                if (ThieleSmallResult != null)
                    return ThieleSmallResult.All(d => d.DriverPassedLower);
                return rawTextPassedLimits ?? true;
            }
        }

        public bool PassedUpperLimitCheckOnChannel(InputChannelIndex ch)
        {
            return PassedUpperLimitCheckOnChannel((int)ch);
        }

        /// <summary>
        /// Raw-text and Thiele/Small results throw here because they store no pass array, and ch is
        /// checked against ChannelCount before the lookup. For example, an XYY result with
        /// ChannelCount 6 and a 2-entry pass array reports channel 4 as passed.
        /// </summary>
        public bool PassedUpperLimitCheckOnChannel(int ch)
        {
            if (passedUpperLimit == null)
                throw APError.SequenceResult_wrongResultType.MakeException();
            UserModelUtils.CheckRange(ch, ChannelCount);
            var passedList = passedUpperLimit;
            // A channel inside ChannelCount but past the end of the pass array counts as passed,
            // so shorter limit arrays never fail a check.
            return ch >= passedList.Length || passedList[ch];
        }

        public bool PassedLowerLimitCheckOnChannel(InputChannelIndex ch)
        {
            return PassedLowerLimitCheckOnChannel((int)ch);
        }

        /// <summary>
        /// Mirrors the upper check and follows the same rules for missing arrays, the range check
        /// and short arrays.
        /// </summary>
        public bool PassedLowerLimitCheckOnChannel(int ch)
        {
            if (passedLowerLimit == null)
                throw APError.SequenceResult_wrongResultType.MakeException();
            UserModelUtils.CheckRange(ch, ChannelCount);
            var passedList = passedLowerLimit;
            return ch >= passedList.Length || passedList[ch];
        }

        /// <summary>
        /// The left axis reads the shared flags, so meter and XY results answer too. The right axis
        /// is false for every kind but XYY, and other axis values throw.
        /// </summary>
        public bool LimitCheckEnabled(LimitType limit, VerticalAxis axis)
        {
            switch (axis)
            {
                case VerticalAxis.Left:
                    return (limit == LimitType.Upper ? UpperLimitCheckEnabled : LowerLimitCheckEnabled);
                case VerticalAxis.Right:
                    if (_xyyValues == null)
                        return false;
                    return (limit == LimitType.Upper ? upperLimitEnabledRight : lowerLimitEnabledRight);
                default:
                    throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            }
        }

        /// <summary>
        /// Reads only the stored arrays, so for an XYY result it reflects just the first data set,
        /// while PassedUpperLimitCheck covers all of them.
        /// </summary>
        public bool PassedLimitCheck(LimitType limit, VerticalAxis axis)
        {
            switch (axis)
            {
                case VerticalAxis.Left:
                    var passedLeft = limit == LimitType.Upper ? passedUpperLimit : passedLowerLimit;
                    // No stored pass array counts as passing. Right-axis limits exist only for XYY
                    // results, so other kinds always pass on that axis.
                    return passedLeft == null || passedLeft.All(p => p);
                case VerticalAxis.Right:
                    if (_xyyValues == null)
                        return true;
                    var passedRight = limit == LimitType.Upper ? passedUpperLimitRight : passedLowerLimitRight;
                    return passedRight == null || passedRight.All(p => p);
                default:
                    throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            }
        }
        
        public bool PassedLimitCheckOnChannel(InputChannelIndex ch, LimitType limit, VerticalAxis axis)
        {
            return PassedLimitCheckOnChannel((int)ch, limit, axis);
        }

        /// <summary>
        /// Left and right axes throw when no pass array is stored, unlike PassedLimitCheck, which
        /// treats that case as passing.
        /// </summary>
        public bool PassedLimitCheckOnChannel(int ch, LimitType limit, VerticalAxis axis)
        {
            switch (axis)
            {
                case VerticalAxis.Left:
                    var passedLeft = limit == LimitType.Upper ? passedUpperLimit : passedLowerLimit;
                    if (passedLeft != null)
                    {
                        UserModelUtils.CheckRange(ch, ChannelCount);
                        var passedList = limit == LimitType.Upper ? passedUpperLimit : passedLowerLimit;
                        // The short-array rule matches PassedUpperLimitCheckOnChannel: a channel
                        // past the end of the array but within ChannelCount passes.
                        return ch >= passedList.Length || passedList[ch];
                    }
                    break;
                case VerticalAxis.Right:
                    // Results other than XYY pass on the right axis with no channel range check.
                    if (_xyyValues == null)
                        return true;
                    var passedRight = limit == LimitType.Upper ? passedUpperLimitRight : passedLowerLimitRight;
                    if (passedRight != null)
                    {
                        UserModelUtils.CheckRange(ch, ChannelCount);
                        var passedList = limit == LimitType.Upper ? passedUpperLimitRight : passedLowerLimitRight;
                        return ch >= passedList.Length || passedList[ch];
                    }
                    break;
            }
            // Reached when the selected pass array is null or the axis is neither Left nor Right.
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        /// <summary>
        /// Meter and XY counts come from their data. Raw-text and Thiele/Small results, and an
        /// empty XYY array, return 0.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                if (meterValues != null)
                    return meterValues.Count;
                if (xyValues != null)
                    return xyValues.Count;
                // For XYY data the count is the larger of left and right channels times traces.
                // For example, 2 channels by 3 traces on the left and 4 by 1 on the right give 6.
                if (_xyyValues != null && _xyyValues.Any())
                    return Math.Max(_xyyValues[0].ChannelCountLeft * _xyyValues[0].TraceCountLeft, _xyyValues[0].ChannelCountRight * _xyyValues[0].TraceCountRight);
                return 0;
            }
        }

        /// <summary>
        /// Returns a copy, so callers can change the returned array without affecting the cached
        /// names.
        /// </summary>
        public string[] ChannelNames => (string[]) _channelNames.Clone();

        /// <summary>
        /// For XYY results the names come directly from the first data set, without the fallback to
        /// instrument names that ChannelNames applies. XY results use the cached names on the left
        /// axis and have none on the right.
        /// </summary>
        public string[] GetXYChannelNames(VerticalAxis axis)
        {
            if (_xyyValues != null)
                return _xyyValues[0].ChannelNames(axis);
            return (axis == VerticalAxis.Left && xyValues != null) ? ChannelNames : new string[0];
        }

        /// <summary>
        /// Gives channels times traces of the first XYY set for the requested axis; for example, 2
        /// channels by 3 traces gives 6 on the left. XY results report ChannelCount on the left and
        /// 0 on the right, and other kinds report 0.
        /// </summary>
        public int GetXYChannelCount(VerticalAxis axis)
        {
            if (_xyyValues != null)
                return axis == VerticalAxis.Left ? _xyyValues[0].ChannelCountLeft * _xyyValues[0].TraceCountLeft : _xyyValues[0].ChannelCountRight * _xyyValues[0].TraceCountRight;
            return (axis == VerticalAxis.Left && xyValues != null) ? ChannelCount : 0;
        }

        /// <summary>
        /// Only XYY results can carry graph limits. When there is no XYY data, or the first set has
        /// no upper limit for the axis, an EmptyGraphLimit is returned so callers never receive
        /// null.
        /// </summary>
        public ISequenceResultXyGraphLimit GetXYUpperLimit(VerticalAxis axis)
        {
            CachedLimitState xyUpperLimit = null;
            if (_xyyValues != null)
                xyUpperLimit = _xyyValues[0].GetUpperLimit(axis);
            return xyUpperLimit != null ? new SequenceResultXyGraphLimit(xyUpperLimit) : (ISequenceResultXyGraphLimit)new EmptyGraphLimit();
        }

        /// <summary>
        /// Mirrors GetXYUpperLimit for the lower limit, again reading only the first XYY data set.
        /// </summary>
        public ISequenceResultXyGraphLimit GetXYLowerLimit(VerticalAxis axis)
        {
            CachedLimitState xyLowerLimit = null;
            if (_xyyValues != null)
                xyLowerLimit = _xyyValues[0].GetLowerLimit(axis);
            return xyLowerLimit != null ? new SequenceResultXyGraphLimit(xyLowerLimit) : (ISequenceResultXyGraphLimit)new EmptyGraphLimit();
        }

        public void ExportData(string fileName)
        {
            // The export runs as a blocking action, and reflection-wrapped exceptions are
            // unwrapped. APException passes through as is; any other failure is wrapped in the
            // export error.
            using (var action = BlockingActionFactory.CreateBlockingAction(reportProgress => DoExport(reportProgress, fileName), true))
            {
                action.Start();
                if (action.Exception != null)
                {
                    Exception ex = action.Exception;
                    if (ex is TargetInvocationException)
                    {
                        ex = ex.InnerException;
                    }
                    if (ex is APException)
                        throw ex;
                    throw APError.SequenceResult_ExportData_Exception.MakeException(ex);
                }
            }
        }
    
        public SheetView[] PopulateExportSheet(MeasurementProgressEventHandler progress)
        {
            // Result kinds are tried in a fixed order, XYY, XY, meter, raw text, then
            // Thiele/Small. Only the first one present is exported.
            if (_xyyValues != null)
            {
                // This is an XYY sequence result
                var list = new List<SheetView>();
                // Each XYY data set contributes its own sheets, appended in array order.
                foreach (var xyy in _xyyValues)
                    list.AddRange(xyy.GetExportSheets());
                return list.ToArray();
            }
            if (xyValues != null)
            {
                // This is an XY sequence result
                var points = new List<GraphPoint[]>();
                // Builds one point array per channel through GetXYValues, which for XY data uses
                // the left axis and the display units.
                for (int i = 0; i < ChannelCount; i++)
                {
                    points.Add(GetXYValues(i));
                }
                var sheet = DataExportHelper.PopulateSheet(Name, ChannelNames, points.ToArray(), Name, XUnit, YUnit);
                return new[] { sheet };
            }
            if (meterValues != null)
            {
                // This is a meter sequence result
                List<double[]> readings = new List<double[]>(new[] { meterValues.GetValues(MeterUnit) });
                for (int i = 0; i < meterValues.ExtraReadingsCount; i++)
                    readings.Add(meterValues.GetExtraValues(i, MeterUnit));
                var sheet = DataExportHelper.PopulateSheet(Name, meterValues.ChannelNames, meterValues.readingNames, readings,
                                               null, Name, MeterUnit,
                                               meterValues.LowerLimitEnabled,
                                               meterValues.LowerLimitValues,
                                               meterValues.PassedLowerLimitOnChannels,
                                               meterValues.UpperLimitEnabled,
                                               meterValues.UpperLimitValues,
                                               meterValues.PassedUpperLimitOnChannels);
                return new[] { sheet };
            }
            if (rawTextResults != null && rawTextResults.Length > 0)
            {
                // The first raw line is the header. Each later line is split into at most two
                // fields, so only the first two columns of a row are filled and any further commas
                // stay in the second field; the other cells are left null.
                string[] channelNames = rawTextResults[0].Split(',');
                var columnHeaders = new List<string>();
                foreach (var channelName in channelNames)
                    columnHeaders.Add(channelName);
                // With a single raw line this gives a sheet with headers and zero rows.
                var rows = new string[rawTextResults.Length - 1, columnHeaders.Count];
                for (int i = 1; i < rawTextResults.Length; i++)
                {
                    channelNames = rawTextResults[i].Split(new[] {','}, 2);
                    for (int j = 0; j < channelNames.Length; j++)
                        rows[i-1, j] = channelNames[j];
                }
                // The sheet takes its columns from the header line and its cells from the
                // two-dimensional rows array built above.
                var sheet = DataExportHelper.PopulateSheet(Name, columnHeaders, rows);
                return new[] { sheet };
            }
            // Reached only for Thiele/Small results; the sheet is built directly from the driver
            // list.
            if(ThieleSmallResult != null)
            {
                var sheet = DataExportHelper.PopulateSheet(Name, ThieleSmallResult);
                return new[] {sheet};
            }
            // Reached when no data of any kind is set. A raw-text result with zero lines also ends
            // here, because its Length check fails and it carries no Thiele/Small data.
            throw APError.SequenceResult_unknownResultType.MakeException();
        }

        /// <summary>
        /// Runs inside the blocking action that ExportData creates. The using block disposes the
        /// spreadsheet after the write, whether or not the write throws.
        /// </summary>
        private void DoExport(MeasurementProgressEventHandler progress, string fileName)
        {
            var sheets = PopulateExportSheet(progress);
            if (sheets != null)
            {
                using (var sheet = new FakeSpreadsheet())
                {
                    sheet.Sheets.AddRange(sheets);
                    DataExportHelper.ExportSpreadsheet(sheet, fileName, true, false, progress);
                }
            }
            else
            {
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            }
        }

        /// <summary>
        /// True only for results built by the raw-text constructor, even when the array is empty.
        /// </summary>
        public bool HasRawTextResults => rawTextResults != null;

        public string[] GetRawTextResults()
        {
            if (rawTextResults != null)
                return rawTextResults;
            throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
        }

        public bool HasErrorMessage => !string.IsNullOrEmpty(errorString);

        /// <summary>
        /// Returns an empty string instead of null when no message has been set, so callers can use
        /// the result directly.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                var result = string.Empty;
                if (!String.IsNullOrEmpty(errorString))
                {
                    result = errorString;
                }
                return result;
            }
        }

        /// <summary>
        /// True when the constructor received a user verdict, in which case PassedResult returns
        /// UserPassed.
        /// </summary>
        public bool UserActive => _userPassed != null;

        /// <summary>
        /// Null reads as passed here, but PassedResult consults it only when UserActive is true.
        /// </summary>
        public bool UserPassed => _userPassed != false;
        #region Thiele / Small result methods

        /// <summary>
        /// True only for results built by the Thiele/Small constructor, even when the driver list
        /// is empty.
        /// </summary>
        public bool HasThieleSmallValues => ThieleSmallResult != null;

        /// <summary>
        /// Index 0 is used by the overloads without a driver index. A negative index passes the
        /// count check and then fails on the list access.
        /// </summary>
        public double GetThieleSmallValue(int driverIndex, ThieleSmallParameter parameter)
        {
            if (ThieleSmallResult == null || ThieleSmallResult.Count <= driverIndex)
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            return ThieleSmallResult[driverIndex].GetValue(parameter);
        }

        /// <summary>
        /// Shorthand for driver 0, so it throws when the driver list is empty.
        /// </summary>
        public double GetThieleSmallValue(ThieleSmallParameter parameter)
        {
            return GetThieleSmallValue(0, parameter);
        }

        public double[] GetThieleSmallValues(ThieleSmallParameter parameter)
        {
            if (ThieleSmallResult == null)
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            // Drivers lacking the parameter yield NaN instead of throwing, unlike
            // GetThieleSmallValue.
            return ThieleSmallResult.Select(r => r.TryGetValue(parameter, out var datum) ? datum.Value : double.NaN).ToArray();
        }

        /// <summary>
        /// Throws under the same conditions as GetThieleSmallValue, then formats the driver's value
        /// with the parameter's unit.
        /// </summary>
        public string GetThieleSmallValueText(int driverIndex, ThieleSmallParameter parameter)
        {
            if (ThieleSmallResult == null || ThieleSmallResult.Count <= driverIndex)
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            return parameter.TextWithUnit(ThieleSmallResult[driverIndex].GetValue(parameter));
        }

        public string GetThieleSmallValueText(ThieleSmallParameter param)
        {
            return GetThieleSmallValueText(0, param);
        }

        /// <summary>
        /// A driver without the parameter gets NaN formatted with the parameter's unit, so the
        /// array has one entry per driver.
        /// </summary>
        public string[] GetThieleSmallValuesText(ThieleSmallParameter parameter)
        {
            if (ThieleSmallResult == null)
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            return ThieleSmallResult.Select(r => r.TryGetValue(parameter, out var datum) ? datum.TextWithUnit : parameter.TextWithUnit(double.NaN)).ToArray();
        }

        public double GetThieleSmallLowerLimitValue(ThieleSmallParameter parameter)
        {
            if (ThieleSmallResult == null || ThieleSmallResult.Count == 0)
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            // Limits are read from the first driver only. A parameter with no datum yields NaN.
            return ThieleSmallResult[0].GetDatum(parameter)?.LowerLimit ?? double.NaN;
        }

        /// <summary>
        /// Reads the limit from the first driver only, as the lower-limit getter does, and yields
        /// NaN when the parameter has no datum.
        /// </summary>
        public double GetThieleSmallUpperLimitValue(ThieleSmallParameter parameter)
        {
            if (ThieleSmallResult == null || ThieleSmallResult.Count == 0)
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            return ThieleSmallResult[0].GetDatum(parameter)?.UpperLimit ?? double.NaN;
        }

        public bool PassedThieleSmallLowerLimit(int driverIndex, ThieleSmallParameter parameter)
        {
            if (ThieleSmallResult == null || ThieleSmallResult.Count <= driverIndex)
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            // A parameter with no datum counts as passed.
            return ThieleSmallResult[driverIndex].GetDatum(parameter)?.PassedLower ?? true;
        }

        public bool PassedThieleSmallLowerLimit(ThieleSmallParameter parameter)
        {
            return PassedThieleSmallLowerLimit(0, parameter);
        }

        /// <summary>
        /// Mirrors PassedThieleSmallLowerLimit for the upper limit, and a missing datum again
        /// counts as passed.
        /// </summary>
        public bool PassedThieleSmallUpperLimit(int driverIndex, ThieleSmallParameter parameter)
        {
            if (ThieleSmallResult == null || ThieleSmallResult.Count <= driverIndex)
                throw new APException(ResourceService.GetString(APError.SequenceResult_wrongResultType), APError.SequenceResult_wrongResultType);
            return ThieleSmallResult[driverIndex].GetDatum(parameter)?.PassedUpper ?? true;
        }

        public bool PassedThieleSmallUpperLimit(ThieleSmallParameter parameter)
        {
            return PassedThieleSmallUpperLimit(0, parameter);
        }

        #endregion
        /// <summary>
        /// True for every XYY result, whether or not any set has right-axis data, which makes it
        /// broader than HasXYYValues.
        /// </summary>
        public bool HaxXYYValues => _xyyValues != null;

        /// <summary>
        /// Errors are appended, each on a new CRLF line. Null or empty input never clears an
        /// existing message.
        /// </summary>
        public void SetErrorMessage(string error)
        {
            if (String.IsNullOrEmpty(errorString))
            {
                errorString = error;
            }
            else
            {
                // For example, with "A" stored, adding "B" gives "A", then CRLF, then "B"; adding
                // an empty string leaves "A" unchanged.
                if (!String.IsNullOrEmpty(error))
                    errorString += "\r\n" + error;
            }
        }

        /// <summary>
        /// Feeds three parallel lists through the callbacks, adding one entry to each per data
        /// column so the header, upper-limit and lower-limit lists stay the same length.
        /// </summary>
        internal int AddDataOutputHeaderRows(Action<string> addColumn, Action<string> addUpperLimit, Action<string> addLowerLimit)
        {
            //return the number of data columns, so that can be filled in with nulls to
            //keep rows aligned
            if (HasMeterValues)
            {
                var upperLimits = GetMeterUpperLimitValues();
                var lowerLimits = GetMeterLowerLimitValues();
                // Columns go channel-major, then one column per reading; the channel's upper and
                // lower limit entries go with its first reading, the other readings get empty
                // entries. AddDataOutputRow must use the same channel-then-reading order.
                var readingNames = GetMeterReadingNames();
                for (int i = 0; i < ChannelCount; ++i)
                {
                    for (int r = 0; r < readingNames.Length; ++r)
                    {
                        addColumn(string.Format(UserModelResources.AppendDataMeasurementColumn, SignalPathName, MeasurementName, readingNames[r], this.ChannelNames[i]));
                        // For example, with 2 channels and readings {Level, Freq} the columns are
                        // ch0 Level, ch0 Freq, ch1 Level, ch1 Freq. Only the two Level columns get
                        // limit text, a NaN limit becomes empty text, and the method returns 4.
                        addUpperLimit(r > 0 || double.IsNaN(upperLimits[i]) ? string.Empty : upperLimits[i].ToString());
                        addLowerLimit(r > 0 || double.IsNaN(lowerLimits[i]) ? string.Empty : lowerLimits[i].ToString());
                    }
                }
                return ChannelCount * readingNames.Length;
            }
            if (ResultType == MeasurementResultType.CompareBitstream)
            {
                // Raw text for a bitstream compare is laid out in pairs: channel name at even
                // indices, result text at odd ones. Six entries give three columns, and
                // AddDataOutputRow must read the odd indices in the same order to keep rows
                // aligned.
                for (int i = 0; i < rawTextResults.Length; i += 2)//Results come in pairs: channel name then results text
                {
                    addColumn(string.Format(UserModelResources.AppendDataMeasurementColumn_CompareBitstream, SignalPathName, MeasurementName, rawTextResults[i]));
                    addUpperLimit(string.Empty);
                    addLowerLimit(string.Empty);
                }
                // The count returned must equal the number of columns added, so callers can pad
                // with nulls for results that produce no row.
                return rawTextResults.Length / 2;
            }
            // Results other than meter or bitstream compare add no columns and report 0, so the
            // caller pads nothing for them.
            return 0;
        }

        /// <summary>
        /// Must be called for the same result as AddDataOutputHeaderRows and must add the same
        /// number of columns, so each value falls under its header.
        /// </summary>
        internal void AddDataOutputRow(Action<string> addColumn)
        {
            if (HasMeterValues)
            {
                for (int i = 0; i < ChannelCount; ++i)
                {
                    foreach (var reading in GetMeterReadingNames())
                    {
                        // Each reading is fetched by name, which converts it to the meter's own
                        // Unit, and then the value for channel i is taken from the full array.
                        var values = GetMeterValues(reading);
                        // NaN values become empty text, matching the empty limit entries written
                        // for NaN limits in the header rows.
                        addColumn(double.IsNaN(values[i]) ? string.Empty : values[i].ToString());
                    }
                }
                return;
            }
            if (ResultType == MeasurementResultType.CompareBitstream)
            {
                // Reads the odd indices, the result texts, in the same order as the channel names
                // the header read from the even indices.
                for (int i = 1; i < rawTextResults.Length; i += 2)
                    addColumn(rawTextResults[i]);
            }
        }

        /// <summary>
        /// Adds summary blocks to the sheet. Each XYY data set adds one block per axis that has
        /// data, meter, XY and Thiele/Small results add one block for the whole result, and
        /// raw-text results add nothing.
        /// </summary>
        public void AddMeasurementSummary(SheetView summarySheet)
        {
            if (_xyyValues != null)
            {
                foreach (var xyy in _xyyValues)
                {
                    if (xyy.HasDataLeft)
                        DataExportHelper.AddMeasurementSummaryToSheet(summarySheet, xyy.LeftName, string.Empty, UserModelResources.ColumnHeader_Channel, xyy.ChannelCountLeft, 
                            xyy.ChannelNames(VerticalAxis.Left), xyy.PassedLimit(LimitType.Lower, VerticalAxis.Left), xyy.PassedLimit(LimitType.Upper, VerticalAxis.Left), 
                            xyy.EnabledLimit(LimitType.Lower, VerticalAxis.Left), xyy.EnabledLimit(LimitType.Upper, VerticalAxis.Left));
                    if (xyy.HasRightAxisData)
                        DataExportHelper.AddMeasurementSummaryToSheet(summarySheet, xyy.RightName, string.Empty, UserModelResources.ColumnHeader_Channel, xyy.ChannelCountRight, 
                            xyy.ChannelNames(VerticalAxis.Right), xyy.PassedLimit(LimitType.Lower, VerticalAxis.Right), xyy.PassedLimit(LimitType.Upper, VerticalAxis.Right), 
                            xyy.EnabledLimit(LimitType.Lower, VerticalAxis.Right), xyy.EnabledLimit(LimitType.Upper, VerticalAxis.Right));
                }
            }
            else if (HasThieleSmallValues)
            {
                // The Thiele/Small constructor sets no pass arrays or limit flags, so these
                // arguments are null and false here.
                DataExportHelper.AddMeasurementSummaryToSheet(summarySheet, Name, "", UserModelResources.ColumnHeader_Driver, ChannelCount, ChannelNames, passedLowerLimit, passedUpperLimit, LowerLimitCheckEnabled,
                    UpperLimitCheckEnabled);
            }
            else if (HasMeterValues || HasXYValues)
            {
                // For meter results the pass arrays hold the meter's per-channel flags; for XY
                // results they may be the all-true arrays the constructor made.
                DataExportHelper.AddMeasurementSummaryToSheet(summarySheet, Name, "", UserModelResources.ColumnHeader_Channel, ChannelCount, ChannelNames, passedLowerLimit, passedUpperLimit, LowerLimitCheckEnabled,
                    UpperLimitCheckEnabled);
            }
        }

        /// <summary>
        /// Wraps one cached limit for a single axis and answers per-channel queries from it. Like
        /// its owner, it is a MarshalByRefObject, so it is handed out by reference.
        /// </summary>
        private class SequenceResultXyGraphLimit : MarshalByRefObject, ISequenceResultXyGraphLimit
        {
            #region Private Fields

            private readonly CachedLimitState _limit;

            /// <summary>
            /// This one array is shared by every instance and returned for channels without limit
            /// data, so callers must not write into it.
            /// </summary>
            private static readonly double[] EmptyArray = new double[0];

            #endregion
            public SequenceResultXyGraphLimit(CachedLimitState limit)
            {
                _limit = limit;
            }
        
            public double[] GetXValues(InputChannelIndex ch)
            {
                return GetXValues((int)ch);
            }

            public double[] GetYValues(InputChannelIndex ch)
            {
                return GetYValues((int)ch);
            }

            /// <summary>
            /// For example, with limit data for 2 channels, channel 1 returns that channel's X
            /// values and channel 3 returns the shared empty array.
            /// </summary>
            public double[] GetXValues(int ch)
            {
                // A channel beyond the limit data, or a null data set, yields a shared empty
                // array.
                return _limit.Data != null && ch < _limit.Data.Length ? (double[])_limit.Data.GetData()[ch].XValues : EmptyArray;
            }

            public double[] GetYValues(int ch)
            {
                return _limit.Data != null && ch < _limit.Data.Length ? (double[])_limit.Data.GetData()[ch].YValues : EmptyArray;
            }

            /// <summary>
            /// True only when every entry of Passed is true, and an empty Passed array gives true.
            /// The per-channel check below reads the crossing data instead.
            /// </summary>
            public bool PassedLimitCheck => _limit.Passed.All(b => b);
            public bool PassedLimitCheckOnChannel(InputChannelIndex ch)
            {
                return (PassedLimitCheckOnChannel((int)ch));
            }

            public bool PassedLimitCheckOnChannel(int ch)
            {
                // A channel passes when there are no crossings, or when its crossing entry is null
                // or empty.
                return _limit.Crossings == null || _limit.Crossings[ch] == null || (_limit.Crossings[ch].Length == 0);
            }

            public bool HasLimitOnChannel(InputChannelIndex ch)
            {
                return HasLimitOnChannel((int)ch);
            }

            /// <summary>
            /// A channel has a limit when the data holds an entry at its index and that entry is
            /// not null.
            /// </summary>
            public bool HasLimitOnChannel(int ch)
            {
                return _limit.Data.Length > ch && _limit.Data.GetData()[ch] != null;
            }

            /// <summary>
            /// Reports the channel count recorded in the limit data, which can differ from the
            /// owning result's ChannelCount.
            /// </summary>
            public int ChannelCount => _limit.Data.ChannelCount;
        }
    }
}
