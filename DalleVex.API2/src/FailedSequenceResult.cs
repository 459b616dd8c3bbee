using System;

namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class FailedSequenceResult
	{
		internal readonly IFailedSequenceResult Instance;

		internal FailedSequenceResult(IFailedSequenceResult instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Gets the input of the result.
		/// </summary>
		public TelviRixInputSelection Input
		{
			get { return ((ISequenceResult)Instance).Input; }
		}

		/// <summary>
		/// Gets a value indicating whether the result has meter value.
		/// </summary>
		public bool HasMeterValues
		{
			get { return ((ISequenceResult)Instance).HasMeterValues; }
		}

		/// <summary>
		/// Gets the unit label name of the meter result.
		/// </summary>
		public string MeterUnit
		{
			get { return ((ISequenceResult)Instance).MeterUnit; }
		}

		/// <summary>
		/// Gets a value indicating whether the result has (x, y) values.
		/// </summary>
		public bool HasXYValues
		{
			get { return ((ISequenceResult)Instance).HasXYValues; }
		}

		/// <summary>
		/// Gets a value indicating whether the result has (x, left, right) values.
		/// </summary>
		public bool HasXYYValues
		{
			get { return ((ISequenceResult)Instance).HasXYYValues; }
		}

		/// <summary>
		/// Gets the unit label name of x axis of the result.
		/// </summary>
		public string XUnit
		{
			get { return ((ISequenceResult)Instance).XUnit; }
		}

		/// <summary>
		/// Gets the unit label name of y axis of the result.
		/// </summary>
		public string YUnit
		{
			get { return ((ISequenceResult)Instance).YUnit; }
		}

		/// <summary>
		/// Gets the unit label name of left axis of the result.
		/// </summary>
		public string LeftUnit
		{
			get { return ((ISequenceResult)Instance).LeftUnit; }
		}

		/// <summary>
		/// Gets the unit label name of right axis of the result.
		/// </summary>
		public string RightUnit
		{
			get { return ((ISequenceResult)Instance).RightUnit; }
		}

		/// <summary>
		/// Gets the measurement result type.
		/// <seealso cref="MeasurementType"/>
		/// </summary>
		public MeasurementResultType ResultType
		{
			get { return ((ISequenceResult)Instance).ResultType; }
		}

		/// <summary>
		/// Gets the measurement result name.
		/// </summary>
		public string Name
		{
			get { return ((ISequenceResult)Instance).Name; }
		}

		/// <summary>
		/// Gets the test (signal path) name of result.
		/// </summary>
		public string SignalPathName
		{
			get { return ((ISequenceResult)Instance).SignalPathName; }
		}

		/// <summary>
		/// Gets the step (measurement) name of result.
		/// </summary>
		public string MeasurementName
		{
			get { return ((ISequenceResult)Instance).MeasurementName; }
		}

		/// <summary>
		/// Gets the instrument measurement type.
		/// </summary>
		public MeasurementType MeasurementType
		{
			get { return ((ISequenceResult)Instance).MeasurementType; }
		}

		/// <summary>
		/// Gets a value indicating whether the measurement was failed or not.
		/// </summary>
		public bool PassedResult
		{
			get { return ((ISequenceResult)Instance).PassedResult; }
		}

		/// <summary>
		/// Gets a value indicating whether the upper limit check was enabled.
		/// </summary>
		public bool UpperLimitCheckEnabled
		{
			get { return ((ISequenceResult)Instance).UpperLimitCheckEnabled; }
		}

		/// <summary>
		/// Gets a value indicating whether the lower limit check was enabled.
		/// </summary>
		public bool LowerLimitCheckEnabled
		{
			get { return ((ISequenceResult)Instance).LowerLimitCheckEnabled; }
		}

		/// <summary>
		/// Gets a value indicating whether passed upper limit check.
		/// </summary>
		public bool PassedUpperLimitCheck
		{
			get { return ((ISequenceResult)Instance).PassedUpperLimitCheck; }
		}

		/// <summary>
		/// Gets a value indicating whether passed lower limit check.
		/// </summary>
		public bool PassedLowerLimitCheck
		{
			get { return ((ISequenceResult)Instance).PassedLowerLimitCheck; }
		}

		/// <summary>
		/// Gets the user passed mark value.
		/// </summary>
		public bool UserPassed
		{
			get { return ((ISequenceResult)Instance).UserPassed; }
		}

		/// <summary>
		/// Gets the user activated this result to determine the step measurement is passed or failed mark value.
		/// </summary>
		public bool UserActive
		{
			get { return ((ISequenceResult)Instance).UserActive; }
		}

		/// <summary>
		/// Gets the channel count of result.
		/// </summary>
		public int ChannelCount
		{
			get { return ((ISequenceResult)Instance).ChannelCount; }
		}

		/// <summary>
		/// Gets the channel names of result.
		/// </summary>
		public string[] ChannelNames
		{
			get { return ((ISequenceResult)Instance).ChannelNames; }
		}

		/// <summary>
		/// Gets a value indicating whether the result has raw text.
		/// </summary>
		public bool HasRawTextResults
		{
			get { return ((ISequenceResult)Instance).HasRawTextResults; }
		}

		/// <summary>
		/// Gets a value indicating whether a error messages was occurred when this result retrieved..
		/// </summary>
		public bool HasErrorMessage
		{
			get { return ((ISequenceResult)Instance).HasErrorMessage; }
		}

		/// <summary>
		/// Gets the error message.
		/// </summary>
		public string ErrorMessage
		{
			get { return ((ISequenceResult)Instance).ErrorMessage; }
		}

		/// <summary>
		/// Gets a value indicating whether this measurement has Thiele-Small values
		/// </summary>
		public bool HasThieleSmallValues
		{
			get { return ((ISequenceResult)Instance).HasThieleSmallValues; }
		}

		/// <summary>
		/// Gets the meter read values of results for each channel (channel order).
		/// </summary>
		/// <returns>An meter values of results (channel order) indexed by the channels.</returns>
		public double[] GetMeterValues()
		{
			return ((ISequenceResult)Instance).GetMeterValues();
		}

		/// <summary>
		/// Gets the reading name of results for each channel (channel order).
		/// </summary>
		/// <returns>An reading name in meter values of results (channel order) indexed by the channels.</returns>
		public string[] GetMeterReadingNames()
		{
			return ((ISequenceResult)Instance).GetMeterReadingNames();
		}

		/// <summary>
		/// Gets a reading value of results for each channel (channel order).
		/// </summary>
		/// <param name="readingName">The reading name can be found from result of GetMeterReadingNames().</param>
		/// <returns>An reading value with reading name specified in meter values of results (channel order) indexed by the channels.</returns>
		public double[] GetMeterValues(string readingName)
		{
			return ((ISequenceResult)Instance).GetMeterValues(readingName);
		}

		/// <summary>
		/// Gets the meter text of results for each channel (channel order).
		/// </summary>
		/// <returns>A meter text of results (channel order) indexed by the channels.</returns>
		public string[] GetMeterText()
		{
			return ((ISequenceResult)Instance).GetMeterText();
		}

		/// <summary>
		/// Gets the meter read values of upper limits of results for each channel (channel order).
		/// </summary>
		/// <returns>An meter values of upper limits of results (channel order) indexed by the channels.</returns>
		public double[] GetMeterUpperLimitValues()
		{
			return ((ISequenceResult)Instance).GetMeterUpperLimitValues();
		}

		/// <summary>
		/// Gets the meter text of upper limits of results for each channel (channel order).
		/// </summary>
		/// <returns>A meter text of upper limits of results (channel order) indexed by the channels.</returns>
		public string[] GetMeterUpperLimitText()
		{
			return ((ISequenceResult)Instance).GetMeterUpperLimitText();
		}

		/// <summary>
		/// Gets the meter read values of lower limits of results for each channel (channel order).
		/// </summary>
		/// <returns>An meter values of lower limits of results (channel order) indexed by the channels.</returns>
		public double[] GetMeterLowerLimitValues()
		{
			return ((ISequenceResult)Instance).GetMeterLowerLimitValues();
		}

		/// <summary>
		/// Gets the meter text of lower limits of results for each channel (channel order).
		/// </summary>
		/// <returns>A meter text of lower limits of results (channel order) indexed by the channels.</returns>
		public string[] GetMeterLowerLimitText()
		{
			return ((ISequenceResult)Instance).GetMeterLowerLimitText();
		}

		/// <summary>
		/// Checks whether the measurement result has a type of the graph data.
		/// </summary>
		/// <param name="dataType">The data type.</param>
		/// <param name="index">The index of the result graph data.</param>
		/// <see cref="GetXYValues(int, VerticalAxis, SourceDataType, int)"/>
		/// <returns>True if the data is available, otherwise false returned.</returns>
		/// <exception cref="ArgumentOutOfRangeException">index is not within the range.</exception>
		public bool HasData(SourceDataType dataType, int index)
		{
			return ((ISequenceResult)Instance).HasData(dataType, index);
		}

		/// <summary>
		/// Gets an array of (x, y) graph points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (x, y) value result (graph points) indexed by the channels.</returns>
		public GraphPoint[] GetXYValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetXYValues(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets an array of (x, y) graph points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (x, y) value result (graph points) indexed by the channels.</returns>
		public GraphPoint[] GetXYValues(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetXYValues(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets an array of x graph data points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (x) value result (graph points) indexed by the channels.</returns>
		public double[] GetXValues(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetXValues(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets an array of x graph data points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (x) value result (graph points) indexed by the channels.</returns>
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetXValues(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets an string array of x graph data points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (x) value result (graph points) indexed by the channels.</returns>
		public string[] GetXText(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetXText(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets an string array of x graph data points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (x) value result (graph points) indexed by the channels.</returns>
		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetXText(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets an array of y graph data points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (y) value result (graph points) indexed by the channels.</returns>
		public double[] GetYValues(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetYValues(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets an array of y graph data points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (y) value result (graph points) indexed by the channels.</returns>
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetYValues(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets an string array of y graph data points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (y) value result (graph points) indexed by the channels.</returns>
		public string[] GetYText(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetYText(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets an string array of y graph data points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (y) value result (graph points) indexed by the channels.</returns>
		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetYText(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets an array of (x, y) string graph data points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (x, y) value result (graph points) indexed by the channels.</returns>
		public GraphStringPoint[] GetXYText(InputChannelIndex ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetXYText(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets an array of (x, y) string graph data points.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="dataIndex">The index of the result graph data.</param>
		/// <returns>An array of (x, y) value result (graph points) indexed by the channels.</returns>
		public GraphStringPoint[] GetXYText(int ch, VerticalAxis axis, SourceDataType dataType, int dataIndex)
		{
			return ((ISequenceResult)Instance).GetXYText(ch, axis, dataType, dataIndex);
		}

		/// <summary>
		/// Gets a value indicating whether passed upper limit check on each channel.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <returns>True if passed upper limit check on the channel index ch, otherwise false returned.</returns>
		/// <exception cref="ArgumentOutOfRangeException">
		/// ch is not within the range 0 .. number of the channels.
		/// </exception>
		public bool PassedUpperLimitCheckOnChannel(InputChannelIndex ch)
		{
			return ((ISequenceResult)Instance).PassedUpperLimitCheckOnChannel(ch);
		}

		/// <summary>
		/// Gets a value indicating whether passed upper limit check on each channel.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <returns>True if passed upper limit check on the channel index ch, otherwise false returned.</returns>
		/// <exception cref="ArgumentOutOfRangeException">
		/// ch is not within the range 0 .. number of the channels.
		/// </exception>
		public bool PassedUpperLimitCheckOnChannel(int ch)
		{
			return ((ISequenceResult)Instance).PassedUpperLimitCheckOnChannel(ch);
		}

		/// <summary>
		/// Gets a value indicating whether passed lower limit check on each channel.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <returns>True if passed lower limit check on the channel index ch, otherwise false returned.</returns>
		/// <exception cref="ArgumentOutOfRangeException">
		/// ch is not within the range 0 .. number of the channels.
		/// </exception>
		public bool PassedLowerLimitCheckOnChannel(InputChannelIndex ch)
		{
			return ((ISequenceResult)Instance).PassedLowerLimitCheckOnChannel(ch);
		}

		/// <summary>
		/// Gets a value indicating whether passed lower limit check on each channel.
		/// </summary>
		/// <param name="ch">The index number of the input channel.</param>
		/// <returns>True if passed lower limit check on the channel index ch, otherwise false returned.</returns>
		/// <exception cref="ArgumentOutOfRangeException">
		/// ch is not within the range 0 .. number of the channels.
		/// </exception>
		public bool PassedLowerLimitCheckOnChannel(int ch)
		{
			return ((ISequenceResult)Instance).PassedLowerLimitCheckOnChannel(ch);
		}

		/// <summary>
		/// Gets a value indicating whether show the limit check pass or fail condition was enabled.
		/// </summary>
		/// <param name="limit">The limit type.</param>
		/// <param name="axis">The y axis is left or right (reference channel)</param>
		public bool LimitCheckEnabled(LimitType limit, VerticalAxis axis)
		{
			return ((ISequenceResult)Instance).LimitCheckEnabled(limit, axis);
		}

		/// <summary>
		/// Gets a value indicating whether the limit check passed or failed.
		/// </summary>
		/// <param name="limit">The limit type.</param>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		public bool PassedLimitCheck(LimitType limit, VerticalAxis axis)
		{
			return ((ISequenceResult)Instance).PassedLimitCheck(limit, axis);
		}

		/// <summary>
		/// Gets a value indicating whether the limit check passed or failed on a specified channel.
		/// </summary>
		/// <param name="ch">Input channel</param>
		/// <param name="limit">The limit type.</param>
		/// <param name="axis">The vertical axis of the graph in runtime</param>
		public bool PassedLimitCheckOnChannel(InputChannelIndex ch, LimitType limit, VerticalAxis axis)
		{
			return ((ISequenceResult)Instance).PassedLimitCheckOnChannel(ch, limit, axis);
		}

		/// <summary>
		/// Gets a value indicating whether the limit check passed or failed on a specified channel.
		/// </summary>
		/// <param name="ch">Input channel</param>
		/// <param name="limit">The limit type.</param>
		/// <param name="axis">The vertical axis of the graph in runtime</param>
		public bool PassedLimitCheckOnChannel(int ch, LimitType limit, VerticalAxis axis)
		{
			return ((ISequenceResult)Instance).PassedLimitCheckOnChannel(ch, limit, axis);
		}

		/// <summary>
		/// Gets the channel names of the xy values.
		/// </summary>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <returns>The string array of the xy channel names indexed by the channels.</returns>
		public string[] GetXYChannelNames(VerticalAxis axis)
		{
			return ((ISequenceResult)Instance).GetXYChannelNames(axis);
		}

		/// <summary>
		/// Gets the channel count of the xy values.
		/// </summary>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <returns>The xy channel count.</returns>
		public int GetXYChannelCount(VerticalAxis axis)
		{
			return ((ISequenceResult)Instance).GetXYChannelCount(axis);
		}

		/// <summary>
		/// Gets the xy graph upper limit.
		/// </summary>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <returns>The xy graph upper limit.</returns>
		public SequenceResultXyGraphLimit GetXYUpperLimit(VerticalAxis axis)
		{
			return new SequenceResultXyGraphLimit(((ISequenceResult)Instance).GetXYUpperLimit(axis));
		}

		/// <summary>
		/// Gets the xy graph lower limit.
		/// </summary>
		/// <param name="axis">The vertical axis of the graph in runtime.</param>
		/// <returns>The xy graph lower limit.</returns>
		public SequenceResultXyGraphLimit GetXYLowerLimit(VerticalAxis axis)
		{
			return new SequenceResultXyGraphLimit(((ISequenceResult)Instance).GetXYLowerLimit(axis));
		}

		/// <summary>
		/// Exports the result data to a file path.
		/// </summary>
		/// <param name="fileName">The file path to export. (*.dat)</param>
		/// <remarks>
		/// The folder must be created before the call to export data.
		/// </remarks>
		public void ExportData(string fileName)
		{
			((ISequenceResult)Instance).ExportData(fileName);
		}

		/// <summary>
		/// Gets the raw text of result.
		/// </summary>
		/// <returns>The raw text of result.</returns>
		public string[] GetRawTextResults()
		{
			return ((ISequenceResult)Instance).GetRawTextResults();
		}

		/// <summary>
		/// Gets the denormalized value of a specified Thiele-Small parameter.
		/// </summary>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>
		/// A double of denormalized result.
		/// </returns>
		public double GetThieleSmallValue(ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).GetThieleSmallValue(parameter);
		}

		/// <summary>
		/// Gets the denormalized value of a specified Thiele-Small parameter.
		/// </summary>
		/// <param name="driverIndex">The driver index.</param>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>A double of denormalized result.</returns>
		public double GetThieleSmallValue(int driverIndex, ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).GetThieleSmallValue(driverIndex, parameter);
		}

		/// <summary>
		/// Gets denormalized values of all loaded drivers of a specified Thiele-Small parameter.
		/// </summary>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>An array of double of denormalized results of the drivers.</returns>
		public double[] GetThieleSmallValues(ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).GetThieleSmallValues(parameter);
		}

		/// <summary>
		/// Gets the denormalized text string of a specified Thiele-Small parameter.
		/// </summary>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>A string of denormalized result.</returns>
		public string GetThieleSmallValueText(ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).GetThieleSmallValueText(parameter);
		}

		/// <summary>
		/// Gets denormalized text strings of a specified Thiele-Small parameter.
		/// </summary>
		/// <param name="driverIndex">The driver index.</param>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>A string of denormalized result.</returns>
		public string GetThieleSmallValueText(int driverIndex, ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).GetThieleSmallValueText(driverIndex, parameter);
		}

		/// <summary>
		/// Gets denormalized text strings of all loaded drivers of a specified Thiele-Small parameter.
		/// </summary>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>An array of string of denormalized results.</returns>
		public string[] GetThieleSmallValuesText(ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).GetThieleSmallValuesText(parameter);
		}

		/// <summary>
		/// Gets the lower limit of a specified Thiele-Small parameter of the driver.
		/// </summary>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>A double denormalized result of lower limit.</returns>
		public double GetThieleSmallLowerLimitValue(ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).GetThieleSmallLowerLimitValue(parameter);
		}

		/// <summary>
		/// Gets the upper limit of a specified Thiele-Small parameter of the driver.
		/// </summary>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>A double denormalized result of upper limit.</returns>
		public double GetThieleSmallUpperLimitValue(ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).GetThieleSmallUpperLimitValue(parameter);
		}

		/// <summary>
		/// Gets whether this result passed the lower limit of a specified Thiele-Small parameter.
		/// </summary>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>True if this result has passed the lower limit, otherwise false returned.</returns>
		public bool PassedThieleSmallLowerLimit(ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).PassedThieleSmallLowerLimit(parameter);
		}

		/// <summary>
		/// Gets whether this result passed the lower limit of a specified Thiele-Small parameter of the driver.
		/// </summary>
		/// <param name="driverIndex">The driver index.</param>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>True if this result has passed the lower limit, otherwise false returned.</returns>
		public bool PassedThieleSmallLowerLimit(int driverIndex, ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).PassedThieleSmallLowerLimit(driverIndex, parameter);
		}

		/// <summary>
		/// Gets whether this result passed the upper limit of a specified Thiele-Small parameter.
		/// </summary>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>True if this result has passed the upper limit, otherwise false returned.</returns>
		public bool PassedThieleSmallUpperLimit(ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).PassedThieleSmallUpperLimit(parameter);
		}

		/// <summary>
		/// Gets whether this result passed the upper limit of a specified Thiele-Small parameter of the driver.
		/// </summary>
		/// <param name="driverIndex">The driver index.</param>
		/// <param name="parameter">The Thiels-Small parameter.</param>
		/// <returns>True if this result has passed the upper limit, otherwise false returned.</returns>
		public bool PassedThieleSmallUpperLimit(int driverIndex, ThieleSmallParameter parameter)
		{
			return ((ISequenceResult)Instance).PassedThieleSmallUpperLimit(driverIndex, parameter);
		}
	}
}
