using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
  /// <summary>
  /// COM-visible auto-dual wrapper around one failed result. It is read-only except for ExportData,
  /// which writes a file. Member order fixes the COM layout.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public sealed class FailedSequenceResult {
    /// <summary>
    /// Set once by the constructor and never replaced.
    /// </summary>
    internal DalleVex.API.IFailedSequenceResult Instance { get; }

    /// <summary>
    /// Internal, so COM clients cannot create results themselves.
    /// </summary>
    internal FailedSequenceResult(DalleVex.API.IFailedSequenceResult instance) {
      Instance = instance;
    }

    /// <summary>return the input that was configured when this result was aquired.</summary>
    public TelviRixInputSelection Input {get {return (TelviRixInputSelection)Instance.Input;}}

    /// <summary>Specifies if the results contain any meter values.</summary>
    public bool HasMeterValues { get { return Instance.HasMeterValues; } }

    /// <summary>Specifies the unit of the meter values if the measurement returns meter values, otherwise it returns "".</summary>
    public string MeterUnit { get { return Instance.MeterUnit; } }

    /// <summary>Specifies if the results contain (x, y) data.</summary>
    public bool HasXYValues { get { return Instance.HasXYValues; } }

    /// <summary>Specifies if the results contain (x, y) data on a secondary axis.</summary>
    public bool HasXYYValues { get { return Instance.HasXYYValues; } }

    /// <summary>Specifies the unit of the X axis if the measurement returns (x, y) data, otherwise it returns "".</summary>
    public string XUnit { get { return Instance.XUnit; } }

    /// <summary>Specifies the unit of the Y axis if the measurement returns (x, y) data, otherwise it returns "".</summary>
    public string YUnit { get { return Instance.YUnit; } }

    /// <summary>Specifies the unit of the left channel if the measurement returns (x, y) data, otherwise it returns "".</summary>
    public string LeftUnit { get { return Instance.LeftUnit; } }

    /// <summary>Specifies the unit of the right channel if the measurement returns (x, y) data, otherwise it returns "".</summary>
    public string RightUnit { get { return Instance.RightUnit; } }

    /// <summary>The type of the result returned, <see cref="MeasurementResultType.XY_2Y" /> or <see cref="MeasurementResultType.Meter" /> .</summary>
    public MeasurementResultTypeEnum ResultType { get { return Instance.ResultType.ToEnum(); } }

    /// <summary>
    /// Plain read-through members with no conversion.
    /// </summary>
    public string Name { get {return Instance.Name;} }
    public string SignalPathName { get {return Instance.SignalPathName;} }
    public string MeasurementName { get {return Instance.MeasurementName;} }
    /// <summary>The <see cref="MeasurementType"/> of the data. This determines how the data should be parsed.</summary>
    public MeasurementType MeasurementType { get {return (MeasurementType)Instance.MeasurementType;} }

    /// <summary>Specifies if the measurement passed the limit check or not</summary>
    public bool PassedResult { get {return Instance.PassedResult;} }

    /// <summary>Specifies if any of the upper limit checks were enabled/set or not.</summary>
    public bool UpperLimitCheckEnabled { get {return Instance.UpperLimitCheckEnabled;} }

    /// <summary>Specifies if any of the lower limit checks were enabled/set or not.</summary>
    public bool LowerLimitCheckEnabled { get {return Instance.LowerLimitCheckEnabled;} }

    /// <summary>Specifies if all upper limit checks passed or if any upper limit failed.</summary>
    public bool PassedUpperLimitCheck { get {return Instance.PassedUpperLimitCheck;} }

    /// <summary>Specifies if all lower limit checks passed or if any lower limit failed.</summary>
    public bool PassedLowerLimitCheck { get {return Instance.PassedLowerLimitCheck;} }

    /// <summary>Specifies if any user methods has overruled the limit test programatically</summary>
    public bool UserPassed { get {return Instance.UserPassed;} }

    /// <summary>Specifies if any user method overrides the limits or not</summary>
    public bool UserActive { get {return Instance.UserActive;} }

    /// <summary>Specifies how many channels the result contains data for.</summary>
    public int ChannelCount { get {return Instance.ChannelCount;} }
    /// <summary>Returns an array containing the name of all channels, given in the same order as e.g. <see cref="GetMeterValues()" /> returns the values.</summary>
    public string[] ChannelNames { get {return Instance.ChannelNames;} }

    /// <summary>Specifies if the result can be queried for raw text results or not.</summary>
    public bool HasRawTextResults { get {return Instance.HasRawTextResults;} }

    /// <summary>Specifies if the measurement resulted in an error message or not.</summary>
    public bool HasErrorMessage { get { return Instance.HasErrorMessage; } }
    /// <summary>
    /// Read-through member with no conversion.
    /// </summary>
    public string ErrorMessage { get { return Instance.ErrorMessage; } }
    /// <summary>Specifies if the result returned is a Thiele/Small result or not.</summary>
    public bool HasThieleSmallValues { get { return Instance.HasThieleSmallValues; } }

    /// <summary>Returns an array containing all meter values in the format, all meter readings channel 1, all meter readings channel , all meter readings channel 3 ... depending on how many cahnnels the result contains, also meter readorings depends on how many meter readings the result contains and which are enabled in the control program.</summary>
    public double[] GetMeterValues() { return Instance.GetMeterValues();}
    /// <summary>
    /// Forwards unchanged; the returned array comes straight from Instance.
    /// </summary>
    public string[] GetMeterReadingNames() { return Instance.GetMeterReadingNames();}
    /// <summary>Returns an array containing all meter values, for the specified value name, for each channels in the following format, value for channel 1, value for channel 2, value for channel 3.</summary>
    public double[] GetMeterValues(string readingName) { return Instance.GetMeterValues(readingName);}
    
    /// <summary>Returns an array containing all meter values as strings, in the format, all meter readings channel 1, all meter readings channel , all meter readings channel 3 ... depending on how many cahnnels the result contains, also meter readorings depends on how many meter readings the result contains and which are enabled in the control program.</summary>
    public string[] GetMeterText() { return Instance.GetMeterText();}
    /// <summary>Returns an array containing all meter upper limit values in the format, all meter readings channel 1, all meter readings channel , all meter readings channel 3 ... depending on how many cahnnels the result contains, also meter readorings depends on how many meter readings the result contains and which are enabled in the control program.</summary>
    public double[] GetMeterUpperLimitValues() { return Instance.GetMeterUpperLimitValues();}
    /// <summary>Returns an array containing all meter upper limit values as strings, in the format, all meter readings channel 1, all meter readings channel , all meter readings channel 3 ... depending on how many cahnnels the result contains, also meter readorings depends on how many meter readings the result contains and which are enabled in the control program.</summary>
    public string[] GetMeterUpperLimitText() { return Instance.GetMeterUpperLimitText();}
    /// <summary>Returns an array containing all meter lower limit values in the format, all meter readings channel 1, all meter readings channel , all meter readings channel 3 ... depending on how many cahnnels the result contains, also meter readorings depends on how many meter readings the result contains and which are enabled in the control program.</summary>
    public double[] GetMeterLowerLimitValues() { return Instance.GetMeterLowerLimitValues();}
    /// <summary>Returns an array containing all meter lower limit values as strings, in the format, all meter readings channel 1, all meter readings channel , all meter readings channel 3 ... depending on how many cahnnels the result contains, also meter readorings depends on how many meter readings the result contains and which are enabled in the control program.</summary>
    public string[] GetMeterLowerLimitText() { return Instance.GetMeterLowerLimitText(); }

    /// <summary>Returns true if the data specified exists in the result</summary>
    public bool HasData(SourceDataType dataType, int index) { return Instance.HasData((DalleVex.API.SourceDataType)dataType, index);}

    /// <summary>Returns an array of all points in the specified data + axis + set.</summary>
    public DalleVex.API.GraphPoint[] GetXYValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetXYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);}
    /// <summary>Returns an array of all points in the specified data + axis + set based on the specified channel.</summary>
    public DalleVex.API.GraphPoint[] GetXYValues(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetXYValues(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);}
    /// <summary>Returns an array of the x axis values in the specified trace.</summary>
    public double[] GetXValues(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);}
    /// <summary>Returns an array of the x axis values in the specified trace based on the specified channel.</summary>
    public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);}
    /// <summary>Returns an array of the x axis text in the specified trace.</summary>
    public string[] GetXText(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);}
    /// <summary>Returns an array of the x axis text in the specified trace based on the specified channel.</summary>
    public string[] GetXText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);}
    /// <summary>Returns an array of the y axis values in the specified trace.</summary>
    public double[] GetYValues(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);}
    /// <summary>Returns an array of the y axis values in the specified trace based on the specified channel.</summary>
    public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);}
    /// <summary>Returns an array of the y axis text in the specified trace.</summary>
    public string[] GetYText(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);}
    /// <summary>Returns an array of the y axis text in the specified trace based on the specified channel.</summary>
    public string[] GetYText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex);}
    /// <summary>Returns an array of all data points in the specified data + axis + trace.</summary>
    public DalleVex.API.GraphStringPoint[] GetXYText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetXYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex); }
    /// <summary>Returns an array of all data points in the specified data + axis + trace based on the specified channel.</summary>
    public DalleVex.API.GraphStringPoint[] GetXYText(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex) { return Instance.GetXYText(ch, (DalleVex.API.VerticalAxis)axis, (DalleVex.API.SourceDataType)dataType, dataIndex); }
    
    /// <summary>Returns true if the result passed the upper limit test for the specified channel.</summary>
    public bool PassedUpperLimitCheckOnChannel(InputChannelIndex ch) { return Instance.PassedUpperLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch); }
    /// <summary>Returns true if the result passed the upper limit test for the specified channel.</summary>
    public bool PassedUpperLimitCheckOnChannel(int ch) { return Instance.PassedUpperLimitCheckOnChannel(ch); }
    /// <summary>Returns true if the result passed the lower limit test for the specified channel.</summary>
    public bool PassedLowerLimitCheckOnChannel(InputChannelIndex ch) { return Instance.PassedLowerLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch); }
    /// <summary>Returns true if the result passed the lower limit test for the specified channel.</summary>
    public bool PassedLowerLimitCheckOnChannel(int ch) { return Instance.PassedLowerLimitCheckOnChannel(ch); }
    /// <summary>Returns true if the specified limit test was enabled at the time of the measurement.</summary>
    public bool LimitCheckEnabled(LimitType limit, VerticalAxis axis) { return Instance.LimitCheckEnabled((DalleVex.API.LimitType)limit, (DalleVex.API.VerticalAxis)axis); }
    /// <summary>Returns true if the result passed the specified limit test.</summary>
    public bool PassedLimitCheck(LimitType limit, VerticalAxis axis) { return Instance.PassedLimitCheck((DalleVex.API.LimitType)limit, (DalleVex.API.VerticalAxis)axis); }
    /// <summary>Returns true if the result passed the specified limit test for the specified channel.</summary>
    public bool PassedLimitCheckOnChannel(InputChannelIndex ch, LimitType limit, VerticalAxis axis) { return Instance.PassedLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.LimitType)limit, (DalleVex.API.VerticalAxis)axis); }
    /// <summary>Returns true if the result passed the specified limit test for the specified channel.</summary>
    public bool PassedLimitCheckOnChannel(int ch, LimitType limit, VerticalAxis axis) { return Instance.PassedLimitCheckOnChannel(ch, (DalleVex.API.LimitType)limit, (DalleVex.API.VerticalAxis)axis); }

    /// <summary>Returns an array containing the names of all channels in the (x, y) graph.</summary>
    public string[] GetXYChannelNames(VerticalAxis axis) { return Instance.GetXYChannelNames((DalleVex.API.VerticalAxis)axis); }
    /// <summary>Returns the number of channels in the (x, y) graph.</summary>
    public int GetXYChannelCount(VerticalAxis axis) { return Instance.GetXYChannelCount((DalleVex.API.VerticalAxis)axis); }
    /// <summary>Returns an object containing all of the settings for the upper limit test for the specified axis in the graph.</summary>
    public SequenceResultXyGraphLimit GetXYUpperLimit(VerticalAxis axis) { return new SequenceResultXyGraphLimit( Instance.GetXYUpperLimit((DalleVex.API.VerticalAxis)axis)); }
    /// <summary>Returns an object containing all of the settings for the lower limit test for the specified axis in the graph.</summary>
    public SequenceResultXyGraphLimit GetXYLowerLimit(VerticalAxis axis) { return new SequenceResultXyGraphLimit( Instance.GetXYLowerLimit((DalleVex.API.VerticalAxis)axis)); }

    /// <summary>Exports the result to file. The result exported will be exactly the same as exported from the graphical control program.</summary>
    public void ExportData(string fileName) { Instance.ExportData(fileName); }

    /// <summary>Returns an array with the raw text result data. This corresponds what you would see in the results window in the control program.</summary>
    public string[] GetRawTextResults() { return Instance.GetRawTextResults(); }

    /// <summary>Returns the value of the specified thiele/small parameter of the driver under test.</summary>
    public double GetThieleSmallValue(ThieleSmallParameter parameter) { return Instance.GetThieleSmallValue((DalleVex.API.ThieleSmallParameter)parameter);}
    /// <summary>Returns the value of the specified thiele/small parameter of the specified driver under test.</summary>
    public double GetThieleSmallValue(int driverIndex, ThieleSmallParameter parameter) { return Instance.GetThieleSmallValue(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter);}
    /// <summary>Returns an array containing the values of the specified thiele/small parameter of all channels.</summary>
    public double[] GetThieleSmallValues(ThieleSmallParameter parameter) { return Instance.GetThieleSmallValues((DalleVex.API.ThieleSmallParameter)parameter);}
    /// <summary>Returns the value of the specified thiele/small parameter of the driver under test as a formated string.</summary>
    public string GetThieleSmallValueText(ThieleSmallParameter parameter) { return Instance.GetThieleSmallValueText((DalleVex.API.ThieleSmallParameter)parameter);}
    /// <summary>Returns the value of the specified thiele/small parameter of the specified driver under test as a formated string.</summary>
    public string GetThieleSmallValueText(int driverIndex, ThieleSmallParameter parameter) { return Instance.GetThieleSmallValueText(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter);}
    /// <summary>Returns an array containing the values of the specified thiele/small parameter of all channels as a formated string.</summary>
    public string[] GetThieleSmallValuesText(ThieleSmallParameter parameter) { return Instance.GetThieleSmallValuesText((DalleVex.API.ThieleSmallParameter)parameter);}

    /// <summary>Returns the lower limit value of the thiele/small parameter of the driver under test.</summary>
    public double GetThieleSmallLowerLimitValue(ThieleSmallParameter parameter) { return Instance.GetThieleSmallLowerLimitValue((DalleVex.API.ThieleSmallParameter)parameter);}
    /// <summary>Returns the upper limit value of the thiele/small parameter of the driver under test.</summary>
    public double GetThieleSmallUpperLimitValue(ThieleSmallParameter parameter) { return Instance.GetThieleSmallUpperLimitValue((DalleVex.API.ThieleSmallParameter)parameter);}

    /// <summary>Returns true, if the thiele/small parameter passed the specified lower limit, otherwise it returns false.</summary>
    public bool PassedThieleSmallLowerLimit(ThieleSmallParameter parameter) { return Instance.PassedThieleSmallLowerLimit((DalleVex.API.ThieleSmallParameter)parameter); }
    /// <summary>Returns true, if the thiele/small parameter of the specified driver passed the specified lower limit, otherwise it returns false.</summary>
    public bool PassedThieleSmallLowerLimit(int driverIndex, ThieleSmallParameter parameter) { return Instance.PassedThieleSmallLowerLimit(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter);}
    /// <summary>Returns true, if the thiele/small parameter passed the specified upper limit, otherwise it returns false.</summary>
    public bool PassedThieleSmallUpperLimit(ThieleSmallParameter parameter) { return Instance.PassedThieleSmallUpperLimit((DalleVex.API.ThieleSmallParameter)parameter);}
    /// <summary>Returns true, if the thiele/small parameter fo the specified driver passed the specified upper limit, otherwise it returns false.</summary>
    public bool PassedThieleSmallUpperLimit(int driverIndex, ThieleSmallParameter parameter) { return Instance.PassedThieleSmallUpperLimit(driverIndex, (DalleVex.API.ThieleSmallParameter)parameter);}
  }

  /// <summary>
  /// COM-visible collection of results. All queries are delegated to the wrapped collection.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public sealed class FailedSequenceResultCollection : System.Collections.IEnumerable {
    /// <summary>
    /// Set once by the constructor and never replaced.
    /// </summary>
    internal DalleVex.API.IFailedSequenceResultCollection Instance { get; }
    /// <summary>
    /// Internal, so COM clients cannot construct it.
    /// </summary>
    internal FailedSequenceResultCollection(DalleVex.API.IFailedSequenceResultCollection instance) {
      Instance = instance;
    }

    /// <summary>Returns the number of results that are contained within this object.</summary>
    public int Count { get {return Instance.Count;} }

    /// <summary>Returns the result at specified index.</summary>
    public SequenceResult this[int index] { get {return new SequenceResult(Instance[index]);} }

    /// <summary>Returns a collection of all results where the signal path is equal to signalPathIndex and measurementName part of the measurement name in the sequence matches measurementIndex.</summary>
    public SequenceResultCollection GetResults(int signalPathIndex, int measurementIndex) { return new SequenceResultCollection(Instance.GetResults(signalPathIndex, measurementIndex)); }
    /// <summary>Returns a collection of all results where the signal path is equal to signalPathIndex and the measurementName part of the measurement name in the sequence contains measurementName.</summary>
    public SequenceResultCollection GetResults(int signalPathIndex, string measurementName) { return new SequenceResultCollection(Instance.GetResults(signalPathIndex, measurementName)); }
    /// <summary>Returns a collection of all results where the signalPathName part of the signal path in the sequence contains signalPathName and measurementName part of the measurement name in the sequence matches measurementIndex.</summary>
    public SequenceResultCollection GetResults(string signalPathName, int measurementIndex) { return new SequenceResultCollection(Instance.GetResults(signalPathName, measurementIndex)); }
    /// <summary>Returns a collection of all results where the signalPathName part of the signal path in the sequence contains signalPathName and the measurementName part of the measurement name in the sequence contains measurementName.</summary>
    public SequenceResultCollection GetResults(string signalPathName, string measurementName) { return new SequenceResultCollection( Instance.GetResults(signalPathName, measurementName)); }

    /// <summary>
    /// Enumerates through the indexer, so foreach yields the wrapper types returned by the indexer.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
  }

}
