namespace DalleVex.API
{
	using System;
	using System.Drawing;

	///<summary> A waveform graph</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed  class AcquiredWaveformGraph
	{
		internal readonly IAcquiredWaveformGraph Instance;
		///<summary>Constructor</summary>
		internal AcquiredWaveformGraph(IAcquiredWaveformGraph instance)
		{
			Instance = instance;
		}

		///<summary>Determines whether points between gathered data points will be interpolated by linear approximation.</summary>
		///<remarks>Default is off.</remarks>
		public bool InterpolationOn
		{
			set
			{
				((ITimeDomainXYGraph)Instance).InterpolationOn = value;
			}
			get
			{
				return ((ITimeDomainXYGraph)Instance).InterpolationOn;
			}
		}

		///<summary>Returns graph values.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph values</returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		}
		///<summary>Returns graph values, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph values</returns>
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		}

		///<summary>Returns graph values with default units.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph values</returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
		}
		///<summary>Returns graph values with default units, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph values</returns>
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, axis);
		}

		///<summary>Get graph string values.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Graph string values</returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		}
		///<summary>Get graph string values, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Graph string values</returns>
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		}

		///<summary>Get graph string values with default units.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Graph string values</returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
		}
		///<summary>Get graph string values with default units, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Graph string values</returns>
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, axis);
		}

		///<summary>Returns graph X values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
		}
		///<summary>Returns graph X values in specified unit, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, axis);
		}

		///<summary>Returns graph X values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
		}
		///<summary>Returns graph X values in specified unit, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
		}

		///<summary>Gets X values as formatted text.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>X values as formatted text</returns>
		public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
		}
		///<summary>Gets X values as formatted text, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>X values as formatted text</returns>
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, axis);
		}

		///<summary>Gets X values as formatted text.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>X values as formatted text</returns>
		public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
		}
		///<summary>Gets X values as formatted text, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>X values as formatted text</returns>
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
		}

		///<summary>Returns graph Y values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
		}
		///<summary>Returns graph Y values in specified unit, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, axis);
		}

		///<summary>Returns graph Y values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
		}
		///<summary>Returns graph Y values in specified unit, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
		}

		///<summary>Gets Y values as formatted text.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Y values as formatted text</returns>
		public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
		}
		///<summary>Gets Y values as formatted text, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Y values as formatted text</returns>
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, axis);
		}

		///<summary>Gets Y values as formatted text.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Y values as formatted text</returns>
		public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
		}
		///<summary>Gets Y values as formatted text, indexed by channel, acqisition number, and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="acquisitionNumber">Acquisition number (zero-based), or 0 when there is only one acquisition.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Y values as formatted text</returns>
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
		}

		///<summary>Gets trace data as X and Y values.</summary>
		///<param name="dataType">Indicates the type of data that is the source for the graph</param>
		///<param name="dataIndex">Zero-based index of the data to get</param>
		///<returns>Trace data as X and Y values</returns>
		public XYValues GetData(SourceDataType dataType, int dataIndex)
		{
			return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex));
		}

		///<summary>Gets trace data as X and Y values (re-acquire any sweep acquisitions).</summary>
		///<param name="dataType">Indicates the type of data that is the source for the graph</param>
		///<param name="dataIndex">Zero-based index of the data to get</param>
		///<param name="numberOfGraphPoints">Specifies how many points should be included in the returned data</param>
		///<param name="pointCount">Specifies how many points should be included in the returned data, if 'numberOfGraphPoints' is equal to FixedCount</param>
		///<returns>Trace data as X and Y values</returns>
		public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
		{
			return new XYValues(((IXYGraph)Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
		}

		///<summary>Indicates whether there is (at least one) defined associated data on the axis.</summary>
		///<param name="dataType">Indicates the type of data (main trace, reference, or stored) that is to be evaluated</param>
		///<param name="dataIndex">Zero-based index of the data trace to be evaluated</param>
		///<param name="axis">Vertical axis to be used when checking the data</param>
		///<returns>True if there is (at least one) defined data on the axis, otherwise false.</returns>
		public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return ((IXYGraph)Instance).HasDataOnAxis(dataType, dataIndex, axis);
		}

		///<summary>Indicates whether the limits are automatically set to the first limit channel in the graph.</summary>
		public bool TrackFirstLimitChannel
		{
			set
			{
				((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
			}
			get
			{
				return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
			}
		}
		///<summary>Contains the lower limit definition for the waveform graph (by default the left axis).</summary> 
		public GraphLimit LowerLimit
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);
			}
		}
		///<summary>Contains the upper limit definition for the waveform graph (by default the left axis).</summary> 
		public GraphLimit UpperLimit
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);
			}
		}
		///<summary>Contains the lower limit definition for the waveform graph right axis.</summary> 
		public GraphLimit LowerLimitRight
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);
			}
		}
		///<summary>Contains the upper limit definition for the waveform graph right axis.</summary> 
		public GraphLimit UpperLimitRight
		{
			get
			{
				return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);
			}
		}
		///<summary>Specifies the failure condition related to limits.</summary>
		public FailureConditionType FailureCondition
		{
			set
			{
				((IXYGraphWithLimits)Instance).FailureCondition = value;
			}
			get
			{
				return ((IXYGraphWithLimits)Instance).FailureCondition;
			}
		}

		///<summary> Removes any defined limit data from the waveform graph. </summary>
		public void ClearLimits()
		{
			((IXYGraphWithLimits)Instance).ClearLimits();
		}

		///<summary>Gets/Sets whether the cursors are visible</summary>
		public bool ShowCursors
		{
			set
			{
				((IBaseXYGraph)Instance).ShowCursors = value;
			}
			get
			{
				return ((IBaseXYGraph)Instance).ShowCursors;
			}
		}

		///<summary>XY Graph Delta cursor</summary>
		public DeltaCursor DeltaCursor
		{
			get
			{
				return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);
			}
		}
		///<summary>XY Graph of primary cursor</summary>
		public XYCursor PrimaryCursor
		{
			get
			{
				return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);
			}
		}
		///<summary>XY Graph of secondary cursor</summary>
		public XYCursor SecondaryCursor
		{
			get
			{
				return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);
			}
		}

		///<summary>XY Graph of left Y-axis</summary>
		public GraphAxis LeftAxis
		{
			get
			{
				return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);
			}
		}
		///<summary>XY Graph of right Y-axis</summary>
		public GraphAxis RightAxis
		{
			get
			{
				return new GraphAxis(((IBaseXYGraph)Instance).RightAxis);
			}
		}
		///<summary>Indicates whether the result graph has a right axis result defined</summary>
		public bool IsRightAxisResultDefined
		{
			get
			{
				return ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
			}
		}
		///<summary>Result graph on the right axis</summary>
		public DynamicResultGraph RightAxisResult
		{
			get
			{
				return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);
			}
		}
		///<summary>Indicates whether the graph has an associated right axis result (DynamicResult). TelviRix generated graph's are not result based graphs.</summary> 
		public bool IsRightAxisResult
		{
			get
			{
				return ((IBaseXYGraph)Instance).IsRightAxisResult;
			}
		}

		///<summary>Determines which vertical axes are currently shown</summary>
		public VerticalAxis VerticalAxisType
		{
			get
			{
				return ((IBaseXYGraph)Instance).VerticalAxisType;
			}
		}

		///<summary>Returns graph values.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph values</returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
		}
		///<summary>Returns graph values, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph values</returns>
		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, axis);
		}

		///<summary>Returns graph values with default units.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph values</returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, axis);
		}
		///<summary>Returns graph values with default units, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph values</returns>
		public GraphPoint[] GetValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetValues(ch, axis);
		}

		///<summary>Get graph string values.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Graph string values</returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
		}
		///<summary>Get graph string values, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="xUnit">X axis unit to be used for graph values.</param>
		///<param name="yUnit">Y axis unit to be used for graph values.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Graph string values</returns>
		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, axis);
		}

		///<summary>Get graph string values with default units.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Graph string values</returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, axis);
		}
		///<summary>Get graph string values with default units, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Graph string values</returns>
		public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetText(ch, axis);
		}

		///<summary>Returns graph X values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetXValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
		}
		///<summary>Returns graph X values in specified unit, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
		}
		///<summary>Returns graph X values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, axis);
		}
		///<summary>Returns graph X values in specified unit, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXValues(ch, unit, axis);
		}

		///<summary>Gets X values as formatted text.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>X values as formatted text</returns>
		public string[] GetXText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, axis);
		}
		///<summary>Gets X values as formatted text, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>X values as formatted text</returns>
		public string[] GetXText(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
		}
		///<summary>Gets X values as formatted text.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>X values as formatted text</returns>
		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, axis);
		}
		///<summary>Gets X values as formatted text, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>X values as formatted text</returns>
		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetXText(ch, unit, axis);
		}

		///<summary>Returns graph Y values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetYValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
		}
		///<summary>Returns graph Y values in specified unit, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
		}
		///<summary>Returns graph Y values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, axis);
		}
		///<summary>Returns graph Y values in specified unit, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYValues(ch, unit, axis);
		}

		///<summary>Gets Y values as formatted text.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Y values as formatted text</returns>
		public string[] GetYText(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, axis);
		}
		///<summary>Gets Y values as formatted text, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Y values as formatted text</returns>
		public string[] GetYText(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
		}
		///<summary>Gets Y values as formatted text.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Y values as formatted text</returns>
		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, axis);
		}
		///<summary>Gets Y values as formatted text, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param> 
		///<returns>Y values as formatted text</returns>
		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetYText(ch, unit, axis);
		}

		///<summary>Returns all graph X values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetAllXValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
		}
		///<summary>Returns all graph X values in specified unit,, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
		}
		///<summary>Returns all graph X values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, axis);
		}
		///<summary>Returns all graph X values in specified unit, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph X values</returns>
		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, axis);
		}

		///<summary>Returns all graph Y values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetAllYValues(int ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
		}
		///<summary>Returns all graph Y values in specified unit, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
		}
		///<summary>Returns all graph Y values in specified unit.</summary>
		///<param name="ch">Acquisition channel</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, axis);
		}
		///<summary>Returns all graph Y values in specified unit, indexed by channel and axis.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Graph Y values</returns>
		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
		{
			return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, axis);
		}

		///<summary>Exports graph data to a file using an export specification defined in TelviRix</summary>
		///<param name="fileName">Name of the file to store the exported data</param>
		///<param name="exportSpecification">Name of a predefined export sepcification in Settings</param>
		///<param name="selectedChannels">Specifies which channels to include in export</param>
		///<param name="dataType">Indicates the type of data that is the source for the graph</param>
		///<param name="dataIndex">Zero-based index of the data to export</param>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
		}

		///<summary>Exports graph data to a file using an export specification defined in TelviRix</summary>
		///<param name="fileName">Name of the file to store the exported data</param>
		///<param name="exportSpecification">Name of a predefined export sepcification in Settings</param>
		///<param name="selectedChannels">Specifies which channels to include in export</param>
		///<param name="dataType">Indicates the type of data that is the source for the graph</param>
		///<param name="dataIndex">Zero-based index of the data to export</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
		}

		///<summary>Exports graph data to a file using an export specification defined in TelviRix</summary>
		///<param name="fileName">Name of the file to store the exported data</param>
		///<param name="exportSpecification">Name of a predefined export sepcification in Settings</param>
		///<param name="selectedChannels">Specifies which channels to include in export</param>
		///<param name="dataType">Indicates the type of data that is the source for the graph</param>
		///<param name="dataIndex">Zero-based index of the data to export</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<param name="append">if true, the data is appended at the end of the file</param>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
		}

		///<summary>Show/hide limits and other items associated with a channel</summary>
		///<param name="ch">Channel selection - which channel</param>
		///<param name="visible">Indicates whether channel items should be visible.</param>
		public void SetChannelVisible(InputChannelIndex ch, bool visible)
		{
			((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
		}
		///<summary>Show/hide limits and other items associated with a channel, indexed by channel.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<param name="visible">Indicates whether channel items should be visible.</param>
		public void SetChannelVisible(int ch, bool visible)
		{
			((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
		}
		///<summary>Gets current visibility for a channel</summary>
		///<param name="ch">Channel selection - which channel</param>
		///<returns>Current visibility value for the channel</returns>
		public bool GetChannelVisible(InputChannelIndex ch)
		{
			return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
		}
		///<summary>Gets current visibility for a channel, indexed by channel.</summary>
		///<param name="ch">Zero-based channel index.</param>
		///<returns>Current visibility value for the channel</returns>
		public bool GetChannelVisible(int ch)
		{
			return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
		}
		///<summary>Defines the result shown in the right axis of the tranfer xy graph with all inputs.</summary>
		///<param name="resultType">Result to be shown.</param>
		public void DefineRightAxisResult(MeasurementResultType resultType)
		{
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType);
		}
		///<summary>Defines the result shown in the right axis of the tranfer xy graph.</summary>
		///<param name="resultType">Result to be shown.</param>
		///<param name="input">Input channels for the result.</param>
		public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input)
		{
			((IBaseXYGraph)Instance).DefineRightAxisResult(resultType, input);
		}
		///<summary>Removes any results from the window.</summary>
		public void ClearRightAxisResult()
		{
			((IBaseXYGraph)Instance).ClearRightAxisResult();
		}
		///<summary>Defines result that is derived from other result(s)</summary>
		///<param name="sourceResultType">Type of the source result</param>
		///<param name="derivedResultType">Type of the resulting result</param>
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType)
		{
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
		}
		///<summary>Defines result that is derived from other result(s)</summary>
		///<param name="sourceResultType">Type of the source result</param>
		///<param name="sourceResultInput">Input(s) of the source result</param>
		///<param name="derivedResultType">Type of the resulting result</param>
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType)
		{
			((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
		}

		///<summary>XY Graph settings for Waveform graph.</summary> 
		public GraphAxis XAxis
		{
			get
			{
				return new GraphAxis(((IXYGraphSettings)Instance).XAxis);
			}
		}
		///<summary>XY Graph settings for left Y-axis</summary> 
		public GraphAxis YAxis
		{
			get
			{
				return new GraphAxis(((IXYGraphSettings)Instance).YAxis);
			}
		}
		///<summary>Gets/Sets whether the graph legend is visible</summary>
		public bool LegendVisible
		{
			set
			{
				((IXYGraphSettings)Instance).LegendVisible = value;
			}
			get
			{
				return ((IXYGraphSettings)Instance).LegendVisible;
			}
		}
		///<summary>Gets/Sets whether data markers are visible</summary>
		public bool ShowMarkers
		{
			set
			{
				((IXYGraphSettings)Instance).ShowMarkers = value;
			}
			get
			{
				return ((IXYGraphSettings)Instance).ShowMarkers;
			}
		}
		///<summary>Gets/Sets whether X labels are visible</summary>
		public bool ShowXLabels
		{
			set
			{
				((IXYGraphSettings)Instance).ShowXLabels = value;
			}
			get
			{
				return ((IXYGraphSettings)Instance).ShowXLabels;
			}
		}
		///<summary>Gets/Sets whether Y labels are visible</summary>
		public bool ShowYLabels
		{
			set
			{
				((IXYGraphSettings)Instance).ShowYLabels = value;
			}
			get
			{
				return ((IXYGraphSettings)Instance).ShowYLabels;
			}
		}
		///<summary>Gets/Sets whether maximum and minimum indicators are visible</summary>
		public ShowIndicatorsType ShowIndicators
		{
			set
			{
				((IXYGraphSettings)Instance).ShowIndicators = value;
			}
			get
			{
				return ((IXYGraphSettings)Instance).ShowIndicators;
			}
		}
		///<summary>Gets the acquisition count in this graph.</summary>
		public int AcquisitionCount
		{
			get
			{
				return ((IXYGraphSettings)Instance).AcquisitionCount;
			}
		}
		///<summary>Gets/Sets number of data points in the graph. A graph created using the API cannot be set to Auto.</summary>
		public NumberOfGraphPoints NumberOfDataPoints
		{
			set
			{
				((IXYGraphSettings)Instance).NumberOfDataPoints = value;
			}
			get
			{
				return ((IXYGraphSettings)Instance).NumberOfDataPoints;
			}
		}
		///<summary>Gets/Sets number of data points in the graph. A graph created using the API cannot be set to Auto.</summary>
		public int NumberOfDataPointsCount
		{
			set
			{
				((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
			}
			get
			{
				return ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
			}
		}
		///<summary>Gets number of channels in the graph.</summary>
		public int ChannelCount
		{
			get
			{
				return ((IXYGraphSettings)Instance).ChannelCount;
			}
		}
		///<summary>Returns all channels names.</summary>
		public string[] ChannelNames
		{
			get
			{
				return ((IXYGraphSettings)Instance).ChannelNames;
			}
		}

		///<summary> Changes the view of the waveform graph so that the entire data is visible for all the channels.</summary>
		public void FitDataToView()
		{
			((IXYGraphSettings)Instance).FitDataToView();
		}

		///<summary> Gets all trace styles in (0-2) arrays: left axis, right axis and Bode Phase (if visible)</summary>
		///<param name="dataType">Indicates the type of data that is the source for the graph</param>
		///<param name="dataIndex">Zero-based index of the data to get</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<returns>Trace styles</returns>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles(dataType, dataIndex, axis));
		}

		///<summary>Clears graph main data of a certain type.</summary>
		///<param name="index">Zero-based index of the data to clear</param>
		public void ClearData(int index)
		{
			((IXYGraphSettings)Instance).ClearData(index);
		}
		///<summary>Clears graph data of a certain type.</summary>
		///<param name="dataType">Indicates the type of data that is the source for the graph</param>
		///<param name="index">Zero-based index of the data to clear</param>
		public void ClearData(SourceDataType dataType, int index)
		{
			((IXYGraphSettings)Instance).ClearData(dataType, index);
		}
		///<summary>Returns the graph data type in main trace.</summary>
		///<param name="index">Zero-based index of the data to be checked</param>
		///<returns>Indicates the type of data that is the source for the graph</returns>
		public SourceDataType GetDataType(int index)
		{
			return ((IXYGraphSettings)Instance).GetDataType(index);
		}
		///<summary>Returns the graph data index in main trace.</summary>
		///<param name="index">Zero-based index of the data to be checked</param>
		///<returns>Zero-based index of the data</returns>
		public int GetDataIndex(int index)
		{
			return ((IXYGraphSettings)Instance).GetDataIndex(index);
		}

		///<summary>Indicates whether the graph is visible.</summary>
		public bool IsVisible
		{
			get
			{
				return ((IGraph)Instance).IsVisible;
			}
		}
		///<summary>Graph's title</summary>
		public GraphTitle Title
		{
			get
			{
				return new GraphTitle(((IGraph)Instance).Title);
			}
		}
		///<summary>Contains all results associated with the graph.</summary>
		public DynamicResultGraph Result
		{
			get
			{
				return new DynamicResultGraph(((IGraph)Instance).Result);
			}
		}
		///<summary>Indicates graph input selection.</summary>
		public TelviRixInputSelection Input
		{
			get
			{
				return ((IGraph)Instance).Input;
			}
		}
		///<summary>Returns all derived result types for a graph.</summary>
		public MeasurementResultType[] DerivedResultTypes
		{
			get
			{
				return ((IGraph)Instance).DerivedResultTypes;
			}
		}
		///<summary>Returns names of all derived result types for a graph.</summary>
		public string[] DerivedResultTypeNames
		{
			get
			{
				return ((IGraph)Instance).DerivedResultTypeNames;
			}
		}
		///<summary>Indicates when the graph data was updated.</summary>
		public DateTime TimeStamp
		{
			get
			{
				return ((IGraph)Instance).TimeStamp;
			}
		}
		///<summary>Associated message. This message describes the issue if graph data is not valid</summary>
		public string Message
		{
			get
			{
				return ((IGraph)Instance).Message;
			}
		}

		///<summary>Show the window.</summary>
		public void Show()
		{
			((IGraph)Instance).Show();
		}
		///<summary> Saves a graph as a graphics file (for example,</summary>
		///<param name="filename">The name of the image file to save</param>
		///<param name="type">The image type</param>
		///<remarks>.bmp, .jpg, .png).</remarks>
		public void Save(string filename, GraphImageType type)
		{
			((IGraph)Instance).Save(filename, type);
		}
		///<summary>Saves a graph as a graphics file (for example,</summary>
		///<param name="filename">The name of the image file to save</param>
		///<param name="type">The image type</param>
		///<param name="width">Image width in pixels</param>
		///<param name="height">Image height in pixels</param>
		///<remarks>.bmp, .jpg, .png).</remarks>
		public void Save(string filename, GraphImageType type, int width, int height)
		{
			((IGraph)Instance).Save(filename, type, width, height);
		}

		///<summary>Saves a graph as a graphics file or save all the graphs.</summary>
		///<param name="fileName">The name of the file to save</param>
		///<param name="format">Report export format</param>
		public void SaveReport(string fileName, ReportExportFormat format)
		{
			((IGraph)Instance).SaveReport(fileName, format);
		}
		///<summary>Copies a graph to clipboard.</summary>
		public void CopyToClipboard()
		{
			((IGraph)Instance).CopyToClipboard();
		}
		///<summary>Add derived result graphic</summary>
		///<param name="derivedResultType">New derived result type</param>
		///<returns>XY value graph</returns>
		public Graph AddDerivedResult(MeasurementResultType derivedResultType)
		{
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
		}
		///<summary>Add derived result graphic</summary>
		///<param name="derivedResultTypeName">New derived result name in string format</param>
		///<returns>XY value graph</returns>
		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
		}

		///<summary> Resets the waveform zoom and pan factors back to the original.</summary>
		public void SetZoomPanToOriginal()
		{
			((IGraph)Instance).SetZoomPanToOriginal();
		}

		///<summary>Gets name of the sequence result in sequence result dockable</summary>
		public string Name
		{
			set
			{
				((ISequenceResultGraph)Instance).Name = value;
			}
			get
			{
				return ((ISequenceResultGraph)Instance).Name;
			}
		}
		///<summary>Check if graph is valid, currently only used for frequency vs gain graph</summary>
		public bool IsValid
		{
			get
			{
				return ((ISequenceResultGraph)Instance).IsValid;
			}
		}
		///<summary>Gets result type of the selected result in OverviewGraph SequenceResult dockable</summary>
		public MeasurementResultType ViewType
		{
			get
			{
				return ((ISequenceResultGraph)Instance).ViewType;
			}
		}
		///<summary>Returns true if the result is selected in the dockable</summary>
		public bool Checked
		{
			set
			{
				((ISequenceResultGraph)Instance).Checked = value;
			}
			get
			{
				return ((ISequenceResultGraph)Instance).Checked;
			}
		}
		///<summary>Returns true if this result is a measurement's source result</summary>
		public bool IsSource
		{
			get
			{
				return ((ISequenceResultGraph)Instance).IsSource;
			}
		}
		///<summary>Returns true if this result is a derived result</summary>
		public bool IsDerived
		{
			get
			{
				return ((ISequenceResultGraph)Instance).IsDerived;
			}
		}

		///<summary>Returns true if the window is docked</summary>
		public bool IsDocked
		{
			get
			{
				return ((IDockableWindowBase)Instance).IsDocked;
			}
		}
		///<summary>Dock the window</summary>
		public void Dock()
		{
			((IDockableWindowBase)Instance).Dock();
		}
		///<summary>Undock the window</summary>
		public void Undock()
		{
			((IDockableWindowBase)Instance).Undock();
		}

		///<summary>Gets all the export data specifications defined for this graph</summary>
		public string[] ExportDataSpecifications
		{
			get
			{
				return ((IXYGraphExport)Instance).ExportDataSpecifications;
			}
		}
		///<summary>The export specification that will be used with the ExportData(string fileName) method (by default, this is the current specification in the Settings tab of the XY Graph)</summary>
		public string ExportSpecification
		{
			set
			{
				((IXYGraphExport)Instance).ExportSpecification = value;
			}
			get
			{
				return ((IXYGraphExport)Instance).ExportSpecification;
			}
		}

		///<summary>Creates export specification</summary>
		///<returns>Xy export specification</returns>
		public XyDataExportSpecification CreateExportSpecification()
		{
			return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
		}

		///<summary>Exports data to a file. The default export specification must be setup before using this method. By default, this is the export specification chosen in the Settings tab for the XY graph. You can use the LoadExportSpecification method or the ExportSpecification property to change the specification.</summary>
		///<param name="fileName">File name the data will be exported to. File name extension determines which format is used.</param>
		///<param name="xUnit">X axis unit to be used for graph values. Use empty string or Unit.Default for default unit setting taken from Engineering Units dialog.</param>
		///<param name="yUnit">Y axis unit to be used for graph values. Use empty string or Unit.Default for default unit setting taken from Engineering Units dialog.</param>
		public void ExportData(string fileName, string xUnit, string yUnit)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
		}
		///<summary>Exports graph data to a text file. The default export specification must be set up before using this method. By default, this is the export specification chosen in the Settings tab for the XY graph. You can use the LoadExportSpecification method or the ExportSpecification property to change the specification.</summary>
		///<param name="fileName">Name of the file to store the exported data</param>
		///<param name="xUnit">X axis unit to be used for graph values. Use empty string or Unit.Default for default unit setting taken from Engineering Units dialog.</param>
		///<param name="yUnit">Y axis unit to be used for graph values. Use empty string or Unit.Default for default unit setting taken from Engineering Units dialog.</param>
		///<param name="dataType">Indicates the type of data (main graph, reference, or stored) that is the source for the graph.</param>
		///<param name="dataIndex">Zero-based index of the data to export.</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
		}
		///<summary>Exports graph data to a text file. The default export specification must be set up before using this method. By default, this is the export specification chosen in the Settings tab for the XY graph. You can use the LoadExportSpecification method or the ExportSpecification property to change the specification.</summary>
		///<param name="fileName">Name of the file to store the exported data</param>
		///<param name="xUnit">X axis unit to be used for graph values. Use empty string or Unit.Default for default unit setting taken from Engineering Units dialog.</param>
		///<param name="yUnit">Y axis unit to be used for graph values. Use empty string or Unit.Default for default unit setting taken from Engineering Units dialog.</param>
		///<param name="dataType">Indicates the type of data (main graph, reference, or stored) that is the source for the graph.</param>
		///<param name="dataIndex">Zero-based index of the data to export.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
		}
		///<summary>Exports graph data to a text file. The default export specification must be set up before using this method. By default, this is the export specification chosen in the Settings tab for the XY graph. You can use the LoadExportSpecification method or the ExportSpecification property to change the specification.</summary>
		///<param name="fileName">Name of the file to store the exported data</param>
		///<param name="xUnit">X axis unit to be used for graph values. Use empty string or Unit.Default for default unit setting taken from Engineering Units dialog.</param>
		///<param name="yUnit">Y axis unit to be used for graph values. Use empty string or Unit.Default for default unit setting taken from Engineering Units dialog.</param>
		///<param name="dataType">Indicates the type of data (main graph, reference, or stored) that is the source for the graph.</param>
		///<param name="dataIndex">Zero-based index of the data to export.</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		///<param name="append">if true, the data is appended at the end of the file</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
		{
			((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
		}

		///<summary>Loads an existing export specification to be used with subsequent export commands.</summary>
		///<param name="fileName">Export specification file to open. Valid file extensions are: .apdataexp</param>
		///<param name="replaceIfExists">Indicates whether the specification should overwrite an existing specification with the same name.</param>
		///<returns>Export specification</returns>
		public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
		{
			return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
		}

		///<summary>Exports graph data to a file using the given export specification.</summary>
		///<param name="fileName">Name of the file to store the exported data</param>
		///<param name="exportSpecification">Name of the export specification to use</param>
		public void ExportData(string fileName, string exportSpecification)
		{
			((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
		}

		///<summary>Create a XY graph import data object that defines x and y units for the data to be imported.</summary>
		///<param name="xUnit">The X unit in the file</param>
		///<param name="yUnit">The Y unit in the file</param>
		///<returns>XY graph import data parameter object</returns>
		public XYImportData CreateImportDataObject(string xUnit, string yUnit)
		{
			return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
		}
		///<summary>Imports data from a file using the currently selected import specification</summary>
		///<param name="importData">XY graph import data parameter object</param>
		public void ImportData(XYImportData importData)
		{
			((IXYGraphDataImport)Instance).ImportData(importData.Instance);
		}
		///<summary>Imports data from a file using the currently selected import specification</summary>
		///<param name="fileName">Name of the file to import the data to</param>
		///<param name="axis">Axis - left or right Y-axis</param>
		public void ImportData(string fileName, VerticalAxis axis)
		{
			((IXYGraphDataImport)Instance).ImportData(fileName, axis);
		}

		///<summary> Exports graph data of a certain type for all channels to a WAV file.</summary>
		///<param name="fileName">File name the data will be exported to.</param>
		///<param name="audioFileType">File format to use</param>
		///<param name="bitDepth">Bit depth to use for exported file</param>
		///<param name="dataType">Indicates the type of data (main graph, reference, or stored) that is the source for the graph.</param>
		///<param name="dataIndex">Zero-based index of the data to export.</param>
		///<param name="replaceFileIfExists">If true and the file already exists, replaces the filename</param>
		public void ExportWav(string fileName, FileAudioType audioFileType, SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists)
		{
			((IWaveformDataGraph)Instance).ExportWav(fileName, audioFileType, bitDepth, dataType, dataIndex, replaceFileIfExists);
		}
	}
}  
