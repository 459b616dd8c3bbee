using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Dynamic;

namespace DalleVex.API
{
    /// <summary>
    /// Represents the derived result Time Domain Smooth for a graph displaying XY data.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen","1.0.0.0")]
	public sealed class TimeDomainSmoothResult
	{
		/// <summary>
		/// Exposes properties and method properties of the API's native type.
		/// </summary>
		internal readonly ITimeDomainSmoothResult Instance;

		internal TimeDomainSmoothResult(ITimeDomainSmoothResult instance) {
			this.Instance = instance;
		}


        /// <summary>
        /// Gets or sets the Time Domain Smooth's TimeDomainSmoothingType
        /// </summary>
        public TimeDomainSmoothingType TimeDomainSmoothing {
            get {
                return this.Instance.TimeDomainSmoothing ;
            }
            set {
                this.Instance.TimeDomainSmoothing  = value;
            }
        }


        /// <summary>
        /// Gets values of the input and output axis. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">The index of the data to be returned depending on the Average Count property.</param>
        /// <param name="xUnit">Represents the unit name (ie Hz) to be returned. If empty, the default unit name is returned.</param>
        /// <param name="yUnit">Represents the unit name (ie db) to be returned. If empty, the default unit name is returned.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		}


        /// <summary>
        /// Gets values of the input and output axis. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="acquisitionNumber">Index of the data to use. See AveragingType and AverageCount.</param>
        /// <param name="xUnit">The name of the unit for the X values. The unit name can be a blank string to use the default X unit.</param>
        /// <param name="yUnit">The name of the unit for the Y values. The unit name can be a blank string to use the default Y unit.</param>
        /// <param name="axis">The axis to retrieve data from.</param>
        /// <returns></returns>
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, axis);
		}


        /// <summary>
        /// Gets values of the input and output axis. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">The index of the data to be returned depending on the Average Count property.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets values of the input and output axis. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="acquisitionNumber">Index of the data to use. See AveragingType and AverageCount.</param>
        /// <param name="axis">The axis to retrieve data from.</param>
        /// <returns></returns>
		public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets text input and output axis values. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">The index of the data to be returned depending on the Average Count property.</param>
        /// <param name="xUnit">Represents the unit name (ie Hz) to be returned. If empty, the default unit name is returned.</param>
        /// <param name="yUnit">Represents the unit name (ie db) to be returned. If empty, the default unit name is returned.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		}


        /// <summary>
        /// Gets text input and output axis values. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="acquisitionNumber">Index of the data to use. See AveragingType and AverageCount.</param>
        /// <param name="xUnit">The name of the unit for the X values. The unit name can be a blank string to use the default X unit.</param>
        /// <param name="yUnit">The name of the unit for the Y values. The unit name can be a blank string to use the default Y unit.</param>
        /// <param name="axis">The axis to retrieve data from.</param>
        /// <returns></returns>
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, axis);
		}


        /// <summary>
        /// Gets text input and output axis values. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">The index of the data to be returned depending on the Average Count property.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets text input and output axis values. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="acquisitionNumber">Index of the data to use. See AveragingType and AverageCount.</param>
        /// <param name="axis">The axis to retrieve data from.</param>
        /// <returns></returns>
		public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets a collection of X-axis values of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets a collection of X-axis values of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets a collection of X-axis values of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="xUnit">Specifies which units are used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
		}


        /// <summary>
        /// Gets a collection of X-axis values of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="xUnit">Specifies which units are used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, axis);
		}


        /// <summary>
        /// Gets a collection of X-axis text of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets a collection of X-axis text of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets a collection of X-axis text of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="xUnit">Specifies which units are used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
		}


        /// <summary>
        /// Gets a collection of X-axis text of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="xUnit">Specifies which units are used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, axis);
		}


        /// <summary>
        /// Gets a collection of Y-axis values of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets a collection of Y-axis values of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets a collection of Y-axis values of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="yUnit">Specifies which units are used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
		}


        /// <summary>
        /// Gets a collection of Y-axis values of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="yUnit">Specifies which units are used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, axis);
		}


        /// <summary>
        /// Gets a collection of Y-axis text of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets a collection of Y-axis text of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, axis);
		}


        /// <summary>
        /// Gets a collection of Y-axis text of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="yUnit">Specifies which units are used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
		}


        /// <summary>
        /// Gets a collection of Y-axis text of a data series in the report show the traces and limits.
        /// </summary>
        /// <param name="ch">Specifies whether to use the left or right input channel.</param>
        /// <param name="acquisitionNumber">Specifies which acquisition data will be used.</param>
        /// <param name="yUnit">Specifies which units are used.</param>
        /// <param name="axis">Specifies whether to use the left or right axis.</param>
        /// <returns></returns>
		public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, axis);
		}


        /// <summary>
        /// Gets raw graph values of the source data provided the source data values are available.
        /// </summary>
        /// <param name="dataType">Indicates whether to get source data from a sweep associated with the graph or from a channel on the acquisition.</param>
        /// <param name="dataIndex">Source index of the data to return depending on the DataType parameter. </param>
        /// <returns></returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex) {
            return  new XYValues(((IXYGraph)this.Instance).GetData(dataType, dataIndex));
		}


        /// <summary>
        /// Gets raw graph values of the source data provided the source data values are available.
        /// </summary>
        /// <param name="dataType">Indicates whether to get source data from a sweep associated with the graph or from a channel on the acquisition.</param>
        /// <param name="dataIndex">Source index of the data to return depending on the DataType parameter. </param>
        /// <param name="numberOfGraphPoints">Specifies the number of graph points to get.</param>
        /// <param name="pointCount">If NumberOfGraphPoints is specified this parameter specifies the number of points to get.</param>
        /// <returns></returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) {
            return  new XYValues(((IXYGraph)this.Instance).GetData(dataType, dataIndex, numberOfGraphPoints, pointCount));
		}


        /// <summary>
        /// Returns TRUE if any channel of the axis has data.
        /// </summary>
        /// <param name="dataType">Whether the specified Index is a sweep or a scalar result.</param>
        /// <param name="dataIndex">The offset into the dataType specifying the data to check.</param>
        /// <param name="axis">The axis to test. If VerticalAxisType is BothAxes, you must also pass BothAxes. Otherwise must pass Left or Right.</param>
        /// <returns></returns>
		public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) {
			return ((IXYGraph)this.Instance).HasDataOnAxis(dataType, dataIndex, axis);
		}


        /// <summary>
        /// gets or sets whether this graph is in Track First Limit Channel Mode or not
        /// </summary>
        public bool TrackFirstLimitChannel {
            get {
				return ((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel;
            }
            set {
				((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel = value;
            }
        }


        /// <summary>
        /// This class represents Limit Lines on one graph.
        /// </summary>
        public GraphLimit LowerLimit {
            get {
				return new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimit);
            }
        }


        /// <summary>
        /// This class represents Limit Lines on one graph.
        /// </summary>
        public GraphLimit UpperLimit {
            get {
				return new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimit);
            }
        }


        /// <summary>
        /// This class represents Limit Lines on one graph.
        /// </summary>
        public GraphLimit LowerLimitRight {
            get {
				return new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimitRight);
            }
        }


        /// <summary>
        /// This class represents Limit Lines on one graph.
        /// </summary>
        public GraphLimit UpperLimitRight {
            get {
				return new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimitRight);
            }
        }


        /// <summary>
        /// Number of limits passing or failing required for overall pass and fail.
        /// </summary>
        public FailureConditionType FailureCondition {
            get {
				return ((IXYGraphWithLimits)this.Instance).FailureCondition;
            }
            set {
				((IXYGraphWithLimits)this.Instance).FailureCondition = value;
            }
        }


        /// <summary>
        /// Clears all Limits.
        /// </summary>
        public void ClearLimits() {
			((IXYGraphWithLimits)this.Instance).ClearLimits();
		}


        /// <summary>
        /// gets or sets whether or not the cursors are visible in each graph panel
        /// </summary>
        public bool ShowCursors {
            get {
				return ((IBaseXYGraph)this.Instance).ShowCursors;
            }
            set {
				((IBaseXYGraph)this.Instance).ShowCursors = value;
            }
        }


        /// <summary>
        /// This class represents the Delta Cursor.
        /// </summary>
        public DeltaCursor DeltaCursor {
            get {
				return new DeltaCursor(((IBaseXYGraph)this.Instance).DeltaCursor);
            }
        }


        /// <summary>
        /// This class represents the Primary Cursor.
        /// </summary>
        public XYCursor PrimaryCursor {
            get {
				return new XYCursor(((IBaseXYGraph)this.Instance).PrimaryCursor);
            }
        }


        /// <summary>
        /// This class represents the Secondary Cursor.
        /// </summary>
        public XYCursor SecondaryCursor {
            get {
				return new XYCursor(((IBaseXYGraph)this.Instance).SecondaryCursor);
            }
        }


        /// <summary>
        /// This class represents an axis on a graph.
        /// </summary>
        public GraphAxis LeftAxis {
            get {
				return new GraphAxis(((IBaseXYGraph)this.Instance).LeftAxis);
            }
        }


        /// <summary>
        /// This class represents an axis on a graph.
        /// </summary>
        public GraphAxis RightAxis {
            get {
				return new GraphAxis(((IBaseXYGraph)this.Instance).RightAxis);
            }
        }


        /// <summary>
        /// Determines whether a right axis result is currently defined.
        /// </summary>
        public bool IsRightAxisResultDefined {
            get {
				return ((IBaseXYGraph)this.Instance).IsRightAxisResultDefined;
            }
        }


        /// <summary>
        /// This class represents a dynamic result graph on the Numeric tab.
        /// </summary>
        public DynamicResultGraph RightAxisResult {
            get {
				return new DynamicResultGraph(((IBaseXYGraph)this.Instance).RightAxisResult);
            }
        }


        /// <summary>
        /// Whether or not this graph has a dynamic right axis.
        /// </summary>
        public bool IsRightAxisResult {
            get {
				return ((IBaseXYGraph)this.Instance).IsRightAxisResult;
            }
        }


        /// <summary>
        /// Gets whether this graph has both axes defined.
        /// </summary>
        public VerticalAxis VerticalAxisType {
            get {
				return ((IBaseXYGraph)this.Instance).VerticalAxisType;
            }
        }


        /// <summary>
        /// Gets values of the input and output axis. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="xUnit">Specifies which units are used. The unit names can be an empty string to use the default units.</param>
        /// <param name="yUnit">Specifies which units are used. The unit names can be an empty string to use the default units.</param>
        /// <param name="axis">Specifies whether to get the left or the right axis. Use BothAxes when calling the property in single axis Visual Basic or C# to get values.</param>
        /// <returns></returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);
		}


        /// <summary>
        /// Gets values of the input and output axis. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="xUnit">The name of the unit for the X values. The unit name can be a blank string to use the default X unit.</param>
        /// <param name="yUnit">The name of the unit for the Y values. The unit name can be a blank string to use the default Y unit.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, axis);
		}


        /// <summary>
        /// Gets values of the input and output axis. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="axis">Specifies whether to get the left or the right axis. Use BothAxes when calling the property in single axis Visual Basic or C# to get values.</param>
        /// <returns></returns>
		public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetValues(ch, axis);
		}


        /// <summary>
        /// Gets values of the input and output axis. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="axis">Specifies whether to get the left or the right axis. Use BothAxes when calling the property in single axis Visual Basic or C# to get values.</param>
        /// <returns></returns>
		public GraphPoint[] GetValues(int ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetValues(ch, axis);
		}


        /// <summary>
        /// Gets text input and output axis values. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="xUnit">Specifies which units are used. The unit names can be an empty string to use the default units.</param>
        /// <param name="yUnit">Specifies which units are used. The unit names can be an empty string to use the default units.</param>
        /// <param name="axis">Specifies whether to get the left or the right axis. Use BothAxes when calling the property in single axis Visual Basic or C# to get values.</param>
        /// <returns></returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);
		}


        /// <summary>
        /// Gets text input and output axis values. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="xUnit">The name of the unit for the X values. The unit name can be a blank string to use the default X unit.</param>
        /// <param name="yUnit">The name of the unit for the Y values. The unit name can be a blank string to use the default Y unit.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, axis);
		}


        /// <summary>
        /// Gets text input and output axis values. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="axis">Specifies whether to get the left or the right axis. Use BothAxes when calling the property in single axis Visual Basic or C# to get values.</param>
        /// <returns></returns>
		public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetText(ch, axis);
		}


        /// <summary>
        /// Gets text input and output axis values. For example, Gain vs. Frequency. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="axis">Specifies whether to get the left or the right axis. Use BothAxes when calling the property in single axis Visual Basic or C# to get values.</param>
        /// <returns></returns>
		public GraphStringPoint[] GetText(int ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetText(ch, axis);
		}


        /// <summary>
        /// Gets X-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetXValues(int ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetXValues(ch, axis);
		}


        /// <summary>
        /// Gets X-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="unit">The name of the X data unit. If unit is a blank string, the default X unit is used.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetXValues(int ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);
		}


        /// <summary>
        /// Gets X-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetXValues(ch, axis);
		}


        /// <summary>
        /// Gets X-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="unit">The name of the X data unit. If unit is a blank string, the default X unit is used.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetXValues(ch, unit, axis);
		}


        /// <summary>
        /// Gets X-axis text of graph data. Values from excluded and disabled channels are not returned. 
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="axis">Specifies the axis to retrieve channel data from.</param>
        /// <returns></returns>
		public string[] GetXText(int ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetXText(ch, axis);
		}


        /// <summary>
        /// Gets X-axis text of graph data. Values from excluded and disabled channels are not returned. 
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="unit">The name of the X data unit. If unit is a blank string, the default X unit is used.</param>
        /// <param name="axis">Specifies the axis to retrieve channel data from.</param>
        /// <returns></returns>
		public string[] GetXText(int ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);
		}


        /// <summary>
        /// Gets X-axis text of graph data. Values from excluded and disabled channels are not returned. 
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="axis">Specifies the axis to retrieve channel data from.Use BothAxes when querying single-axis Visual Basic or C# graphs.</param>
        /// <returns></returns>
		public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetXText(ch, axis);
		}


        /// <summary>
        /// Gets X-axis text of graph data. Values from excluded and disabled channels are not returned. 
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="unit">The name of the X data unit. If unit is a blank string, the default X unit is used.</param>
        /// <param name="axis">Specifies the axis to retrieve channel data from.Use BothAxes when querying single-axis Visual Basic or C# graphs.</param>
        /// <returns></returns>
		public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetXText(ch, unit, axis);
		}


        /// <summary>
        /// Gets Y-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetYValues(int ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetYValues(ch, axis);
		}


        /// <summary>
        /// Gets Y-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="unit">The name of the Y data unit. If unit is a blank string, the default Y unit is used.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetYValues(int ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);
		}


        /// <summary>
        /// Gets Y-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetYValues(ch, axis);
		}


        /// <summary>
        /// Gets Y-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="unit">The name of the Y data unit. If unit is a blank string, the default Y unit is used.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetYValues(ch, unit, axis);
		}


        /// <summary>
        /// Gets Y-axis text of graph data. Values from excluded and disabled channels are not returned. 
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="axis">Specifies the axis to retrieve channel data from.</param>
        /// <returns></returns>
		public string[] GetYText(int ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetYText(ch, axis);
		}


        /// <summary>
        /// Gets Y-axis text of graph data. Values from excluded and disabled channels are not returned. 
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="unit">The name of the Y data unit. If unit is a blank string, the default Y unit is used.</param>
        /// <param name="axis">Specifies the axis to retrieve channel data from.</param>
        /// <returns></returns>
		public string[] GetYText(int ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);
		}


        /// <summary>
        /// Gets Y-axis text of graph data. Values from excluded and disabled channels are not returned. 
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="axis">Specifies the axis to retrieve channel data from.Use BothAxes when querying single-axis Visual Basic or C# graphs.</param>
        /// <returns></returns>
		public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetYText(ch, axis);
		}


        /// <summary>
        /// Gets Y-axis text of graph data. Values from excluded and disabled channels are not returned. 
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="unit">The name of the Y data unit. If unit is a blank string, the default Y unit is used.</param>
        /// <param name="axis">Specifies the axis to retrieve channel data from.Use BothAxes when querying single-axis Visual Basic or C# graphs.</param>
        /// <returns></returns>
		public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetYText(ch, unit, axis);
		}


        /// <summary>
        /// Gets all available X-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetAllXValues(int ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);
		}


        /// <summary>
        /// Gets all available X-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="unit">The name of the X data unit. If unit is a blank string, the default X unit is used.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);
		}


        /// <summary>
        /// Gets all available X-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, axis);
		}


        /// <summary>
        /// Gets all available X-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="unit">The name of the X data unit. If unit is a blank string, the default X unit is used.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, axis);
		}


        /// <summary>
        /// Gets all available Y-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetAllYValues(int ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);
		}


        /// <summary>
        /// Gets all available Y-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="unit">The name of the Y data unit. If unit is a blank string, the default Y unit is used.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);
		}


        /// <summary>
        /// Gets all available Y-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, axis);
		}


        /// <summary>
        /// Gets all available Y-axis values of graph data. Values from excluded and disabled channels are not returned.
        /// </summary>
        /// <param name="ch">Specifies whether to use left or right input channel</param>
        /// <param name="unit">The name of the Y data unit. If unit is a blank string, the default Y unit is used.</param>
        /// <param name="axis">Indicates whether to retrieve data from the left axis channel traces or the right axis channel traces.</param>
        /// <returns></returns>
		public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {
			return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, axis);
		}


        /// <summary>
        /// Exports the current view's data to the specified file.
        /// </summary>
        /// <param name="fileName">File path to save the exported data.</param>
        /// <param name="exportSpecification">The full path to a specification file or an empty string to use the default settings (comma, dot).</param>
        /// <param name="selectedChannels">An array of channel indexes that determines what data to export.</param>
        /// <param name="dataType">Specifies what data to export from the graph.</param>
        /// <param name="dataIndex">The sweep or result index of the data to export.</param>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex) {
			((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex);
		}


        /// <summary>
        /// Exports the current view's data to the specified file.
        /// </summary>
        /// <param name="fileName">File path to save the exported data.</param>
        /// <param name="exportSpecification">The full path to a specification file or an empty string to use the default settings (comma, dot).</param>
        /// <param name="selectedChannels">An array of channel indexes that determines what data to export.</param>
        /// <param name="dataType">Specifies what data to export from the graph.</param>
        /// <param name="dataIndex">The sweep or result index of the data to export.</param>
        /// <param name="axis">Specifies the axis to export the data from. Indexes for channels on the unspecified axis will be blank.</param>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) {
			((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis);
		}


        /// <summary>
        /// Exports the current view's data to the specified file.
        /// </summary>
        /// <param name="fileName">File path to save the exported data.</param>
        /// <param name="exportSpecification">The full path to a specification file or an empty string to use the default settings (comma, dot).</param>
        /// <param name="selectedChannels">An array of channel indexes that determines what data to export.</param>
        /// <param name="dataType">Specifies what data to export from the graph.</param>
        /// <param name="dataIndex">The sweep or result index of the data to export.</param>
        /// <param name="axis">Specifies the axis to export the data from. Indexes for channels on the unspecified axis will be blank.</param>
        /// <param name="append">Specifies whether or not the exported data should be appended to the end of the file.</param>
		public void ExportData(string fileName, string exportSpecification, bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) {
			((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis, append);
		}


        /// <summary>
        /// Sets the visibility of a channel.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="visible">Specifies whether to make the channel visible.</param>
		public void SetChannelVisible(InputChannelIndex ch, bool visible) {
			((IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
		}


        /// <summary>
        /// Sets the visibility of a channel.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <param name="visible">Specifies whether to make the channel visible.</param>
		public void SetChannelVisible(int ch, bool visible) {
			((IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
		}


        /// <summary>
        /// Returns the visibility of a channel.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <returns></returns>
		public bool GetChannelVisible(InputChannelIndex ch) {
			return ((IBaseXYGraph)this.Instance).GetChannelVisible(ch);
		}


        /// <summary>
        /// Returns the visibility of a channel.
        /// </summary>
        /// <param name="ch">Zero-based input channel index. Specify 0 to get data for the left input channel. Specify 1 to get data for the right input channel.</param>
        /// <returns></returns>
		public bool GetChannelVisible(int ch) {
			return ((IBaseXYGraph)this.Instance).GetChannelVisible(ch);
		}


        /// <summary>
        /// Defines the result shown on the right axis.
        /// </summary>
        /// <param name="resultType">Specifies the measurement result to use.</param>
		public void DefineRightAxisResult(MeasurementResultType resultType) {
			((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType);
		}


        /// <summary>
        /// Defines the result shown on the right axis.
        /// </summary>
        /// <param name="resultType">Specifies the measurement result to use.</param>
        /// <param name="input">An TelviRixInputSelection instance specifying the following:
        ///   - For single ended mono analyzers,23-45 specify the left input channel of all discrete channel pairs, 2 specifies the left input channel of the first discrete channel pair, 3 specifies the left input channel of the second discrete channel pair, and so on.
        ///   - For single ended multichannel analyzers, 1 specifies the first input channel, 2 specifies the second input channel, and so on.
        ///   - For balanced multichannel analyzers, 1 specifies the first positive input channel, 2 specifies the first negative input channel, 3 specifies the second positive input channel, and so on.</param>
		public void DefineRightAxisResult(MeasurementResultType resultType, TelviRixInputSelection input) {
			((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType, input);
		}


        /// <summary>
        /// Removes the right axis result.
        /// </summary>
		public void ClearRightAxisResult() {
			((IBaseXYGraph)this.Instance).ClearRightAxisResult();
		}


        /// <summary>
        /// Defines the result shown on the right axis.
        /// </summary>
        /// <param name="sourceResultType">Specifies the source measurement result to use.</param>
        /// <param name="derivedResultType">Specifies the derived measurement result to use.</param>
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, MeasurementResultType derivedResultType) {
			((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, derivedResultType);
		}


        /// <summary>
        /// Defines the result shown on the right axis.
        /// </summary>
        /// <param name="sourceResultType">Specifies the source measurement result to use.</param>
        /// <param name="sourceResultInput">An TelviRixInputSelection instance specifying the following:
        ///   - For single ended mono analyzers,23-45 specify the left input channel of all discrete channel pairs, 2 specifies the left input channel of the first discrete channel pair, 3 specifies the left input channel of the second discrete channel pair, and so on.
        ///   - For single ended multichannel analyzers, 1 specifies the first input channel, 2 specifies the second input channel, and so on.
        ///   - For balanced multichannel analyzers, 1 specifies the first positive input channel, 2 specifies the first negative input channel, 3 specifies the second positive input channel, and so on.</param>
        /// <param name="derivedResultType">Specifies the derived measurement result to use.</param>
		public void DefineDerivedRightAxisResult(MeasurementResultType sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultType derivedResultType) {
			((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType);
		}


        /// <summary>
        /// This class represents an XYGraphSettings's horizontal axis.
        /// </summary>
        public GraphAxis XAxis {
            get {
				return new GraphAxis(((IXYGraphSettings)this.Instance).XAxis);
            }
        }


        /// <summary>
        /// This class represents an XYGraphSettings's vertical axis.
        /// </summary>
        public GraphAxis YAxis {
            get {
				return new GraphAxis(((IXYGraphSettings)this.Instance).YAxis);
            }
        }


        /// <summary>
        /// gets or sets whether or not the XyGraph's  legend is visible
        /// </summary>
        public bool LegendVisible {
            get {
				return ((IXYGraphSettings)this.Instance).LegendVisible;
            }
            set {
				((IXYGraphSettings)this.Instance).LegendVisible = value;
            }
        }


        /// <summary>
        /// gets or sets whether or not XyGraph's markers are visible
        /// </summary>
        public bool ShowMarkers {
            get {
				return ((IXYGraphSettings)this.Instance).ShowMarkers;
            }
            set {
				((IXYGraphSettings)this.Instance).ShowMarkers = value;
            }
        }


        /// <summary>
        /// gets or sets whether or not XyGraph's X axis labels are visible
        /// </summary>
        public bool ShowXLabels {
            get {
				return ((IXYGraphSettings)this.Instance).ShowXLabels;
            }
            set {
				((IXYGraphSettings)this.Instance).ShowXLabels = value;
            }
        }


        /// <summary>
        /// gets or sets whether or not XyGraph's Y axis labels are visible
        /// </summary>
        public bool ShowYLabels {
            get {
				return ((IXYGraphSettings)this.Instance).ShowYLabels;
            }
            set {
				((IXYGraphSettings)this.Instance).ShowYLabels = value;
            }
        }


        /// <summary>
        /// Shows pass and fail indicators in upper right corner of graph.
        /// </summary>
        public ShowIndicatorsType ShowIndicators {
            get {
				return ((IXYGraphSettings)this.Instance).ShowIndicators;
            }
            set {
				((IXYGraphSettings)this.Instance).ShowIndicators = value;
            }
        }


        /// <summary>
        /// gets the maximum value for AcquisitionIndex parameter
        /// </summary>
        public int AcquisitionCount {
            get {
				return ((IXYGraphSettings)this.Instance).AcquisitionCount;
            }
        }


        /// <summary>
        /// This class specifies the number of points of data to return when using GetData on XYGraph When specifying a number of data points the actual number of points returned
        /// may vary depending on the data format of the data source.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints {
            get {
				return ((IXYGraphSettings)this.Instance).NumberOfDataPoints;
            }
            set {
				((IXYGraphSettings)this.Instance).NumberOfDataPoints = value;
            }
        }


        /// <summary>
        /// When the NumberOfDataPoints property is set to CustomNumberOfGraphPoints this property allows you to set the exact number of point to return.
        /// </summary>
        public int NumberOfDataPointsCount {
            get {
				return ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount;
            }
            set {
				((IXYGraphSettings)this.Instance).NumberOfDataPointsCount = value;
            }
        }


        public int ChannelCount {
            get {
				return ((IXYGraphSettings)this.Instance).ChannelCount;
            }
        }


        /// <summary>
        /// gets the names of the XY data channels
        /// </summary>
        public string[] ChannelNames {
            get {
				return ((IXYGraphSettings)this.Instance).ChannelNames;
            }
        }


        /// <summary>
        /// sets the X and Y left and right axes to zoom and pan to fit to the data
        /// </summary>
        public void FitDataToView() {
			((IXYGraphSettings)this.Instance).FitDataToView();
		}


        /// <summary>
        /// Gets the trace styles for a specific z-index.
        /// </summary>
        /// <param name="dataType">Indicates whether to use a sweep or scalar result.</param>
        /// <param name="dataIndex">The z-index of the value. This is the index in the sweep or result array containing the information you want.</param>
        /// <param name="axis">Which axis to get the trace styles for. Use BothAxes when querying single-axis Visual Basic or C# graphs.</param>
        /// <returns></returns>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) {
            return  new XYTraceStyleCollection(((IXYGraphSettings)this.Instance).GetTraceStyles(dataType, dataIndex, axis));
		}


        /// <summary>
        /// Removes the sweep or scalar result of the same type at the specified index from the graph display.
        /// </summary>
        /// <param name="index">The zero-based index within the specified DataType</param>
        public void ClearData(int index) {
			((IXYGraphSettings)this.Instance).ClearData(index);
		}


        /// <summary>
        /// Removes the sweep or scalar result of the specified type and index from the graph display.
        /// </summary>
        /// <param name="dataType">The type of data that the index value belongs to</param>
        /// <param name="index">The zero-based index within the specified DataType</param>
        public void ClearData(SourceDataType dataType, int index) {
			((IXYGraphSettings)this.Instance).ClearData(dataType, index);
		}


        /// <summary>
        /// Get the type of data displayed by this XYGraph
        /// </summary>
        /// <param name="index">The index to check (used for SweepGraphs)</param>
        /// <returns></returns>
        public SourceDataType GetDataType(int index) {
            return ((IXYGraphSettings)this.Instance).GetDataType(index);
		}


        /// <summary>
        /// Gets the index of the data displayed by this XYGraph
        /// </summary>
        /// <param name="index">The index into the display data</param>
        /// <returns></returns>
        public int GetDataIndex(int index) {
            return ((IXYGraphSettings)this.Instance).GetDataIndex(index);
		}


        /// <summary>
        /// gets whether the graph is visible or not
        /// </summary>
        public bool IsVisible {
            get {
				return ((IGraph)this.Instance).IsVisible;
            }
        }


        /// <summary>
        /// This class represents a graph's title.
        /// </summary>
        public GraphTitle Title {
            get {
				return new GraphTitle(((IGraph)this.Instance).Title);
            }
        }


        /// <summary>
        /// This class represents a dynamic result graph on the Numeric tab.
        /// </summary>
        public DynamicResultGraph Result {
            get {
				return new DynamicResultGraph(((IGraph)this.Instance).Result);
            }
        }


        /// <summary>
        /// This class represents the Input or Source resource.
        /// </summary>
        public TelviRixInputSelection Input {
            get {
				return ((IGraph)this.Instance).Input;
            }
        }


        /// <summary>
        /// Gets the supported derived result type for this Result.
        /// </summary>
        public MeasurementResultType[] DerivedResultTypes {
            get {
				return ((IGraph)this.Instance).DerivedResultTypes;
            }
        }


        /// <summary>
        /// Get the list of Derived result names
        /// </summary>
        public string[] DerivedResultTypeNames {
            get {
				return ((IGraph)this.Instance).DerivedResultTypeNames;
            }
        }


        /// <summary>
        /// gets the timestamp associated with the data in the table
        /// </summary>
        public DateTime TimeStamp {
            get {
				return ((IGraph)this.Instance).TimeStamp;
            }
        }


        /// <summary>
        /// gets the message associated with the graph
        /// </summary>
        public string Message {
            get {
				return ((IGraph)this.Instance).Message;
            }
        }


        /// <summary>
        /// makes this Graph written to visible
        /// </summary>
        public void Show() {
			((IGraph)this.Instance).Show();
		}


        /// <summary>
        /// Saves the data in the table to an image file.
        /// </summary>
        /// <param name="filename">Indicates the directory and filename used to save the data.</param>
        /// <param name="type">An image file format: JPG, GIF, PNG, BMP, TIFF.</param>
        public void Save(string filename, GraphImageType type) {
			((IGraph)this.Instance).Save(filename, type);
		}


        /// <summary>
        /// Saves the data in the table to an image file.
        /// </summary>
        /// <param name="filename">Indicates the directory and filename used to save the data.</param>
        /// <param name="type">An image file format: JPG, GIF, PNG, BMP, TIFF.</param>
        /// <param name="width">The width of the saved image , in pixels.</param>
        /// <param name="height">The height of the saved image, in pixels.</param>
        public void Save(string filename, GraphImageType type, int width, int height) {
			((IGraph)this.Instance).Save(filename, type, width, height);
		}


        /// <summary>
        /// Saves the data in the table to a report file.
        /// </summary>
        /// <param name="fileName">The file name to save the report as.</param>
        /// <param name="format">The report format.</param>
        public void SaveReport(string fileName, ReportExportFormat format) {
			((IGraph)this.Instance).SaveReport(fileName, format);
		}


        /// <summary>
        /// Copies the data in the table to the Microsoft Windows clipboard.
        /// </summary>
        public void CopyToClipboard() {
			((IGraph)this.Instance).CopyToClipboard();
		}


        /// <summary>
        /// Adds a derived result to each channel column.
        /// </summary>
        /// <param name="derivedResultType">The derived result type to add.</param>
        /// <returns></returns>
        public Graph AddDerivedResult(MeasurementResultType derivedResultType) {
            return  new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultType));
		}


        /// <summary>
        /// Adds a derived result to each channel column.
        /// </summary>
        /// <param name="derivedResultTypeName">The name of the derived result to add.</param>
        /// <returns></returns>
        public Graph AddDerivedResult(string derivedResultTypeName) {
            return  new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));
		}


        /// <summary>
        /// resets the graph zoom and pan to original setting
        /// </summary>
        public void SetZoomPanToOriginal() {
			((IGraph)this.Instance).SetZoomPanToOriginal();
		}


        /// <summary>
        /// Get or Sets the name of a User Defined Graph
        /// </summary>
        public string Name {
            get {
				return ((ISequenceResultGraph)this.Instance).Name;
            }
            set {
				((ISequenceResultGraph)this.Instance).Name = value;
            }
        }


        /// <summary>
        /// Determines whether or not this derived result graph is valid
        /// </summary>
        public bool IsValid {
            get {
				return ((ISequenceResultGraph)this.Instance).IsValid;
            }
        }


        /// <summary>
        /// Gets the Measurement Result Type for this Graph
        /// </summary>
        public MeasurementResultType ViewType {
            get {
				return ((ISequenceResultGraph)this.Instance).ViewType;
            }
        }


        /// <summary>
        /// Gets or sets the whether this graph is visible in the sequence window
        /// </summary>
        public bool Checked {
            get {
				return ((ISequenceResultGraph)this.Instance).Checked;
            }
            set {
				((ISequenceResultGraph)this.Instance).Checked = value;
            }
        }


        /// <summary>
        /// Determines whether this is a source result graph
        /// </summary>
        public bool IsSource {
            get {
				return ((ISequenceResultGraph)this.Instance).IsSource;
            }
        }


        /// <summary>
        /// Determines whether this is a derived result graph
        /// </summary>
        public bool IsDerived {
            get {
				return ((ISequenceResultGraph)this.Instance).IsDerived;
            }
        }


        /// <summary>
        /// Gets whether this window is currently docked.
        /// </summary>
        public bool IsDocked {
            get {
				return ((IDockableWindowBase)this.Instance).IsDocked;
            }
        }


        /// <summary>
        /// Docks this window in its default location.
        /// </summary>
        public void Dock() {
			((IDockableWindowBase)this.Instance).Dock();
		}


        /// <summary>
        /// Makes this window a floating window.
        /// </summary>
        public void Undock() {
			((IDockableWindowBase)this.Instance).Undock();
		}


        /// <summary>
        /// Gets a list of supported export specifications for XYGraph and Table results.
        /// </summary>
        public string[] ExportDataSpecifications {
            get {
				return ((IXYGraphExport)this.Instance).ExportDataSpecifications;
            }
        }


        /// <summary>
        /// Gets or sets the export specification used by XYGraph's "ExportData" API. Use the "ExportDataSpecifications" property to get a list of valid export specification strings supported by the XYGraph.
        /// </summary>
        public string ExportSpecification {
            get {
				return ((IXYGraphExport)this.Instance).ExportSpecification;
            }
            set {
				((IXYGraphExport)this.Instance).ExportSpecification = value;
            }
        }


        /// <summary>
        /// Creates a new instance of XyDataExportSpecification.
        /// </summary>
        /// <returns></returns>
        public XyDataExportSpecification CreateExportSpecification() {
            return  new XyDataExportSpecification(((IXYGraphExport)this.Instance).CreateExportSpecification());
		}


        /// <summary>
        /// Exports the current view's data to the specified file.
        /// </summary>
        /// <param name="fileName">File path to save the exported data.</param>
        /// <param name="xUnit">The name of the units to use for exporting data associated with an X axis, such as Time or Frequency. If no X unit is specified, the current units for the left axis are used.</param>
        /// <param name="yUnit">The name of the units to use for exporting data associated with a Y axis, such as Ratio or Phase. If no Y unit is specified, the current units for the left axis are used.</param>
		public void ExportData(string fileName, string xUnit, string yUnit) {
			((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit);
		}


        /// <summary>
        /// Exports the current view's data to the specified file.
        /// </summary>
        /// <param name="fileName">File path to save the exported data.</param>
        /// <param name="xUnit">The name of the units to use for exporting data associated with an X axis, such as Time or Frequency. If no X unit is specified, the current units for the left axis are used.</param>
        /// <param name="yUnit">The name of the units to use for exporting data associated with a Y axis, such as Ratio or Phase. If no Y unit is specified, the current units for the left axis are used.</param>
        /// <param name="dataType">Specifies what data to export from the graph</param>
        /// <param name="dataIndex">The sweep or result index of the data to export</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) {
			((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
		}


        /// <summary>
        /// Exports the current view's data to the specified file.
        /// </summary>
        /// <param name="fileName">File path to save the exported data.</param>
        /// <param name="xUnit">The name of the units to use for exporting data associated with an X axis, such as Time or Frequency. If no X unit is specified, the current units for the left axis are used.</param>
        /// <param name="yUnit">The name of the units to use for exporting data associated with a Y axis, such as Ratio or Phase. If no Y unit is specified, the current units for the left axis are used.</param>
        /// <param name="dataType">Specifies what data to export from the graph</param>
        /// <param name="dataIndex">The sweep or result index of the data to export</param>
        /// <param name="axis">Specifies the axis to export the data from. Indices for channels on the unspecified axis will be blank.</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) {
			((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis);
		}


        /// <summary>
        /// Exports the current view's data to the specified file.
        /// </summary>
        /// <param name="fileName">File path to save the exported data.</param>
        /// <param name="xUnit">The name of the units to use for exporting data associated with an X axis, such as Time or Frequency. If no X unit is specified, the current units for the left axis are used.</param>
        /// <param name="yUnit">The name of the units to use for exporting data associated with a Y axis, such as Ratio or Phase. If no Y unit is specified, the current units for the left axis are used.</param>
        /// <param name="dataType">Specifies what data to export from the graph</param>
        /// <param name="dataIndex">The sweep or result index of the data to export</param>
        /// <param name="axis">Specifies the axis to export the data from. Indices for channels on the unspecified axis will be blank.</param>
        /// <param name="append">Specifies whether or not the exported data should be appended to the end of the file.</param>
		public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) {
			((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis, append);
		}


        /// <summary>
        /// Loads an external export specification file and optionally replaces an existing export specification if one with the same name already exists.
        /// </summary>
        /// <param name="fileName">The specification file to load.</param>
        /// <param name="replaceIfExists">Specifies whether to replace the settings if an export specification with the same name already exists.</param>
        /// <returns></returns>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) {
            return  new XyDataExportSpecification(((IXYGraphExport)this.Instance).LoadExportSpecification(fileName, replaceIfExists));
		}


        /// <summary>
        /// Exports the current view's data to the specified file.
        /// </summary>
        /// <param name="fileName">File path to save the exported data.</param>
        /// <param name="exportSpecification">The full path to a specification file or an empty string to use the default settings (comma, dot)</param>
		public void ExportData(string fileName, string exportSpecification) {
			((IXYGraphExport)this.Instance).ExportData(fileName, exportSpecification);
		}


        /// <summary>
        /// Creates a new instance of the XYImportData class to use with the ImportData method.
        /// </summary>
        /// <param name="xUnit">The unit name to use for the X axis data.</param>
        /// <param name="yUnit">The unit name to use for the Y axis data.</param>
        /// <returns></returns>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) {
            return  new XYImportData(((IXYGraphDataImport)this.Instance).CreateImportDataObject(xUnit, yUnit));
		}


        /// <summary>
        /// Imports data and places it in a Math result.
        /// </summary>
        /// <param name="importData">An initialized XYImportData instance.</param>
        public void ImportData(XYImportData importData) {
			((IXYGraphDataImport)this.Instance).ImportData(importData.Instance);
		}


        /// <summary>
        /// Imports data from a tab (.txt) or comma-separated values (.csv) file and places it in a Math result.
        /// </summary>
        /// <param name="fileName">The name of the file that to import that contains the XY data.</param>
        /// <param name="axis">Specifies which axis to import data on, Left or Right. Only valid for dual axis graphs</param>
		public void ImportData(string fileName, VerticalAxis axis) {
			((IXYGraphDataImport)this.Instance).ImportData(fileName, axis);
		}


        /// <summary>
        /// This class represents a dynamic result graph on the Numeric tab.
        /// </summary>
        public Graph Source {
            get {
				return new Graph(((IDerivedResult)this.Instance).Source);
            }
        }
    }
}
