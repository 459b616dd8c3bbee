using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceResult
	{
		internal readonly ISequenceResult Instance;
		internal SequenceResult(ISequenceResult instance) { Instance = instance; }
		public TelviRixInputSelection Input
		{
			get { return Instance.Input; }
		}
		public Boolean HasMeterValues
		{
			get { return Instance.HasMeterValues; }
		}
		public String MeterUnit
		{
			get { return Instance.MeterUnit; }
		}
		public Boolean HasXYValues
		{
			get { return Instance.HasXYValues; }
		}
		public Boolean HasXYYValues
		{
			get { return Instance.HasXYYValues; }
		}
		public String XUnit
		{
			get { return Instance.XUnit; }
		}
		public String YUnit
		{
			get { return Instance.YUnit; }
		}
		public String LeftUnit
		{
			get { return Instance.LeftUnit; }
		}
		public String RightUnit
		{
			get { return Instance.RightUnit; }
		}
		public MeasurementResultType ResultType
		{
			get { return Instance.ResultType; }
		}
		public String Name
		{
			get { return Instance.Name; }
		}
		public String SignalPathName
		{
			get { return Instance.SignalPathName; }
		}
		public String MeasurementName
		{
			get { return Instance.MeasurementName; }
		}
		public MeasurementType MeasurementType
		{
			get { return Instance.MeasurementType; }
		}
		public Boolean PassedResult
		{
			get { return Instance.PassedResult; }
		}
		public Boolean UpperLimitCheckEnabled
		{
			get { return Instance.UpperLimitCheckEnabled; }
		}
		public Boolean LowerLimitCheckEnabled
		{
			get { return Instance.LowerLimitCheckEnabled; }
		}
		public Boolean PassedUpperLimitCheck
		{
			get { return Instance.PassedUpperLimitCheck; }
		}
		public Boolean PassedLowerLimitCheck
		{
			get { return Instance.PassedLowerLimitCheck; }
		}
		public Boolean UserPassed
		{
			get { return Instance.UserPassed; }
		}
		public Boolean UserActive
		{
			get { return Instance.UserActive; }
		}
		public Int32 ChannelCount
		{
			get { return Instance.ChannelCount; }
		}
		public String[] ChannelNames
		{
			get { return Instance.ChannelNames; }
		}
		public Boolean HasRawTextResults
		{
			get { return Instance.HasRawTextResults; }
		}
		public Boolean HasErrorMessage
		{
			get { return Instance.HasErrorMessage; }
		}
		public String ErrorMessage
		{
			get { return Instance.ErrorMessage; }
		}
		public Boolean HasThieleSmallValues
		{
			get { return Instance.HasThieleSmallValues; }
		}
		public Double[] GetMeterValues()
		{
			return Instance.GetMeterValues();
		}
		public String[] GetMeterReadingNames()
		{
			return Instance.GetMeterReadingNames();
		}
		public Double[] GetMeterValues(String readingName)
		{
			return Instance.GetMeterValues(readingName);
		}
		public String[] GetMeterText()
		{
			return Instance.GetMeterText();
		}
		public Double[] GetMeterUpperLimitValues()
		{
			return Instance.GetMeterUpperLimitValues();
		}
		public String[] GetMeterUpperLimitText()
		{
			return Instance.GetMeterUpperLimitText();
		}
		public Double[] GetMeterLowerLimitValues()
		{
			return Instance.GetMeterLowerLimitValues();
		}
		public String[] GetMeterLowerLimitText()
		{
			return Instance.GetMeterLowerLimitText();
		}
		public Boolean HasData(SourceDataType dataType, Int32 index)
		{
			return Instance.HasData(dataType, index);
		}
		public GraphPoint[] GetXYValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetXYValues(ch, axis, dataType, dataIndex);
		}
		public GraphPoint[] GetXYValues(Int32 ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetXYValues(ch, axis, dataType, dataIndex);
		}
		public Double[] GetXValues(Int32 ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetXValues(ch, axis, dataType, dataIndex);
		}
		public Double[] GetXValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetXValues(ch, axis, dataType, dataIndex);
		}
		public String[] GetXText(Int32 ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetXText(ch, axis, dataType, dataIndex);
		}
		public String[] GetXText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetXText(ch, axis, dataType, dataIndex);
		}
		public Double[] GetYValues(Int32 ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetYValues(ch, axis, dataType, dataIndex);
		}
		public Double[] GetYValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetYValues(ch, axis, dataType, dataIndex);
		}
		public String[] GetYText(Int32 ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetYText(ch, axis, dataType, dataIndex);
		}
		public String[] GetYText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetYText(ch, axis, dataType, dataIndex);
		}
		public GraphStringPoint[] GetXYText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetXYText(ch, axis, dataType, dataIndex);
		}
		public GraphStringPoint[] GetXYText(Int32 ch, VerticalAxis axis, SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetXYText(ch, axis, dataType, dataIndex);
		}
		public Boolean PassedUpperLimitCheckOnChannel(InputChannelIndex ch)
		{
			return Instance.PassedUpperLimitCheckOnChannel(ch);
		}
		public Boolean PassedUpperLimitCheckOnChannel(Int32 ch)
		{
			return Instance.PassedUpperLimitCheckOnChannel(ch);
		}
		public Boolean PassedLowerLimitCheckOnChannel(InputChannelIndex ch)
		{
			return Instance.PassedLowerLimitCheckOnChannel(ch);
		}
		public Boolean PassedLowerLimitCheckOnChannel(Int32 ch)
		{
			return Instance.PassedLowerLimitCheckOnChannel(ch);
		}
		public Boolean LimitCheckEnabled(LimitType limit, VerticalAxis axis)
		{
			return Instance.LimitCheckEnabled(limit, axis);
		}
		public Boolean PassedLimitCheck(LimitType limit, VerticalAxis axis)
		{
			return Instance.PassedLimitCheck(limit, axis);
		}
		public Boolean PassedLimitCheckOnChannel(InputChannelIndex ch, LimitType limit, VerticalAxis axis)
		{
			return Instance.PassedLimitCheckOnChannel(ch, limit, axis);
		}
		public Boolean PassedLimitCheckOnChannel(Int32 ch, LimitType limit, VerticalAxis axis)
		{
			return Instance.PassedLimitCheckOnChannel(ch, limit, axis);
		}
		public String[] GetXYChannelNames(VerticalAxis axis)
		{
			return Instance.GetXYChannelNames(axis);
		}
		public Int32 GetXYChannelCount(VerticalAxis axis)
		{
			return Instance.GetXYChannelCount(axis);
		}
		public SequenceResultXyGraphLimit GetXYUpperLimit(VerticalAxis axis)
		{
			return new SequenceResultXyGraphLimit(Instance.GetXYUpperLimit(axis));
		}
		public SequenceResultXyGraphLimit GetXYLowerLimit(VerticalAxis axis)
		{
			return new SequenceResultXyGraphLimit(Instance.GetXYLowerLimit(axis));
		}
		public void ExportData(String fileName)
		{
			Instance.ExportData(fileName);
		}
		public String[] GetRawTextResults()
		{
			return Instance.GetRawTextResults();
		}
		public Double GetThieleSmallValue(ThieleSmallParameter parameter)
		{
			return Instance.GetThieleSmallValue(parameter);
		}
		public Double GetThieleSmallValue(Int32 driverIndex, ThieleSmallParameter parameter)
		{
			return Instance.GetThieleSmallValue(driverIndex, parameter);
		}
		public Double[] GetThieleSmallValues(ThieleSmallParameter parameter)
		{
			return Instance.GetThieleSmallValues(parameter);
		}
		public String GetThieleSmallValueText(ThieleSmallParameter parameter)
		{
			return Instance.GetThieleSmallValueText(parameter);
		}
		public String GetThieleSmallValueText(Int32 driverIndex, ThieleSmallParameter parameter)
		{
			return Instance.GetThieleSmallValueText(driverIndex, parameter);
		}
		public String[] GetThieleSmallValuesText(ThieleSmallParameter parameter)
		{
			return Instance.GetThieleSmallValuesText(parameter);
		}
		public Double GetThieleSmallLowerLimitValue(ThieleSmallParameter parameter)
		{
			return Instance.GetThieleSmallLowerLimitValue(parameter);
		}
		public Double GetThieleSmallUpperLimitValue(ThieleSmallParameter parameter)
		{
			return Instance.GetThieleSmallUpperLimitValue(parameter);
		}
		public Boolean PassedThieleSmallLowerLimit(ThieleSmallParameter parameter)
		{
			return Instance.PassedThieleSmallLowerLimit(parameter);
		}
		public Boolean PassedThieleSmallLowerLimit(Int32 driverIndex, ThieleSmallParameter parameter)
		{
			return Instance.PassedThieleSmallLowerLimit(driverIndex, parameter);
		}
		public Boolean PassedThieleSmallUpperLimit(ThieleSmallParameter parameter)
		{
			return Instance.PassedThieleSmallUpperLimit(parameter);
		}
		public Boolean PassedThieleSmallUpperLimit(Int32 driverIndex, ThieleSmallParameter parameter)
		{
			return Instance.PassedThieleSmallUpperLimit(driverIndex, parameter);
		}
	}
}
