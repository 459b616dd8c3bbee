using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
	/// <summary>
	/// A custom XY graph displayed by SequenceTest, which can show any supported project result-series
	/// rather than only the measurements enabled for the current test.
	/// </summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class CustomXYGraph
	{
		internal readonly ICustomXYGraph Instance;

		internal CustomXYGraph(ICustomXYGraph instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Gets or sets the .axcgc file used by this custom graph.
		/// </summary>
		public string CustomDataFile
		{
			get
			{
				return Instance.CustomDataFile;
			}
			set
			{
				Instance.CustomDataFile = value;
			}
		}

		/// <summary>
		/// Allows you to load a new custom data file
		/// </summary>
		public void Refresh()
		{
			Instance.Refresh();
		}

		/// <summary>
		/// Gets or sets a value indicating whether the graph displays the first
		/// limit checking channel.
		/// </summary>
		public bool TrackFirstLimitChannel
		{
			get
			{
				return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
			}
			set
			{
				((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
			}
		}

		/// <summary>
		/// This property gets the LowerLimit on the left axis of the graph.
		/// </summary>
		public GraphLimit LowerLimit
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);
			}
		}

		/// <summary>
		/// This property gets the UpperLimit on the left axis of the graph.
		/// </summary>
		public GraphLimit UpperLimit
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);
			}
		}

		/// <summary>
		/// This property gets the LowerLimit on the right axis of the XYGraph.
		/// </summary>
		public GraphLimit LowerLimitRight
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);
			}
		}

		/// <summary>
		/// This property gets the UpperLimit on the right axis of this XYGraph.
		/// </summary>
		public GraphLimit UpperLimitRight
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);
			}
		}

		/// <summary>
		/// This property gets or sets the failure condition for this graph.
		/// </summary>
		public FailureConditionType FailureCondition
		{
			get
			{
				return ((IXYGraphWithLimits)Instance).FailureCondition;
			}
			set
			{
				((IXYGraphWithLimits)Instance).FailureCondition = value;
			}
		}

		/// <summary>
		/// This method removes all limits defined on this graph.
		/// </summary>
		public void ClearLimits()
		{
			((IXYGraphWithLimits)Instance).ClearLimits();
		}

		/// <summary>
		/// This property gets or sets a value indicating whether the cursors are visible on this graph.
		/// </summary>
		public bool ShowCursors
		{
			get
			{
				return ((IBaseXYGraph)Instance).ShowCursors;
			}
			set
			{
				((IBaseXYGraph)Instance).ShowCursors = value;
			}
		}

		/// <summary>
		/// This property retrieves access to information and interface to the shaded delta cursor.
		/// </summary>
		public DeltaCursor DeltaCursor
		{
			get
			{
				return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);
			}
		}

		/// <summary>
		/// This property retrieves access to the primary (read) XY cursor.
		/// </summary>
		public XYCursor PrimaryCursor
		{
			get
			{
				return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);
			}
		}

		/// <summary>
		/// This property retrieves access to the secondary (yellow) XY cursor.
		/// </summary>
		public XYCursor SecondaryCursor
		{
			get
			{
				return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);
			}
		}

		/// <summary>
		/// This property retrieves access to the left axis of the graph.
		/// </summary>
		public GraphAxis LeftAxis
		{
			get
			{
				return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);
			}
		}

		/// <summary>
		/// This property retrieves access to the right axis of the graph.
		/// </summary>
		public GraphAxis RightAxis
		{
			get
			{
				return new GraphAxis(((IBaseXYGraph)Instance).RightAxis);
			}
		}

		/// <summary>
		/// Returns true if a result is assigned to the right axis.
		/// </summary>
		public bool IsRightAxisResultDefined
		{
			get
			{
				return ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
			}
		}

		/// <returns>
		/// Returns the result object that is assigned to the right axis.
		/// </returns>
		public DynamicResultGraph RightAxisResult
		{
			get
			{
				return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);
			}
		}

		/// <returns>
		/// Returns true if a result object is assigned to the right axis of the graph.
		/// </returns>
		public bool IsRightAxisResult
		{
			get
			{
				return ((IBaseXYGraph)Instance).IsRightAxisResult;
			}
		}

		/// <returns>
		/// Returns the type of the vertical axis for this graph.
		/// </returns>
		public VerticalAxis VerticalAxisType
		{
			get
			{
				return ((IBaseXYGraph)Instance).VerticalAxisType;
			}
		}

		/// <summary>
		/// Gets the graph points for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="xUnit">The horizontal unit of measure.</param>
		/// <param name="yUnit">The vertical unit of measure.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
		}

		/// <summary>
		/// Gets the graph points for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="xUnit">The horizontal unit of measure.</param>
		/// <param name="yUnit">The vertical unit of measure.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
		}

		/// <summary>
		/// Gets the graph points for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, axis);
		}

		/// <summary>
		/// Gets the graph points for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public GraphPoint[] GetValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, axis);
		}

		/// <summary>
		/// Gets the text for the specified channel.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="xUnit">The horizontal unit of measure.</param>
		/// <param name="yUnit">The vertical unit of measure.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
		}

		/// <summary>
		/// Gets the text for the specified channel.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="xUnit">The horizontal unit of measure.</param>
		/// <param name="yUnit">The vertical unit of measure.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
		}

		/// <summary>
		/// Gets the text for the specified channel.
		/// </summary>
		/// <param name="ch">Identifies the index into the graphing source.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, axis);
		}

		/// <summary>
		/// Gets the text for the specified channel.
		/// </summary>
		/// <param name="ch">Identifies the index into the graphing source.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, axis);
		}

		/// <summary>
		/// Gets the graph horizontal values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetXValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
		}

		/// <summary>
		/// Gets the graph horizontal values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
		}

		/// <summary>
		/// Gets the graph horizontal values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
		}

		/// <summary>
		/// Gets the graph horizontal values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
		}

		/// <summary>
		/// Gets the graph horizontal text values for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public string[] GetXText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, axis);
		}

		/// <summary>
		/// Gets the graph horizontal text values for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public string[] GetXText(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
		}

		/// <summary>
		/// Gets the graph horizontal text values for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, axis);
		}

		/// <summary>
		/// Gets the graph horizontal text values for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
		}

		/// <summary>
		/// Gets the graph vertical values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetYValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
		}

		/// <summary>
		/// Gets the graph vertical values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
		}

		/// <summary>
		/// Gets the graph vertical values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
		}

		/// <summary>
		/// Gets the graph vertical values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
		}

		/// <summary>
		/// Gets the graph vertical text values for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public string[] GetYText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, axis);
		}

		/// <summary>
		/// Gets the graph vertical text values for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public string[] GetYText(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
		}

		/// <summary>
		/// Gets the graph vertical text values for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, axis);
		}

		/// <summary>
		/// Gets the graph vertical text values for the specified graphing source.
		/// </summary>
		/// <param name="ch">Identifies the graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">Specifies the axis being queried.</param>
		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
		}

		/// <summary>
		/// Gets the graph horizontal values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetAllXValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
		}

		/// <summary>
		/// Gets the graph horizontal values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
		}

		/// <summary>
		/// Gets the graph horizontal values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
		}

		/// <summary>
		/// Gets the graph horizontal values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
		}

		/// <summary>
		/// Gets the graph vertical values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetAllYValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
		}

		/// <summary>
		/// Gets the graph vertical values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
		}

		/// <summary>
		/// Gets the graph vertical values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
		}

		/// <summary>
		/// Gets the graph vertical values for the specified graphing source.
		/// </summary>
		/// <param name="ch">The graphing source.</param>
		/// <param name="unit">Unit of measure into which the values are converted.</param>
		/// <param name="axis">The vertical axis.</param>
		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
		}

		/// <summary>
		/// Exports the selected data sets to the specified export specification using the specified filename.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file to which the data sets are exported.
		/// </param>
		/// <param name="exportSpecification">
		/// The export specification to use.
		/// </param>
		/// <param name="selectedChannels">
		/// An array of booleans indicating which channels are selected to be exported.
		/// </param>
		/// <param name="dataType">
		/// The type of the source data set to export.
		/// </param>
		/// <param name="dataIndex">
		/// The index of the source data set to export.
		/// </param>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
		}

		/// <summary>
		/// Exports the selected data sets to the specified export specification using the specified filename.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file to which the data sets are exported.
		/// </param>
		/// <param name="exportSpecification">
		/// The export specification to use.
		/// </param>
		/// <param name="selectedChannels">
		/// An array of booleans indicating which channels are selected to be exported.
		/// </param>
		/// <param name="dataType">
		/// The type of the source data set to export.
		/// </param>
		/// <param name="dataIndex">
		/// The index of the source data set to export.
		/// </param>
		/// <param name="axis">
		/// The axis to export.
		/// </param>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
		}

		/// <summary>
		/// Exports the selected data sets to the specified export specification using the specified filename.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file to which the data sets are exported.
		/// </param>
		/// <param name="exportSpecification">
		/// The export specification to use.
		/// </param>
		/// <param name="selectedChannels">
		/// An array of booleans indicating which channels are selected to be exported.
		/// </param>
		/// <param name="dataType">
		/// The type of the source data set to export.
		/// </param>
		/// <param name="dataIndex">
		/// The index of the source data set to export.
		/// </param>
		/// <param name="axis">
		/// The axis to export.
		/// </param>
		/// <param name="append">
		/// true will append to the file, false will overwrite the file.
		/// </param>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
		}

		/// <summary>
		/// Sets the visibility of a value set in the graph.
		/// </summary>
		/// <param name="ch">The graph source to set visible or hide.</param>
		/// <param name="visible">True to show, false to hide.</param>
		public void SetChannelVisible(InputChannelIndex ch, bool visible)
		{
			((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
		}

		/// <summary>
		/// Sets the visibility of a value set in the graph.
		/// </summary>
		/// <param name="ch">The graph source to set visible or hide.</param>
		/// <param name="visible">True to show, false to hide.</param>
		public void SetChannelVisible(int ch, bool visible)
		{
			((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
		}

		/// <summary>
		/// Gets the visibility of a value set in the graph.
		/// </summary>
		/// <param name="ch">The graph source name to return the visibility.</param>
		/// <returns>True if the channel is visible, false if it's hidden.</returns>
		public bool GetChannelVisible(InputChannelIndex ch)
		{
			return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
		}

		/// <summary>
		/// Gets the visibility of a value set in the graph.
		/// </summary>
		/// <param name="ch">The graph source index to return the visibility.</param>
		/// <returns>True if the channel is visible, false if it's hidden.</returns>
		public bool GetChannelVisible(int ch)
		{
			return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
		}

		/// <summary>
		/// This method assigns an overlay result to the right axis of an XYGraph.
		/// </summary>
		/// <param name="resultType">The type of result to assign to the right axis.</param>
		/// <seealso cref="TelviRixInputSelection"/>
		public void DefineRightAxisResult(MeasurementResultType resultType)
		{
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType);
		}

		/// <summary>
		/// This method assigns an overlay result to the right axis of an XYGraph.
		/// </summary>
		/// <param name="resultType">The type of result to assign to the right axis.</param>
		/// <param name="input">The input where the result was measured.</param>
		/// <seealso cref="TelviRixInputSelection"/>
		public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
		{
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType, input);
		}

		/// <summary>
		/// This method clears a derived result from the right axis of an XYGraph.
		/// </summary>
		/// <seealso cref="TelviRixInputSelection"/>
		public void ClearRightAxisResult()
		{
			((IBaseXYGraph)Instance).ClearRightAxisResult();
		}

		/// <summary>
		/// This method assigns a derived result to the right axis of an XYGraph.
		/// </summary>
		/// <param name="sourceResultType">The type of result to derive from.</param>
		/// <param name="derivedResultType">The type of derived result to assign to the right axis.</param>
		/// <seealso cref="TelviRixInputSelection"/>
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
		{
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
		}

		/// <summary>
		/// This method assigns a derived result to the right axis of an XYGraph.
		/// </summary>
		/// <param name="sourceResultType">The type of result to derive from.</param>
		/// <param name="sourceResultInput">The input where the source result was measured</param>
		/// <param name="derivedResultType">The type of derived result to assign to the right axis.</param>
		/// <seealso cref="TelviRixInputSelection"/>
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
		{
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
		}

		/// <summary>
		/// This property provides access to all graph settings for the Horizontal Axis.
		/// </summary>
		public GraphAxis XAxis
		{
			get
			{
				return new GraphAxis(((IXYGraphSettings)Instance).XAxis);
			}
		}

		/// <summary>
		/// This property provides access to the shared Y axis settings in the XY Graph.
		/// </summary>
		public GraphAxis YAxis
		{
			get
			{
				return new GraphAxis(((IXYGraphSettings)Instance).YAxis);
			}
		}

		/// <summary>
		/// This property controls the visibility of the legend that identifies the traces.
		/// </summary>
		public bool LegendVisible
		{
			get
			{
				return ((IXYGraphSettings)Instance).LegendVisible;
			}
			set
			{
				((IXYGraphSettings)Instance).LegendVisible = value;
			}
		}

		/// <summary>
		/// This property controls the visibility of any markers that are defined as a part of the Graph Styles.
		/// </summary>
		public bool ShowMarkers
		{
			get
			{
				return ((IXYGraphSettings)Instance).ShowMarkers;
			}
			set
			{
				((IXYGraphSettings)Instance).ShowMarkers = value;
			}
		}

		/// <summary>
		/// This property controls the visibility of the horizontal axis labels in the XY Graph.
		/// </summary>
		public bool ShowXLabels
		{
			get
			{
				return ((IXYGraphSettings)Instance).ShowXLabels;
			}
			set
			{
				((IXYGraphSettings)Instance).ShowXLabels = value;
			}
		}

		/// <summary>
		/// This property controls the visibility of the vertical axis labels in the XY Graph.
		/// </summary>
		public bool ShowYLabels
		{
			get
			{
				return ((IXYGraphSettings)Instance).ShowYLabels;
			}
			set
			{
				((IXYGraphSettings)Instance).ShowYLabels = value;
			}
		}

		/// <summary>
		/// This property controls the visibility of the pass/fail indicators in the XY Graph.
		/// </summary>
		public ShowIndicatorsType ShowIndicators
		{
			get
			{
				return ((IXYGraphSettings)Instance).ShowIndicators;
			}
			set
			{
				((IXYGraphSettings)Instance).ShowIndicators = value;
			}
		}

		/// <summary>
		/// This property gets the Acquisition Count for this graph.
		/// </summary>
		public int AcquisitionCount
		{
			get
			{
				return ((IXYGraphSettings)Instance).AcquisitionCount;
			}
		}

		/// <summary>
		/// This property returns an enumeration or sets the number of XY graph data points to be used by this graph.
		/// </summary>
		public NumberOfGraphPoints NumberOfDataPoints
		{
			get
			{
				return ((IXYGraphSettings)Instance).NumberOfDataPoints;
			}
			set
			{
				((IXYGraphSettings)Instance).NumberOfDataPoints = value;
			}
		}

		/// <summary>
		/// This property returns the number of XY graph data points to be used by this graph.
		/// </summary>
		public int NumberOfDataPointsCount
		{
			get
			{
				return ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
			}
			set
			{
				((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
			}
		}

		/// <summary>
		/// This method gets the number of channels in this graph.
		/// </summary>
		public int ChannelCount
		{
			get
			{
				return ((IXYGraphSettings)Instance).ChannelCount;
			}
		}

		/// <summary>
		/// This method gets the channel names in this graph.
		/// </summary>
		public string[] ChannelNames
		{
			get
			{
				return ((IXYGraphSettings)Instance).ChannelNames;
			}
		}

		/// <summary>
		/// This method adjusts horizontal axis and both vertical axis limits to fit the current data.
		/// </summary>
		public void FitDataToView()
		{
			((IXYGraphSettings)Instance).FitDataToView();
		}

		/// <summary>
		/// This method gets the trace styles for the specified axis.
		/// </summary>
		/// <param name="dataType"> The type of the requested data.</param>
		/// <param name="dataIndex"> The index of the requested data.</param>
		/// <param name="axis">
		/// The vertical axis.
		/// </param>
		/// <returns>
		/// An array of XYTraceStyle objects.
		/// </returns>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis));
		}

		/// <summary>
		/// This method clears the graph data at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of data to clear.</param>
		public void ClearData(int index)
		{
			((IXYGraphSettings)Instance).ClearData(index);
		}

		/// <summary>
		/// This method clears the data at the specified index.
		/// </summary>
		/// <param name="dataType"> The type of the requested data.</param>
		/// <param name="index"> The index of the requested data.</param>
		public void ClearData(SourceDataType dataType, int index)
		{
			((IXYGraphSettings)Instance).ClearData(dataType, index);
		}

		/// <summary>
		/// Gets the data type at the specified index. 
		/// The index represents the positional index in the XY Graph Settings dialog.
		/// </summary>
		/// <param name="index"> The index of the requested data.</param>
		/// <returns>
		/// A SourceDataType enumeration indicating the type of the requested data.
		/// </returns>
		public SourceDataType GetDataType(int index)
		{
			return ((IXYGraphSettings)Instance).GetDataType(index);
		}

		/// <summary>
		/// Gets the absolute index for the requested data.
		/// The index represents the positional index in the XY Graph Settings dialog.
		/// </summary>
		/// <param name="index"> The index of the requested data.</param>
		/// <returns>
		/// An integer index indicating the absolute index of the requested data.
		/// </returns>
		public int GetDataIndex(int index)
		{
			return ((IXYGraphSettings)Instance).GetDataIndex(index);
		}

		/// <summary>
		/// Returns true if the graph is currently visible to the user.
		/// </summary>
		public bool IsVisible
		{
			get
			{
				return ((IGraph)Instance).IsVisible;
			}
		}

		/// <summary>
		/// Returns a GraphTitle object to allow access to the graph title
		/// properties.
		/// </summary>
		public GraphTitle Title
		{
			get
			{
				return new GraphTitle(((IGraph)Instance).Title);
			}
		}

		/// <summary>
		/// Returns the DynamicResultGraph object that corresponds to this graph.
		/// </summary>
		public DynamicResultGraph Result
		{
			get
			{
				return new DynamicResultGraph(((IGraph)Instance).Result);
			}
		}

		/// <returns>
		/// Returns the input of the measurement associated with this graph.
		/// </returns>
		/// <seealso cref="DalleVex.API.TelviRixInputSelection"/>
		public TelviRixInputSelection Input
		{
			get
			{
				return ((IGraph)Instance).Input;
			}
		}

		/// <summary>
		/// Returns a MeasurementResultType array of the result types that can be
		/// derived by this graph.
		/// </summary>
		public MeasurementResultType[] DerivedResultTypes
		{
			get
			{
				return ((IGraph)Instance).DerivedResultTypes;
			}
		}

		/// <summary>
		/// Returns a string array of the result names that can be derived by
		/// this graph.
		/// </summary>
		public string[] DerivedResultTypeNames
		{
			get
			{
				return ((IGraph)Instance).DerivedResultTypeNames;
			}
		}

		/// <summary>
		/// Returns the timestamp for the last update to this graph.
		/// </summary>
		public DateTime TimeStamp
		{
			get
			{
				return ((IGraph)Instance).TimeStamp;
			}
		}

		/// <summary>
		/// Returns the last status message text for this graph.
		/// </summary>
		public string Message
		{
			get
			{
				return ((IGraph)Instance).Message;
			}
		}

		/// <summary>
		/// Displays the graph on the screen.
		/// </summary>
		public void Show()
		{
			((IGraph)Instance).Show();
		}

		/// <summary>
		/// Saves the contents of the graph to the specified file using the
		/// specified image type (format).
		/// </summary>
		/// <param name="filename">The name and path of the file to be saved.</param>
		/// <param name="type">The image construction type.</param>
		public void Save(string filename, GraphImageType type)
		{
			((IGraph)Instance).Save(filename, type);
		}

		/// <summary>
		/// Saves the contents of the graph to the specified file.
		/// </summary>
		/// <param name="filename">The name and path of the file to be saved.</param>
		/// <param name="type">The image construction type.</param>
		/// <param name="width">The width of the image</param>
		/// <param name="height">The height of the image</param>
		public void Save(string filename, GraphImageType type, int width, int height)
		{
			((IGraph)Instance).Save(filename, type, width, height);
		}

		/// <summary>
		/// Saves the contents of the Graph to the specified file as a report.
		/// </summary>
		/// <param name="fileName">The name of the file to be saved.</param>
		/// <param name="format">
		/// The format of the file being saved. 
		/// </param>
		public void SaveReport(string fileName, ReportExportFormat format)
		{
			((IGraph)Instance).SaveReport(fileName, format);
		}

		/// <summary>
		/// Copies the contents of the graph to the clipboard.
		/// </summary>
		public void CopyToClipboard()
		{
			((IGraph)Instance).CopyToClipboard();
		}

		/// <summary>
		/// Adds a derived result specified by MeasurementResultType for this graph.
		/// </summary>
		/// <param name="derivedResultType">A MeasurementResultType specifying the type of the derived result.</param>
		/// <returns>A new Graph object corresponding to the derived result</returns>
		/// <remarks>
		/// This method is only available when FenmeVio is running in debug mode.
		/// </remarks>
		public Graph AddDerivedResult(MeasurementResultType derivedResultType)
		{
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
		}

		/// <summary>
		/// Add a derived result specified by name for this graph.
		/// </summary>
		/// <param name="derivedResultTypeName">A string specifying the name of the derived result.</param>
		/// <returns>A new Graph object corresponding to the derived result</returns>
		/// <remarks>
		/// This method is only available when FenmeVio is running in debug mode.
		/// </remarks>
		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
		}

		/// <summary>
		/// Returns the zoom and pan settings of the graph to the original view.
		/// </summary>
		public void SetZoomPanToOriginal()
		{
			((IGraph)Instance).SetZoomPanToOriginal();
		}

		/// <summary>
		/// Returns the name of this result graph.
		/// </summary>
		public string Name
		{
			get
			{
				return ((ISequenceResultGraph)Instance).Name;
			}
			set
			{
				((ISequenceResultGraph)Instance).Name = value;
			}
		}

		/// <summary>
		/// Returns true if this result graph is valid.
		/// This is a list property returning true.
		/// </summary>
		public bool IsValid
		{
			get
			{
				return ((ISequenceResultGraph)Instance).IsValid;
			}
		}

		/// <summary>
		/// Returns the graph view type of this result graph.
		/// </summary>
		public MeasurementResultType ViewType
		{
			get
			{
				return ((ISequenceResultGraph)Instance).ViewType;
			}
		}

		/// <summary>
		/// Gets or sets the checked state of this result graph.
		/// </summary>
		public bool Checked
		{
			get
			{
				return ((ISequenceResultGraph)Instance).Checked;
			}
			set
			{
				((ISequenceResultGraph)Instance).Checked = value;
			}
		}

		/// <summary>
		/// Returns true if this result graph is a source result graph.
		/// </summary>
		public bool IsSource
		{
			get
			{
				return ((ISequenceResultGraph)Instance).IsSource;
			}
		}

		/// <summary>
		/// Returns true if this result graph is a derived result graph.
		/// </summary>
		public bool IsDerived
		{
			get
			{
				return ((ISequenceResultGraph)Instance).IsDerived;
			}
		}

		/// <summary>
		/// Returns true if this control has been docked within FenmeVio
		/// </summary>
		public bool IsDocked
		{
			get
			{
				return ((IDockableWindowBase)Instance).IsDocked;
			}
		}

		/// <summary>
		/// Docks this control within FenmeVio.  
		/// </summary>
		public void Dock()
		{
			((IDockableWindowBase)Instance).Dock();
		}

		/// <summary>
		/// Undocks this control and sets it into a floating state.
		/// </summary>
		public void Undock()
		{
			((IDockableWindowBase)Instance).Undock();
		}

		/// <summary>
		/// Returns an array of export data specification names.
		/// </summary>
		public string[] ExportDataSpecifications
		{
			get
			{
				return ((IXYGraphExport)Instance).ExportDataSpecifications;
			}
		}

		/// <summary>
		/// Gets or sets the current export specification name.
		/// </summary>
		public string ExportSpecification
		{
			get
			{
				return ((IXYGraphExport)Instance).ExportSpecification;
			}
			set
			{
				((IXYGraphExport)Instance).ExportSpecification = value;
			}
		}

		/// <summary>
		/// Returns a new export specification object corresponding to the current export
		/// specification.
		/// </summary>
		public XyDataExportSpecification CreateExportSpecification()
		{
			return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
		}

		/// <summary>
		/// Exports all selected data sets to the specified filename using the specified x-axis and y-axis units.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file to which the data sets are exported.
		/// </param>
		/// <param name="xUnit">
		/// The unit in which the x-axis is displayed in the exported file.
		/// </param>
		/// <param name="yUnit">
		/// The unit in which the y-axis is displayed in the exported file.
		/// </param>
		public void ExportData(string fileName, string xUnit, string yUnit)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
		}

		/// <summary>
		/// Exports the specified data set to the specified filename using the specified x-axis and y-axis units.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file to which the data sets are exported.
		/// </param>
		/// <param name="xUnit">
		/// The unit in which the x-axis is displayed in the exported file.
		/// </param>
		/// <param name="yUnit">
		/// The unit in which the y-axis is displayed in the exported file.
		/// </param>
		/// <param name="dataType">
		/// The type of the data set to export.
		/// </param>
		/// <param name="dataIndex">
		/// The index of the data set to export.  
		/// This is the value returned by GetDataIndex(int index).
		/// </param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
		}

		/// <summary>
		/// Exports the specified data sets to the given filename using the specified x-axis and y-axis units.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file to which the data sets are exported.
		/// </param>
		/// <param name="xUnit">
		/// The unit in which the x-axis is displayed in the exported file.
		/// </param>
		/// <param name="yUnit">
		/// The unit in which the y-axis is displayed in the exported file.
		/// </param>
		/// <param name="dataType">
		/// The type of the data set to export.
		/// </param>
		/// <param name="dataIndex">
		/// The index of the data set to export.
		/// This is the value returned by GetDataIndex(int index).
		/// </param>
		/// <param name="axis">
		/// The vertical axis to export.
		/// </param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
		}

		/// <summary>
		/// Exports the specified data sets to the given filename using the specified x-axis and y-axis units.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file to which the data sets are exported.
		/// </param>
		/// <param name="xUnit">
		/// The unit in which the x-axis is displayed in the exported file.
		/// </param>
		/// <param name="yUnit">
		/// The unit in which the y-axis is displayed in the exported file.
		/// </param>
		/// <param name="dataType">
		/// The type of the data set to export.
		/// </param>
		/// <param name="dataIndex">
		/// The index of the data set to export.  
		/// This is the value returned by GetDataIndex(int index).
		/// </param>
		/// <param name="axis">
		/// The vertical axis to export.
		/// </param>
		/// <param name="append">
		/// true will append to the file, false will overwrite the file.
		/// </param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
		}

		/// <summary>
		/// Loads the specified export specification.
		/// </summary>
		/// <param name="fileName">The name of the export specification to load.</param>
		/// <param name="replaceIfExists">
		/// Set to true to replace the specification if it already exists or false to
		/// skip loading if the name already exists.
		/// </param>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
		{
			return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
		}

		/// <summary>
		/// Exports all data sets to the specified export specification using the specified filename.
		/// </summary>
		/// <param name="fileName">
		/// The name of the file to which the data sets are exported.
		/// </param>
		/// <param name="exportSpecification">
		/// The export specification to use.
		/// </param>
		public void ExportData(string fileName, string exportSpecification)
		{
			((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
		}

		/// <summary>
		/// Creates a XYImportData object to be used with the ImportData method
		/// </summary>
		/// <param name="xUnit"> Specifies the horizontal unit of measure. </param>
		/// <param name="yUnit"> Specifies the vertical unit of measure. </param>
		/// <returns>
		/// Returns a new XYImportData object.
		/// </returns>
		public XYImportData CreateImportDataObject(string xUnit, string yUnit)
		{
			return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
		}

		/// <summary>
		/// Imports the X-Y data from the XYImportData object into the graph
		/// </summary>
		/// <param name="importData"> An XYImportData object where is stores the data to be imported into the graph.  This object must be created with the CreateImportDataObject method.</param>
		public void ImportData(XYImportData importData)
		{
			((IXYGraphDataImport)Instance).ImportData(importData.Instance);
		}

		/// <summary>
		/// Imports the X-Y data from the fileName and assigns it to the axis
		/// </summary>
		/// <param name="fileName">The location of the file to import on the computer.</param>
		/// <param name="axis">The axis to import data to.</param>
		public void ImportData(string fileName, VerticalAxis axis)
		{
			((IXYGraphDataImport)Instance).ImportData(fileName, axis);
		}
	}
}
