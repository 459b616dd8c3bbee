using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace DalleVex.API
{
#pragma warning disable 0618
	
	/// <summary>
	/// Provides access to the acquired waveform graphs of the measurement.
	/// </summary>
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class PesqAcquiredWaveformGraph
	{

		internal readonly IPesqAcquiredWaveformGraph Instance;
		internal PesqAcquiredWaveformGraph(IPesqAcquiredWaveformGraph instance) { Instance = instance; }

		/// <summary>
		/// <para>Drop out specific cursor</para>
		/// <para>When this property is set to True, the software shows a vertical dashed line at every drop out that was detected.</para>
		/// <para>This is the same as enabling the DropOut cursor.</para>
		/// <para>The ShowCursors property must be set to True or no cursors will be visible.</para>
		/// </summary>
		public bool ShowDropouts { get { return Instance.ShowDropouts; } set { Instance.ShowDropouts = value; } }

		/// <summary>
		/// <para>Export as Wav file</para>
		/// <para>Exports the waveform from the selected DataIndex as a Wav file where the native format is a time vs. amplitude data format. </para>
		/// </summary>
		public void ExportWav(string fileName, FileAudioType audioFileType, SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists)
		{
			((IWaveformDataGraph)Instance).ExportWav(fileName, audioFileType, bitDepth, dataType, dataIndex, replaceFileIfExists);
		}


		/// <summary>
		/// <para>Get data points.</para>
		/// <para>Returns data points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		/// <returns></returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis); }

		/// <summary>
		/// <para>Get data points.</para>
		/// <para>Returns data points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		/// <returns></returns>
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis); }

		/// <summary>
		/// <para>Get data points.</para>
		/// <para>Returns data points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		/// <returns></returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis); }

		/// <summary>
		/// <para>Get data points.</para>
		/// <para>Returns data points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		/// <returns></returns>
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis); }


		/// <summary>
		/// <para>Get string format data points.</para>
		/// <para>Returns string points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis); }

		/// <summary>
		/// <para>Get string format data points.</para>
		/// <para>Returns string points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis); }

		/// <summary>
		/// <para>Get string format data points.</para>
		/// <para>Returns string points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis); }

		/// <summary>
		/// <para>Get string format data points.</para>
		/// <para>Returns string points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis); }


		/// <summary>
		/// <para>Get X-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis); }

		/// <summary>
		/// <para>Get X-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis); }

		/// <summary>
		/// <para>Get X-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis); }

		/// <summary>
		/// <para>Get X-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis); }


		/// <summary>
		/// <para>Get X-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis); }

		/// <summary>
		/// <para>Get X-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis); }

		/// <summary>
		/// <para>Get X-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis); }

		/// <summary>
		/// <para>Get X-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis); }


		/// <summary>
		/// <para>Get Y-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis); }

		/// <summary>
		/// <para>Get Y-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis); }

		/// <summary>
		/// <para>Get Y-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis); }

		/// <summary>
		/// <para>Get Y-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis); }


		/// <summary>
		/// <para>Get Y-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis); }

		/// <summary>
		/// <para>Get Y-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) { return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis); }

		/// <summary>
		/// <para>Get Y-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis); }

		/// <summary>
		/// <para>Get Y-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) { return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis); }

		/// <summary>
		/// <para>Returns the data points of the specified index. </para>
		/// </summary>
		public XYValues GetData(SourceDataType dataType, int dataIndex) { return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex)); }

		/// <summary>
		/// <para>Returns a fixed number of data points of the specified index. </para>
		/// </summary>
		public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) { return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount)); }

		/// <summary>
		/// <para>Has data on axis</para>
		/// <para>Determine if the dataIndex has data on the left or right axis.</para>
		/// </summary>
		/// <returns></returns>
		public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) { return ((IXYGraph)Instance).HasDataOnAxis(dataType, dataIndex, axis); }


		/// <summary>
		/// <para>Track first limit channel</para>
		/// <para>When set to True, the System will reads the current limit settings for channel 1 and replaces the TestPass/Fail limits for all channels with channel 1’s limit settings.</para>
		/// <para>When set to False, individual limit settings are available for each channel.</para>
		/// </summary>
		public bool TrackFirstLimitChannel { get { return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; } set { ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; } }

		/// <summary>
		/// <para>Lower limit of the graph.</para>
		/// </summary>
		public GraphLimit LowerLimit { get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit); } }

		/// <summary>
		/// <para>Upper limit of the graph.</para>
		/// </summary>
		public GraphLimit UpperLimit { get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit); } }

		/// <summary>
		/// <para>Lower limit of the graph for the right axis.</para>
		/// </summary>
		public GraphLimit LowerLimitRight { get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight); } }

		/// <summary>
		/// <para>Upper limit of the graph for the right axis.</para>
		/// </summary>
		public GraphLimit UpperLimitRight { get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight); } }

		/// <summary>
		/// <para>Procedure that the system will use for determining test pass failure for all graphs.</para>
		/// </summary>
		public FailureConditionType FailureCondition { get { return ((IXYGraphWithLimits)Instance).FailureCondition; } set { ((IXYGraphWithLimits)Instance).FailureCondition = value; } }

		public void ClearLimits() { ((IXYGraphWithLimits)Instance).ClearLimits(); }


		/// <summary>
		/// <para>Show cursors</para>
		/// </summary>
		public bool ShowCursors { get { return ((IBaseXYGraph)Instance).ShowCursors; } set { ((IBaseXYGraph)Instance).ShowCursors = value; } }

		/// <summary>
		/// <para>DeltaCursor</para>
		/// </summary>
		public DeltaCursor DeltaCursor { get { return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor); } }

		/// <summary>
		/// <para>Primary cursor</para>
		/// </summary>
		public XYCursor PrimaryCursor { get { return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor); } }

		/// <summary>
		/// <para>Secondary cursor</para>
		/// </summary>
		public XYCursor SecondaryCursor { get { return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor); } }

		/// <summary>
		/// <para>Left axis.</para>
		/// </summary>
		public GraphAxis LeftAxis { get { return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis); } }

		/// <summary>
		/// <para>Right axis.</para>
		/// </summary>
		public GraphAxis RightAxis { get { return new GraphAxis(((IBaseXYGraph)Instance).RightAxis); } }

		/// <summary>
		/// <para>Determines if the right-side axis value source is defined.</para>
		/// <para>The right-side axis value source is defined by using the DefineRightAxisResult methods.</para>
		/// </summary>
		public bool IsRightAxisResultDefined { get { return ((IBaseXYGraph)Instance).IsRightAxisResultDefined; } }

		/// <summary>
		/// <para>Right axis data source.</para>
		/// <para>The IsRightAxisResultDefined property must be true to access this property.</para>
		/// <para>Use the DefineRightAxisResult methods to define the source of the right-side axis data. </para>
		/// </summary>
		public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult); } }

		/// <summary>
		/// <para>Returns true if right-side axis data source is defined through the use of the DefineRightAxisResult methods</para>
		/// </summary>
		public bool IsRightAxisResult { get { return ((IBaseXYGraph)Instance).IsRightAxisResult; } }

		/// <summary>
		/// <para>Type of XY graph.</para>
		/// </summary>
		public VerticalAxis VerticalAxisType { get { return ((IBaseXYGraph)Instance).VerticalAxisType; } }

		/// <summary>
		/// <para>Get data points.</para>
		/// <para>Returns data points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		/// <returns></returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis); }

		/// <summary>
		/// <para>Get data points.</para>
		/// <para>Returns data points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		/// <returns></returns>
		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis); }

		/// <summary>
		/// <para>Get data points.</para>
		/// <para>Returns data points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		/// <returns></returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetValues(ch, axis); }

		/// <summary>
		/// <para>Get data points.</para>
		/// <para>Returns data points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		/// <returns></returns>
		public GraphPoint[] GetValues(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetValues(ch, axis); }


		/// <summary>
		/// <para>Get string format data points.</para>
		/// <para>Returns string points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis); }

		/// <summary>
		/// <para>Get string format data points.</para>
		/// <para>Returns string points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis); }

		/// <summary>
		/// <para>Get string format data points.</para>
		/// <para>Returns string points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetText(ch, axis); }

		/// <summary>
		/// <para>Get string format data points.</para>
		/// <para>Returns string points.</para>
		/// <para>Requires RightAxisResult to be defined for multi-source graphs to retrieve data points from the right-side axis.</para>
		/// </summary>
		public GraphStringPoint[] GetText(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetText(ch, axis); }


		/// <summary>
		/// <para>Get X-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetXValues(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXValues(ch, axis); }

		/// <summary>
		/// <para>Get X-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetXValues(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis); }

		/// <summary>
		/// <para>Get X-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXValues(ch, axis); }

		/// <summary>
		/// <para>Get X-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis); }


		/// <summary>
		/// <para>Get X-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetXText(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXText(ch, axis); }

		/// <summary>
		/// <para>Get X-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetXText(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis); }

		/// <summary>
		/// <para>Get X-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXText(ch, axis); }

		/// <summary>
		/// <para>Get X-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis); }


		/// <summary>
		/// <para>Get Y-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetYValues(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYValues(ch, axis); }

		/// <summary>
		/// <para>Get Y-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetYValues(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis); }

		/// <summary>
		/// <para>Get Y-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYValues(ch, axis); }

		/// <summary>
		/// <para>Get Y-axis data points.</para>
		/// <para>Returns data points.</para>
		/// </summary>
		/// <returns></returns>
		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis); }


		/// <summary>
		/// <para>Get Y-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetYText(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYText(ch, axis); }

		/// <summary>
		/// <para>Get Y-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetYText(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis); }

		/// <summary>
		/// <para>Get Y-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYText(ch, axis); }

		/// <summary>
		/// <para>Get Y-axis string format data points.</para>
		/// <para>Returns array of string.</para>
		/// </summary>
		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis); }

		/// <summary>
		/// <para>Get all channels X-axis data points.</para>
		/// <para>Returns double array, data points are contiguous.</para>
		/// </summary>
		public double[] GetAllXValues(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis); }

		/// <summary>
		/// <para>Get all channels X-axis data points.</para>
		/// <para>Returns double array, data points are contiguous.</para>
		/// </summary>
		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis); }

		/// <summary>
		/// <para>Get all channels X-axis data points.</para>
		/// <para>Returns double array, data points are contiguous.</para>
		/// </summary>
		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis); }

		/// <summary>
		/// <para>Get all channels X-axis data points.</para>
		/// <para>Returns double array, data points are contiguous.</para>
		/// </summary>
		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis); }


		/// <summary>
		/// <para>Get all channels Y-axis data points.</para>
		/// <para>Returns arrays of double, data points are contiguous.</para>
		/// </summary>
		public double[] GetAllYValues(int ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis); }

		/// <summary>
		/// <para>Get all channels Y-axis data points.</para>
		/// <para>Returns arrays of double, data points are contiguous.</para>
		/// </summary>
		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis); }

		/// <summary>
		/// <para>Get all channels Y-axis data points.</para>
		/// <para>Returns arrays of double, data points are contiguous.</para>
		/// </summary>
		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis); }

		/// <summary>
		/// <para>Get all channels Y-axis data points.</para>
		/// <para>Returns arrays of double, data points are contiguous.</para>
		/// </summary>
		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) { return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis); }

		/// <summary>
		/// <para>Export data.</para>
		/// <para>Export the latest measurement data from the graph using the current left axis setting.</para>
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex) 
		{ 
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
		}

		/// <summary>
		/// <para>Export data.</para>
		/// <para>Export the latest measurement data from the graph using the current left axis setting.</para>
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) 
		{ 
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
		}

		/// <summary>
		/// <para>Export data.</para>
		/// <para>Export the latest measurement data from the graph using the current left axis setting.</para>
		/// </summary>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) 
		{ 
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
		}


		/// <summary>
		/// <para>Set visibility of specified channel.</para>
		/// </summary>
		public void SetChannelVisible(InputChannelIndex ch, bool visible) { ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible); }

		/// <summary>
		/// <para>Set visibility of specified channel.</para>
		/// </summary>
		public void SetChannelVisible(int ch, bool visible) { ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible); }


		/// <summary>
		/// <para>Return visibility of specified channel.</para>
		/// </summary>
		public bool GetChannelVisible(InputChannelIndex ch) { return ((IBaseXYGraph)Instance).GetChannelVisible(ch); }

		/// <summary>
		/// <para>Return visibility of specified channel.</para>
		/// </summary>
		public bool GetChannelVisible(int ch) { return ((IBaseXYGraph)Instance).GetChannelVisible(ch); }


		/// <summary>
		/// <para>Define the right axis data source.</para>
		/// <para>Parameters:</para>
		/// <para>resultType - The type of result from the measurement that should be displayed on the right-side axis</para>
		/// </summary>
		public void DefineRightAxisResult(MeasurementResultType resultType) { ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType); }

		/// <summary>
		/// <para>Define the right axis data source.</para>
		/// <para>Parameters:</para>
		/// <para>resultType - The type of result from the measurement that should be displayed on the right-side axis</para>
		/// <para>input - The input of the measurement to get the data from, in the case of null we use the default selector input</para>
		/// </summary>
		public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input) { ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType, input); }


		/// <summary>
		/// <para>Clears the currently defined right axis data source.</para>
		/// </summary>
		public void ClearRightAxisResult() { ((IBaseXYGraph)Instance).ClearRightAxisResult(); }


		/// <summary>
		/// <para>Define the right axis data source as a derived result. This method assumes the current sequence list input.</para>
		/// <para>Parameters:</para>
		/// <para>sourceResultType - The type of source result on which the derived result will be calculated.</para>
		/// <para>derivedResultType - The type of derived result to calculate for the right-side axis</para>
		/// </summary>
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType) { ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType); }


		/// <summary>
		/// <para>Define the right axis data source as a derived result.</para>
		/// <para>Parameters:</para>
		/// <para>sourceResultType - The type of source result on which the derived result will be calculated.</para>
		/// <para>sourceResultInput - The input for the source result on which the derived result will be calculated.</para>
		/// <para>derivedResultType - The type of derived result to calculate for the right-side axis</para>
		/// </summary>
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType) { ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType); }


		/// <summary>
		/// <para>X-axis. You can only view or change settings on the X-axis, you cannot change the source of the X-axis data.</para>
		/// </summary>
		public GraphAxis XAxis { get { return new GraphAxis(((IXYGraphSettings)Instance).XAxis); } }

		/// <summary>
		/// <para>Y-axis</para>
		/// </summary>
		public GraphAxis YAxis { get { return new GraphAxis(((IXYGraphSettings)Instance).YAxis); } }

		/// <summary>
		/// <para>Show or hide legend</para>
		/// </summary>
		public bool LegendVisible { get { return ((IXYGraphSettings)Instance).LegendVisible; } set { ((IXYGraphSettings)Instance).LegendVisible = value; } }

		/// <summary>
		/// <para>Show markers</para>
		/// </summary>
		public bool ShowMarkers { get { return ((IXYGraphSettings)Instance).ShowMarkers; } set { ((IXYGraphSettings)Instance).ShowMarkers = value; } }

		/// <summary>
		/// <para>Show X axis labels</para>
		/// </summary>
		public bool ShowXLabels { get { return ((IXYGraphSettings)Instance).ShowXLabels; } set { ((IXYGraphSettings)Instance).ShowXLabels = value; } }

		/// <summary>
		/// <para>Show Y axis labels</para>
		/// </summary>
		public bool ShowYLabels { get { return ((IXYGraphSettings)Instance).ShowYLabels; } set { ((IXYGraphSettings)Instance).ShowYLabels = value; } }

		/// <summary>
		/// <para>Show failure indicators</para>
		/// </summary>
		public ShowIndicatorsType ShowIndicators { get { return ((IXYGraphSettings)Instance).ShowIndicators; } set { ((IXYGraphSettings)Instance).ShowIndicators = value; } }

		/// <summary>
		/// <para>Acquisition count.</para>
		/// </summary>
		public int AcquisitionCount { get { return ((IXYGraphSettings)Instance).AcquisitionCount; } }

		/// <summary>
		/// <para>Data point configuration.</para>
		/// </summary>
		public NumberOfGraphPoints NumberOfDataPoints { get { return ((IXYGraphSettings)Instance).NumberOfDataPoints; } set { ((IXYGraphSettings)Instance).NumberOfDataPoints = value; } }

		/// <summary>
		/// <para>Number of display points to return data for.</para>
		/// <para>The NumberOfDataPoints property must be set to a Fixed setting for this property to accept a value.</para>
		/// </summary>
		public int NumberOfDataPointsCount { get { return ((IXYGraphSettings)Instance).NumberOfDataPointsCount; } set { ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; } }

		/// <summary>
		/// <para>Channel count</para>
		/// </summary>
		public int ChannelCount { get { return ((IXYGraphSettings)Instance).ChannelCount; } }

		/// <summary>
		/// <para>Channel name list.</para>
		/// </summary>
		public string[] ChannelNames { get { return ((IXYGraphSettings)Instance).ChannelNames; } }

		/// <summary>
		/// <para>Fits the data to the view</para>
		/// </summary>
		public void FitDataToView() { ((IXYGraphSettings)Instance).FitDataToView(); }

		/// <summary>
		/// <para>Gets the trace styles for a specific data source.</para>
		/// <para>Use DalleVex.API.IXYGraphTraceStyles.CloneTo to transfer to another graph, or call SetTraceStyles to change this graph</para>
		/// <para>Parameters:</para>
		/// <para>dataType - The type of data for which to get trace styles</para>
		/// <para>dataIndex - The index of data for which to get trace styles</para>
		/// <para>axis - The axis from which to get the trace styles</para>
		/// </summary>
		/// <returns>An IXYGraphTraceStyles that represents the trace styles for the specified data</returns>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) { return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis)); }

		/// <summary>
		/// <para>Clears data for the given index</para>
		/// <para>Parameters:</para>
		/// <para>index - Index of data to clear</para>
		/// </summary>
		public void ClearData(int index) { ((IXYGraphSettings)Instance).ClearData(index); }


		/// <summary>
		/// <para>Clears data for the given index</para>
		/// <para>Parameters:</para>
		/// <para>dataType - Type of data to clear</para>
		/// <para>index - Index of data to clear</para>
		/// </summary>
		public void ClearData(SourceDataType dataType, int index) { ((IXYGraphSettings)Instance).ClearData(dataType, index); }


		/// <summary>
		/// <para>Gets the type of data at the specified index</para>
		/// <para>Parameters:</para>
		/// <para>index - The index in question</para>
		/// </summary>
		/// <returns>The data type of the specified index</returns>
		public SourceDataType GetDataType(int index) { return ((IXYGraphSettings)Instance).GetDataType(index); }

		/// <summary>
		/// <para>Gets the type of data at the specified index</para>
		/// <para>Parameters:</para>
		/// <para>index - The index in question</para>
		/// </summary>
		/// <returns>The index within the specified data type</returns>
		public int GetDataIndex(int index) { return ((IXYGraphSettings)Instance).GetDataIndex(index); }

		/// <summary>
		/// <para>Returns true if the graph is a visible DockableWindow</para>
		/// </summary>
		public bool IsVisible { get { return ((IGraph)Instance).IsVisible; } }

		/// <summary>
		/// <para>Title Settings</para>
		/// </summary>
		public GraphTitle Title { get { return new GraphTitle(((IGraph)Instance).Title); } }

		/// <summary>
		/// <para>Returns measurement result series</para>
		/// </summary>
		public DynamicResultGraph Result { get { return new DynamicResultGraph(((IGraph)Instance).Result); } }

		/// <summary>
		/// <para>Returns input series</para>
		/// </summary>
		public TelviRixInputSelection Input { get { return ((IGraph)Instance).Input; } }

		/// <summary>
		/// <para>Gets a list of types corresponding to the derived result graphs</para>
		/// </summary>
		public MeasurementResultType[] DerivedResultTypes { get { return ((IGraph)Instance).DerivedResultTypes; } }

		/// <summary>
		/// <para>Gets a list of names corresponding to the derived result graphs</para>
		/// </summary>
		public string[] DerivedResultTypeNames { get { return ((IGraph)Instance).DerivedResultTypeNames; } }

		/// <summary>
		/// <para>Indicates the time at which this graph was last updated</para>
		/// </summary>
		public DateTime TimeStamp { get { return ((IGraph)Instance).TimeStamp; } }

		/// <summary>
		/// <para>Any result messages from this graph</para>
		/// </summary>
		public string Message { get { return ((IGraph)Instance).Message; } }

		public void Show() { ((IGraph)Instance).Show(); }

		/// <summary>
		/// <para>Saves the graph to the given filename</para>
		/// <para>Parameters:</para>
		/// <para>filename - The name of the file to save</para>
		/// <para>type - The image file type</para>
		/// </summary>
		public void Save(string filename, GraphImageType type) { ((IGraph)Instance).Save(filename, type); }

		/// <summary>
		/// <para>Saves the graph to the given filename</para>
		/// <para>Parameters:</para>
		/// <para>filename - The name of the file to save</para>
		/// <para>type - The image file type</para>
		/// </summary>
		public void Save(string filename, GraphImageType type, int width, int height) { ((IGraph)Instance).Save(filename, type, width, height); }

		public void SaveReport(string fileName, ReportExportFormat format) { ((IGraph)Instance).SaveReport(fileName, format); }

		public void CopyToClipboard() { ((IGraph)Instance).CopyToClipboard(); }

		/// <summary>
		/// <para>Adds a derived graph to this result series</para>
		/// </summary>
		/// <returns>The newly added graph.</returns>
		public Graph AddDerivedResult(MeasurementResultType derivedResultType) { return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType)); }

		/// <summary>
		/// <para>Adds a derived graph to this result series</para>
		/// </summary>
		/// <returns>The newly added graph.</returns>
		public Graph AddDerivedResult(string derivedResultTypeName) { return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName)); }

		public void SetZoomPanToOriginal() { ((IGraph)Instance).SetZoomPanToOriginal(); }

		/// <summary>
		/// <para>Name</para>
		/// </summary>
		public string Name { get { return ((ISequenceResultGraph)Instance).Name; } set { ((ISequenceResultGraph)Instance).Name = value; } }

		/// <summary>
		/// <para>Returns true if the test results can be displayed in the graph.</para>
		/// <para>Incompatible options could be PathDelay with a dual rate generator or Modulation Domain with a Coherent Fast sweep mode.</para>
		/// </summary>
		public bool IsValid { get { return ((ISequenceResultGraph)Instance).IsValid; } }

		/// <summary>
		/// <para>The type of result to view</para>
		/// </summary>
		public MeasurementResultType ViewType { get { return ((ISequenceResultGraph)Instance).ViewType; } }

		/// <summary>
		/// <para>Include result in sequence pass/fail result</para>
		/// </summary>
		public bool Checked { get { return ((ISequenceResultGraph)Instance).Checked; } set { ((ISequenceResultGraph)Instance).Checked = value; } }

		/// <summary>
		/// <para>Returns true if result graph is a source graph</para>
		/// </summary>
		public bool IsSource { get { return ((ISequenceResultGraph)Instance).IsSource; } }

		/// <summary>
		/// <para>Returns true if the graph is a derived result graph</para>
		/// </summary>
		public bool IsDerived { get { return ((ISequenceResultGraph)Instance).IsDerived; } }

		/// <summary>
		/// <para>Returns the docked state of the window</para>
		/// </summary>
		public bool IsDocked { get { return ((IDockableWindowBase)Instance).IsDocked; } }

		/// <summary>
		/// <para>Docks the window</para>
		/// </summary>
		public void Dock() { ((IDockableWindowBase)Instance).Dock(); }

		/// <summary>
		/// <para>Undocks the window</para>
		/// </summary>
		public void Undock() { ((IDockableWindowBase)Instance).Undock(); }

		/// <summary>
		/// <para>List of valid export specifications.</para>
		/// <para>Use FromDisplayText() to convert from this type to another specification type.</para>
		/// </summary>
		public string[] ExportDataSpecifications { get { return ((IXYGraphExport)Instance).ExportDataSpecifications; } }

		/// <summary>
		/// <para>Export specification.</para>
		/// <para>Gets or sets the IXYDataExportSpecification object.</para>
		/// </summary>
		public string ExportSpecification { get { return ((IXYGraphExport)Instance).ExportSpecification; } set { ((IXYGraphExport)Instance).ExportSpecification = value; } }

		/// <summary>
		/// <para>Create export specification.</para>
		/// <para>Creates an IXYDataExportSpecification object that can be modified to apply to all measurements.</para>
		/// </summary>
		public XyDataExportSpecification CreateExportSpecification() { return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification()); }


		/// <summary>
		/// <para>Export data.</para>
		/// <para>Export the latest measurement data from the graph using the current left axis setting.</para>
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit) { ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit); }

		/// <summary>
		/// <para>Export data.</para>
		/// <para>Export the selected GetData() data source using the given axis setting.</para>
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) { ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex); }

		/// <summary>
		/// <para>Export data.</para>
		/// <para>Export the selected GetData() data source using the given axis setting.</para>
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) { ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis); }

		/// <summary>
		/// <para>Export data.</para>
		/// <para>Export the selected GetData() data source using the given axis setting.</para>
		/// </summary>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) { ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append); }


		/// <summary>
		/// <para>Load an existing *.apxgrp export specification file.</para>
		/// <para>Files of this type are generated by using the export specification file save option in the Measurement.ExportData() dialog.</para>
		/// </summary>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) { return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists)); }


		/// <summary>
		/// <para>Export data.</para>
		/// <para>Export the latest measurement data from the graph using the current left axis setting.</para>
		/// </summary>
		public void ExportData(string fileName, string exportSpecification) { ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification); }


		/// <summary>
		/// <para>Get new instance of import data object.</para>
		/// <para>Returns a XYImportData object. The X units are set to xUnit. The Y units are set to yUnit.</para>
		/// <para>Parameters:</para>
		/// <para>xUnit - X-axis units</para>
		/// <para>yUnit - Y-axis units</para>
		/// </summary>
		/// <returns></returns>
		public XYImportData CreateImportDataObject(string xUnit, string yUnit) { return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit)); }


		/// <summary>
		/// <para>Import data.</para>
		/// <para>Imports data into the graph.</para>
		/// </summary>
		public void ImportData(XYImportData importData) { ((IXYGraphDataImport)Instance).ImportData(importData.Instance); }


		/// <summary>
		/// <para>Import data.</para>
		/// <para>Import the specified file and display the data on the specified axis.</para>
		/// </summary>
		public void ImportData(string fileName, VerticalAxis axis) { ((IXYGraphDataImport)Instance).ImportData(fileName, axis); }


	}
	
	#pragma warning restore 0618
	
}
