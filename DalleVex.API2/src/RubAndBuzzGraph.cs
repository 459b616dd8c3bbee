using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class RubAndBuzzGraph
	{
		internal readonly IRubAndBuzzGraph Instance;
		internal RubAndBuzzGraph(IRubAndBuzzGraph instance)
        {
			Instance = instance;
		}
		/// <summary>Mode for High Performance interpolation</summary>
		public int HPFactor { get { return Instance.HPFactor; } set { Instance.HPFactor = value; } }
		/// <summary>Get the values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		/// <param name="xUnit">The x unit to use for the values</param>
		/// <param name="yUnit">The y unit to use for the values</param>
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		}
		/// <summary>Get the values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		/// <param name="xUnit">The x unit to use for the values</param>
		/// <param name="yUnit">The y unit to use for the values</param>
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		}
		/// <summary>Get the values of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetValues(ch, acquisitionNumber, axis);
		}
		/// <summary>Get the values of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetValues(ch, acquisitionNumber, axis);
		}
		/// <summary>Get text of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		/// <param name="xUnit">The x unit to use for the values</param>
		/// <param name="yUnit">The y unit to use for the values</param>
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		}
		/// <summary>Get text of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		/// <param name="xUnit">The x unit to use for the values</param>
		/// <param name="yUnit">The y unit to use for the values</param>
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		}
		/// <summary>Get text of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetText(ch, acquisitionNumber, axis);
		}
		/// <summary>Get text of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetText(ch, acquisitionNumber, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetXValues(ch, acquisitionNumber, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetXValues(ch, acquisitionNumber, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		/// <param name="axis">The vertical axis to retrieve the data from</param>
		public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return Instance.GetXValues(ch, acquisitionNumber, xUnit, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		/// <param name="axis">The vertical axis to retrieve the data from</param>
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return Instance.GetXValues(ch, acquisitionNumber, xUnit, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetXText(ch, acquisitionNumber, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetXText(ch, acquisitionNumber, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		/// <param name="axis">The vertical axis to retrieve the data from</param>
		public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return Instance.GetXText(ch, acquisitionNumber, xUnit, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		/// <param name="axis">The vertical axis to retrieve the data from</param>
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return Instance.GetXText(ch, acquisitionNumber, xUnit, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, acquisitionNumber, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, acquisitionNumber, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		/// <param name="yUnit">The Y unit to use</param>
		/// <param name="axis">The vertical axis to retrieve the data from</param>
		public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, acquisitionNumber, yUnit, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		/// <param name="yUnit">The Y unit to use</param>
		/// <param name="axis">The vertical axis to retrieve the data from</param>
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, acquisitionNumber, yUnit, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetYText(ch, acquisitionNumber, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return Instance.GetYText(ch, acquisitionNumber, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index, 0 based</param>
		/// <param name="acquisitionNumber">The input acquisition index, 0 based</param>
		/// <param name="yUnit">The Y unit to use</param>
		/// <param name="axis">The vertical axis to retrieve the data from</param>
		public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return Instance.GetYText(ch, acquisitionNumber, yUnit, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="acquisitionNumber">The input acquisition index</param>
		/// <param name="yUnit">The Y unit to use</param>
		/// <param name="axis">The vertical axis to retrieve the data from</param>
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return Instance.GetYText(ch, acquisitionNumber, yUnit, axis);
		}
		/// <summary>Get a data set on the graph. If you only need values or text see GetValues, GetX/Y(-Values/-Text). By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="dataType">The DataType to get the data from</param>
		/// <param name="dataIndex">The data index to retrieve. This should be 0 for all datatypes except Trace.</param>
		public XYValues GetData(SourceDataType dataType, int dataIndex)
		{
			return new XYValues(Instance.GetData(dataType, dataIndex));
		}
		/// <summary>Get a data set on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="dataType">The DataType to get the data from</param>
		/// <param name="dataIndex">The data index to retrieve. This should be 0 for all datatypes except Trace.</param>
		public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
		{
			return new XYValues(Instance.GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
		}
		public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return Instance.HasDataOnAxis(dataType, dataIndex, axis);
		}
		/// <summary>Track the first limit channel</summary>
		public bool TrackFirstLimitChannel { get { return Instance.TrackFirstLimitChannel; } set { Instance.TrackFirstLimitChannel = value; } }
		public GraphLimit LowerLimit { get { return new GraphLimit(Instance.LowerLimit); } }
		public GraphLimit UpperLimit { get { return new GraphLimit(Instance.UpperLimit); } }
		public GraphLimit LowerLimitRight { get { return new GraphLimit(Instance.LowerLimitRight); } }
		public GraphLimit UpperLimitRight { get { return new GraphLimit(Instance.UpperLimitRight); } }
		public FailureConditionType FailureCondition { get { return Instance.FailureCondition; } set { Instance.FailureCondition = value; } }
		public void ClearLimits()
		{
			Instance.ClearLimits();
		}
		/// <summary>Shows or hides the X and Y cursors when the graph is displayed.</summary>
		public bool ShowCursors { get { return Instance.ShowCursors; } set { Instance.ShowCursors = value; } }
		/// <summary>Properties of the delta cursor on the left axis of the graph.</summary>
		public DeltaCursor DeltaCursor { get { return new DeltaCursor(Instance.DeltaCursor); } }
		/// <summary>Properties of the primary X-axis cursor on the left axis of the graph.</summary>
		public XYCursor PrimaryCursor { get { return new XYCursor(Instance.PrimaryCursor); } }
		/// <summary>Properties of the secondary X-axis cursor on the left axis of the graph.</summary>
		public XYCursor SecondaryCursor { get { return new XYCursor(Instance.SecondaryCursor); } }
		/// <summary>Properties of the left axis of the graph.</summary>
		public GraphAxis LeftAxis { get { return new GraphAxis(Instance.LeftAxis); } }
		/// <summary>Properties of the right axis of the graph.</summary>
		public GraphAxis RightAxis { get { return new GraphAxis(Instance.RightAxis); } }
		/// <summary>Returns true if the right axis results have been defined.</summary>
		public bool IsRightAxisResultDefined { get { return Instance.IsRightAxisResultDefined; } }
		public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph(Instance.RightAxisResult); } }
		/// <summary>Returns true if the right axis results are set.</summary>
		public bool IsRightAxisResult { get { return Instance.IsRightAxisResult; } }
		/// <summary>The type of vertical axis the graph can use. This also determines what kind of data the graph is capable of showing.</summary>
		public VerticalAxis VerticalAxisType { get { return Instance.VerticalAxisType; } }
		/// <summary>Get the values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index</param>
		/// <param name="xUnit">The x unit to use for the values</param>
		/// <param name="yUnit">The y unit to use for the values</param>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return Instance.GetValues(ch, xUnit, yUnit, axis);
		}
		/// <summary>Get the values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		/// <param name="xUnit">The x unit to use for the values</param>
		/// <param name="yUnit">The y unit to use for the values</param>
		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return Instance.GetValues(ch, xUnit, yUnit, axis);
		}
		/// <summary>Get the values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index</param>
		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetValues(ch, axis);
		}
		/// <summary>Get the values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		public GraphPoint[] GetValues(int ch, VerticalAxis axis)
		{
			return Instance.GetValues(ch, axis);
		}
		/// <summary>Get text of the data on the graph.</summary>
		/// <param name="ch">The input channel index</param>
		/// <param name="xUnit">The x unit to use for the values</param>
		/// <param name="yUnit">The y unit to use for the values</param>
		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return Instance.GetText(ch, xUnit, yUnit, axis);
		}
		/// <summary>Get text of the data on the graph.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		/// <param name="xUnit">The x unit to use for the values</param>
		/// <param name="yUnit">The y unit to use for the values</param>
		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return Instance.GetText(ch, xUnit, yUnit, axis);
		}
		/// <summary>Get text of the data on the graph.</summary>
		/// <param name="ch">The input channel index</param>
		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetText(ch, axis);
		}
		/// <summary>Get text of the data on the graph.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
		{
			return Instance.GetText(ch, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		public double[] GetXValues(int ch, VerticalAxis axis)
		{
			return Instance.GetXValues(ch, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		public double[] GetXValues(int ch, string unit, VerticalAxis axis)
		{
			return Instance.GetXValues(ch, unit, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index</param>
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetXValues(ch, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index</param>
		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return Instance.GetXValues(ch, unit, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		public string[] GetXText(int ch, VerticalAxis axis)
		{
			return Instance.GetXText(ch, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		public string[] GetXText(int ch, string unit, VerticalAxis axis)
		{
			return Instance.GetXText(ch, unit, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index</param>
		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetXText(ch, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index</param>
		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return Instance.GetXText(ch, unit, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		public double[] GetYValues(int ch, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		/// <param name="unit">The Y unit to use</param>
		public double[] GetYValues(int ch, string unit, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, unit, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index</param>
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index</param>
		/// <param name="unit">The Y unit to use</param>
		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return Instance.GetYValues(ch, unit, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		public string[] GetYText(int ch, VerticalAxis axis)
		{
			return Instance.GetYText(ch, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		/// <param name="unit">The Y unit to use</param>
		public string[] GetYText(int ch, string unit, VerticalAxis axis)
		{
			return Instance.GetYText(ch, unit, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index</param>
		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetYText(ch, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="unit">The Y unit to use</param>
		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return Instance.GetYText(ch, unit, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		public double[] GetAllXValues(int ch, VerticalAxis axis)
		{
			return Instance.GetAllXValues(ch, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
		{
			return Instance.GetAllXValues(ch, unit, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index</param>
		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetAllXValues(ch, axis);
		}
		/// <summary>Get the x values of the data on the graph.</summary>
		/// <param name="ch">The input channel index</param>
		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return Instance.GetAllXValues(ch, unit, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		public double[] GetAllYValues(int ch, VerticalAxis axis)
		{
			return Instance.GetAllYValues(ch, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input channel index, 0 based</param>
		/// <param name="unit">The Y unit to use</param>
		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
		{
			return Instance.GetAllYValues(ch, unit, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index</param>
		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return Instance.GetAllYValues(ch, axis);
		}
		/// <summary>Get the Y values of the data on the graph. By default the data is based on the percent format of the current instrument.</summary>
		/// <param name="ch">The input/output channel index</param>
		/// <param name="unit">The Y unit to use</param>
		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return Instance.GetAllYValues(ch, unit, axis);
		}
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
		{
			Instance.ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
		}
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			Instance.ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
		}
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			Instance.ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
		}
		public void SetChannelVisible(InputChannelIndex ch, bool visible)
		{
			Instance.SetChannelVisible(ch, visible);
		}
		public void SetChannelVisible(int ch, bool visible)
		{
			Instance.SetChannelVisible(ch, visible);
		}
		public bool GetChannelVisible(InputChannelIndex ch)
		{
			return Instance.GetChannelVisible(ch);
		}
		public bool GetChannelVisible(int ch)
		{
			return Instance.GetChannelVisible(ch);
		}
		public void DefineRightAxisResult(MeasurementResultType resultType)
		{
			Instance.DefineRightAxisResult(resultType);
		}
		public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
		{
			Instance.DefineRightAxisResult(resultType, input);
		}
		public void ClearRightAxisResult()
		{
			Instance.ClearRightAxisResult();
		}
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
		{
			Instance.DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
		}
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
		{
			Instance.DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
		}
		public GraphAxis XAxis { get { return new GraphAxis(Instance.XAxis); } }
		public GraphAxis YAxis { get { return new GraphAxis(Instance.YAxis); } }
		public bool LegendVisible { get { return Instance.LegendVisible; } set { Instance.LegendVisible = value; } }
		public bool ShowMarkers { get { return Instance.ShowMarkers; } set { Instance.ShowMarkers = value; } }
		public bool ShowXLabels { get { return Instance.ShowXLabels; } set { Instance.ShowXLabels = value; } }
		public bool ShowYLabels { get { return Instance.ShowYLabels; } set { Instance.ShowYLabels = value; } }
		public ShowIndicatorsType ShowIndicators { get { return Instance.ShowIndicators; } set { Instance.ShowIndicators = value; } }
		public int AcquisitionCount { get { return Instance.AcquisitionCount; } }
		public NumberOfGraphPoints NumberOfDataPoints { get { return Instance.NumberOfDataPoints; } set { Instance.NumberOfDataPoints = value; } }
		public int NumberOfDataPointsCount { get { return Instance.NumberOfDataPointsCount; } set { Instance.NumberOfDataPointsCount = value; } }
		public int ChannelCount { get { return Instance.ChannelCount; } }
		public string[] ChannelNames { get { return Instance.ChannelNames; } }
		public void FitDataToView()
		{
			Instance.FitDataToView();
		}
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return new XYTraceStyleCollection(Instance.GetTraceStyles(dataType, dataIndex, axis));
		}
		public void ClearData(int index)
		{
			Instance.ClearData(index);
		}
		public void ClearData(SourceDataType dataType, int index)
		{
			Instance.ClearData(dataType, index);
		}
		public SourceDataType GetDataType(int index)
		{
			return Instance.GetDataType(index);
		}
		public int GetDataIndex(int index)
		{
			return Instance.GetDataIndex(index);
		}
		/// <summary>Display state of the graph. (Read Only)</summary>
		public bool IsVisible { get { return Instance.IsVisible; } }
		/// <summary>Title of the graph.</summary>
		public GraphTitle Title { get { return new GraphTitle(Instance.Title); } }
		/// <summary>Primary result of the graph.</summary>
		public DynamicResultGraph Result { get { return new DynamicResultGraph(Instance.Result); } }
		/// <summary>Input/Output selection that this result is for.</summary>
		public TelviRixInputSelection Input { get { return Instance.Input; } }
		/// <summary>List of types of derived results for the graph.</summary>
		public MeasurementResultType[] DerivedResultTypes { get { return Instance.DerivedResultTypes; } }
		/// <summary>List of names of derived results for the graph.</summary>
		public string[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }
		/// <summary>Gets the timestamp associated with this result. (Read Only)</summary>
		public DateTime TimeStamp { get { return Instance.TimeStamp; } }
		/// <summary>Gets the message associated with this result. (Read Only)</summary>
		public string Message { get { return Instance.Message; } }
		/// <summary>Shows the associated graph session window.</summary>
		public void Show()
		{
			Instance.Show();
		}
		public void Save(string filename, GraphImageType type)
		{
			Instance.Save(filename, type);
		}
		public void Save(string filename, GraphImageType type, int width, int height)
		{
			Instance.Save(filename, type, width, height);
		}
		public void SaveReport(string fileName, ReportExportFormat format)
		{
			Instance.SaveReport(fileName, format);
		}
		public void CopyToClipboard()
		{
			Instance.CopyToClipboard();
		}
		public Graph AddDerivedResult(MeasurementResultType derivedResultType)
		{
			return new Graph(Instance.AddDerivedResult(derivedResultType));
		}
		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
		}
		public void SetZoomPanToOriginal()
		{
			Instance.SetZoomPanToOriginal();
		}
		/// <summary>Name of the graph to use in the Graph viewer.</summary>
		public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
		/// <summary>May be false if this result should not be shown (for example the data is not valid for any reason).</summary>
		public bool IsValid { get { return Instance.IsValid; } }
		/// <summary>The type of result this view is currently displaying.</summary>
		public MeasurementResultType ViewType { get { return Instance.ViewType; } }
		/// <summary>Gets/sets the check state of the result.</summary>
		public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }
		/// <summary>True if this result is a source data, otherwise false.</summary>
		public bool IsSource { get { return Instance.IsSource; } }
		/// <summary>True if this result is the result of calculation, otherwise false.</summary>
		public bool IsDerived { get { return Instance.IsDerived; } }
		/// <summary>Gets whether or not this object is docked.</summary>
		public bool IsDocked { get { return Instance.IsDocked; } }
		/// <summary>Shows the session window.</summary>
		public void Dock()
		{
			Instance.Dock();
		}
		/// <summary>Undock the session window.</summary>
		public void Undock()
		{
			Instance.Undock();
		}
		/// <summary>Gets an array with all available export data specifications.</summary>
		public string[] ExportDataSpecifications { get { return Instance.ExportDataSpecifications; } }
		/// <summary>Gets/sets the name of the data specification; See ExportDataSpecifications for a list of available specification names.</summary>
		public string ExportSpecification { get { return Instance.ExportSpecification; } set { Instance.ExportSpecification = value; } }
		/// <summary>Initializes a new export specification which may be modified prior to export.</summary>
		public XyDataExportSpecification CreateExportSpecification()
		{
			return new XyDataExportSpecification(Instance.CreateExportSpecification());
		}
		public void ExportData(string fileName, string xUnit, string yUnit)
		{
			Instance.ExportData(fileName, xUnit, yUnit);
		}
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
		{
			Instance.ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
		}
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			Instance.ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
		}
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			Instance.ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
		}
		/// <summary>Loads an export data specification into the session. The specification can then be further modified before export.</summary>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
		{
			return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
		}
		/// <summary>Exports data to file.</summary>
		public void ExportData(string fileName, string exportSpecification)
		{
			Instance.ExportData(fileName, exportSpecification);
		}
		/// <summary>Creates an XY import object based on an importable specification. The data may be modified before being imported.</summary>
		public XYImportData CreateImportDataObject(string xUnit, string yUnit)
		{
			return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
		}
		public void ImportData(XYImportData importData)
		{
			Instance.ImportData(importData.Instance);
		}
		public void ImportData(string fileName, VerticalAxis axis)
		{
			Instance.ImportData(fileName, axis);
		}
	}
}
