/*
 * Exposes one measurement result to COM clients by forwarding every member to the wrapped
 * ISequenceResult, which the class stores and never replaces. Enum arguments and results cross the
 * boundary as plain casts between the bridge enums and the DalleVex.API enums, with one exception:
 * ResultType goes through ToEnum. Nothing is cached, so each read asks the wrapped result again.
 * Per-result flags such as HasMeterValues, HasData, HasErrorMessage, HasRawTextResults and
 * HasThieleSmallValues sit beside the getters for the matching data. XY limit curves come back as
 * new SequenceResultXyGraphLimit wrappers.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceResult"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceResult
    {
        /// <summary>
        /// Wrapped result; arrays and values come straight from it.
        /// </summary>
        internal ISequenceResult Instance { get; }

        /// <summary>
        /// The constructor is internal, so only this assembly can wrap a result.
        /// </summary>
        internal SequenceResult(ISequenceResult instance)
        {
            // No null check is made here, so a null instance shows up as a NullReferenceException
            // on the first member a client reads.
            this.Instance = instance;
        }

        /// <summary>
        /// The cast copies the numeric value as is and does not check that it is defined in
        /// TelviRixInputSelection, so the bridge enum must keep the API enum's underlying values.
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;
        /// <summary>
        /// This flag pairs with the GetMeter... calls further down, as HasXYValues pairs with the
        /// XY getters.
        /// </summary>
        public bool HasMeterValues => Instance.HasMeterValues;
        public string MeterUnit => Instance.MeterUnit;
        public bool HasXYValues => Instance.HasXYValues;
        public bool HasXYYValues => Instance.HasXYYValues;
        /// <summary>
        /// The unit strings are returned exactly as the wrapped result gives them; nothing here
        /// formats or converts them.
        /// </summary>
        public string XUnit => Instance.XUnit;
        public string YUnit => Instance.YUnit;
        public string LeftUnit => Instance.LeftUnit;
        public string RightUnit => Instance.RightUnit;
        /// <summary>
        /// Maps the API result type to the enum exposed here, so COM clients get
        /// MeasurementResultTypeEnum rather than the API type.
        /// </summary>
        public MeasurementResultTypeEnum ResultType => Instance.ResultType.ToEnum();
        /// <summary>
        /// Name, SignalPathName and MeasurementName are separate strings, and this class does not
        /// combine them.
        /// </summary>
        public string Name => Instance.Name;
        public string SignalPathName => Instance.SignalPathName;
        public string MeasurementName => Instance.MeasurementName;
        /// <summary>
        /// This is the same plain numeric cast as Input, so it relies on the two MeasurementType
        /// enums sharing their values.
        /// </summary>
        public MeasurementType MeasurementType => (MeasurementType)Instance.MeasurementType;
        /// <summary>
        /// Overall verdict; the upper and lower checks below count only where their Enabled flag is
        /// set.
        /// </summary>
        public bool PassedResult => Instance.PassedResult;
        /// <summary>
        /// Read each Enabled flag together with its matching PassedUpper or PassedLower flag,
        /// because a passed flag for a disabled check says nothing on its own.
        /// </summary>
        public bool UpperLimitCheckEnabled => Instance.UpperLimitCheckEnabled;
        public bool LowerLimitCheckEnabled => Instance.LowerLimitCheckEnabled;
        public bool PassedUpperLimitCheck => Instance.PassedUpperLimitCheck;
        public bool PassedLowerLimitCheck => Instance.PassedLowerLimitCheck;
        /// <summary>
        /// UserPassed and UserActive come from the wrapped result unchanged and are separate from
        /// the limit-check flags above.
        /// </summary>
        public bool UserPassed => Instance.UserPassed;
        public bool UserActive => Instance.UserActive;
        /// <summary>
        /// ChannelCount and ChannelNames are two separate calls, and nothing here checks that the
        /// array length matches the count.
        /// </summary>
        public int ChannelCount => Instance.ChannelCount;
        public string[] ChannelNames => Instance.ChannelNames;
        public bool HasRawTextResults => Instance.HasRawTextResults;
        /// <summary>
        /// Read HasErrorMessage before ErrorMessage, since the message is only meaningful when the
        /// flag is set.
        /// </summary>
        public bool HasErrorMessage => Instance.HasErrorMessage;
        public string ErrorMessage => Instance.ErrorMessage;
        public bool HasThieleSmallValues => Instance.HasThieleSmallValues;

        /// <summary>
        /// The overload without arguments gives the meter values; pass a name from
        /// GetMeterReadingNames to choose one reading.
        /// </summary>
        public double[] GetMeterValues() => Instance.GetMeterValues();
        /// <summary>
        /// For example, take the names from GetMeterReadingNames and pass one of them to
        /// GetMeterValues(string) to get that reading's values.
        /// </summary>
        public string[] GetMeterReadingNames() => Instance.GetMeterReadingNames();
        public double[] GetMeterValues(string readingName) => Instance.GetMeterValues(readingName);
        /// <summary>
        /// This is the text counterpart of GetMeterValues and returns strings rather than doubles.
        /// </summary>
        public string[] GetMeterText() => Instance.GetMeterText();
        /// <summary>
        /// Limit arrays are read with GetMeterValues and hold values or text depending on the call.
        /// </summary>
        public double[] GetMeterUpperLimitValues() => Instance.GetMeterUpperLimitValues();
        public string[] GetMeterUpperLimitText() => Instance.GetMeterUpperLimitText();
        public double[] GetMeterLowerLimitValues() => Instance.GetMeterLowerLimitValues();
        public string[] GetMeterLowerLimitText() => Instance.GetMeterLowerLimitText();
        /// <summary>
        /// Check this for a data type and index before asking for XY data with the same dataType
        /// and dataIndex.
        /// </summary>
        public bool HasData(SourceDataType dataType, int index) => Instance.HasData((DalleVex.API.SourceDataType)dataType, index);
        /// <summary>
        /// Each XY getter comes in two forms, one taking an InputChannelIndex and one taking a
        /// plain channel number; the number is forwarded unchanged.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetXYValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetXYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        /// <summary>
        /// The int overload passes ch to the wrapped result as is, while the InputChannelIndex
        /// overload casts it to the API enum first, so the two forms reach different wrapped
        /// overloads.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetXYValues(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetXYValues(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        /// <summary>
        /// X and Y come from separate calls that take the same four arguments, so pass identical
        /// ch, axis, dataType and dataIndex to both to keep the arrays paired.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public string[] GetXText(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public double[] GetYValues(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        /// <summary>
        /// GetXText and GetYText are the string forms of GetXValues and GetYValues and take the
        /// same arguments.
        /// </summary>
        public string[] GetYText(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        /// <summary>
        /// This returns GraphStringPoint, the text counterpart of the GraphPoint array from
        /// GetXYValues.
        /// </summary>
        public DalleVex.API.GraphStringPoint[] GetXYText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetXYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public DalleVex.API.GraphStringPoint[] GetXYText(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) => Instance.GetXYText(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);
        /// <summary>
        /// This is the per-channel version of PassedUpperLimitCheck, in both the enum and the int
        /// channel forms.
        /// </summary>
        public bool PassedUpperLimitCheckOnChannel(InputChannelIndex ch) => Instance.PassedUpperLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch);
        public bool PassedUpperLimitCheckOnChannel(int ch) => Instance.PassedUpperLimitCheckOnChannel(ch);
        /// <summary>
        /// This mirrors the upper check for the lower limit, with the same two channel forms.
        /// </summary>
        public bool PassedLowerLimitCheckOnChannel(InputChannelIndex ch) => Instance.PassedLowerLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch);
        public bool PassedLowerLimitCheckOnChannel(int ch) => Instance.PassedLowerLimitCheckOnChannel(ch);
        /// <summary>
        /// General limit queries pick the limit type and vertical axis; the per-channel forms also
        /// take a channel.
        /// </summary>
        public bool LimitCheckEnabled(LimitType limit, VerticalAxis axis) => Instance.LimitCheckEnabled((DalleVex.API.LimitType)limit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Call LimitCheckEnabled with the same limit and axis first, so that a result from a
        /// disabled check is not read as a pass.
        /// </summary>
        public bool PassedLimitCheck(LimitType limit, VerticalAxis axis) => Instance.PassedLimitCheck((DalleVex.API.LimitType)limit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The channel here goes through the same int or InputChannelIndex overload split as the XY
        /// getters.
        /// </summary>
        public bool PassedLimitCheckOnChannel(InputChannelIndex ch, LimitType limit, VerticalAxis axis) => Instance.PassedLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.LimitType)limit, (DalleVex.API.VerticalAxis)axis);
        public bool PassedLimitCheckOnChannel(int ch, LimitType limit, VerticalAxis axis) => Instance.PassedLimitCheckOnChannel(ch, (DalleVex.API.LimitType)limit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Channel names and count are given per vertical axis, so the two axes can report
        /// different channel lists.
        /// </summary>
        public string[] GetXYChannelNames(VerticalAxis axis) => Instance.GetXYChannelNames((DalleVex.API.VerticalAxis)axis);
        public int GetXYChannelCount(VerticalAxis axis) => Instance.GetXYChannelCount((DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Wraps the limit curve for the axis so its points and per-channel checks can be read.
        /// </summary>
        public SequenceResultXyGraphLimit GetXYUpperLimit(VerticalAxis axis) => new SequenceResultXyGraphLimit(Instance.GetXYUpperLimit((DalleVex.API.VerticalAxis)axis));
        /// <summary>
        /// Each call builds a new wrapper, so two calls give two distinct objects over whatever the
        /// wrapped result returns.
        /// </summary>
        public SequenceResultXyGraphLimit GetXYLowerLimit(VerticalAxis axis) => new SequenceResultXyGraphLimit(Instance.GetXYLowerLimit((DalleVex.API.VerticalAxis)axis));
        /// <summary>
        /// The file name is forwarded unchanged, and this wrapper does no path check.
        /// </summary>
        public void ExportData(string fileName) => Instance.ExportData(fileName);
        /// <summary>
        /// This pairs with HasRawTextResults.
        /// </summary>
        public string[] GetRawTextResults() => Instance.GetRawTextResults();
        /// <summary>
        /// The bridge-side ThieleSmallParameter is cast to the API enum, so the two enums must keep
        /// the same underlying values.
        /// </summary>
        public double GetThieleSmallValue(ThieleSmallParameter parameter) => Instance.GetThieleSmallValue((DalleVex.API.ThieleSmallParameter)parameter);
        /// <summary>
        /// The driverIndex overloads pick one driver; the plural forms give one entry per driver.
        /// </summary>
        public double GetThieleSmallValue(int driverIndex, ThieleSmallParameter parameter) => Instance.GetThieleSmallValue(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter);
        /// <summary>
        /// The plural form returns one value per driver, whereas the driverIndex overload above
        /// picks a single driver.
        /// </summary>
        public double[] GetThieleSmallValues(ThieleSmallParameter parameter) => Instance.GetThieleSmallValues((DalleVex.API.ThieleSmallParameter)parameter);
        /// <summary>
        /// The Text forms mirror the numeric ones, including the driverIndex overload and the
        /// plural form.
        /// </summary>
        public string GetThieleSmallValueText(ThieleSmallParameter parameter) => Instance.GetThieleSmallValueText((DalleVex.API.ThieleSmallParameter)parameter);
        public string GetThieleSmallValueText(int driverIndex, ThieleSmallParameter parameter) => Instance.GetThieleSmallValueText(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter);
        public string[] GetThieleSmallValuesText(ThieleSmallParameter parameter) => Instance.GetThieleSmallValuesText((DalleVex.API.ThieleSmallParameter)parameter);
        /// <summary>
        /// The limit values take only the parameter and have no driverIndex overload, unlike the
        /// pass checks below.
        /// </summary>
        public double GetThieleSmallLowerLimitValue(ThieleSmallParameter parameter) => Instance.GetThieleSmallLowerLimitValue((DalleVex.API.ThieleSmallParameter)parameter);
        public double GetThieleSmallUpperLimitValue(ThieleSmallParameter parameter) => Instance.GetThieleSmallUpperLimitValue((DalleVex.API.ThieleSmallParameter)parameter);
        /// <summary>
        /// Each pass check comes in a plain form and a driverIndex form, and the parameter is cast
        /// to the API enum the same way as in GetThieleSmallValue.
        /// </summary>
        public bool PassedThieleSmallLowerLimit(ThieleSmallParameter parameter) => Instance.PassedThieleSmallLowerLimit((DalleVex.API.ThieleSmallParameter)parameter);
        public bool PassedThieleSmallLowerLimit(int driverIndex, ThieleSmallParameter parameter) => Instance.PassedThieleSmallLowerLimit(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter);
        public bool PassedThieleSmallUpperLimit(ThieleSmallParameter parameter) => Instance.PassedThieleSmallUpperLimit((DalleVex.API.ThieleSmallParameter)parameter);
        public bool PassedThieleSmallUpperLimit(int driverIndex, ThieleSmallParameter parameter) => Instance.PassedThieleSmallUpperLimit(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter);
    }
}
