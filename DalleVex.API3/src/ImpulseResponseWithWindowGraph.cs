using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using C = DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// An impulse response graph with a window function applied to the time signals.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ImpulseResponseWithWindowGraph
	{
        /// <summary>
        /// Internal API object.
        /// </summary>
        internal C.IImpulseResponseWithWindowGraph Instance { get; }

        /// <summary>
        /// Initialize a new <see cref="ImpulseResponseWithWindowGraph"/> instance.
        /// </summary>
        /// <param name="instance">Corresponding API object.</param>
        internal ImpulseResponseWithWindowGraph(C.IImpulseResponseWithWindowGraph instance)
        {
            // Every member of this class forwards to this object, and nothing here checks it for
            // null. A null instance is stored as given and fails with a NullReferenceException on
            // the first member used, not here.
            Instance = instance;
        }

		/// <summary>
		/// Gets or sets whether the window automatically takes on a reasonable start time. If false, the
		/// start time can be manually set.
		/// </summary>
		public bool TimeWindowAutoStart { get { return Instance.TimeWindowAutoStart; } set { Instance.TimeWindowAutoStart = value; } }

		/// <summary>
		/// Gets the window start time.
		/// </summary>
		public DoubleSetting TimeWindowStart { get { return new DoubleSetting(Instance.TimeWindowStart); } }

		/// <summary>
		/// Gets the window end time as the sum of the start time and length.
		/// </summary>
		public DoubleSetting TimeWindowEnd { get { return new DoubleSetting(Instance.TimeWindowEnd); } }

		/// <summary>
		/// Gets or sets the method for tapering the edges of the window.
		/// </summary>
		public TaperType TaperType { get { return (TaperType)Instance.TaperType; } set { Instance.TaperType = (DalleVex.API.TaperType)value; } }

		/// <summary>
		/// Gets the tapering distance from the left edge of the window to the end of its constant amplitude
		/// region, as a fraction of the window length.
		/// </summary>
		public DoubleSetting StartTaperWidth { get { return new DoubleSetting(Instance.StartTaperWidth); } }

		/// <summary>
		/// Gets the tapering distance from the right edge of the window to the end of its constant amplitude
		/// region, as a fraction of the window length.
		/// </summary>
		public DoubleSetting EndTaperWidth { get { return new DoubleSetting(Instance.EndTaperWidth); } }

		/// <summary>
		/// Gets or sets the time window type.
		/// </summary>
		public TimeWindowType TimeWindowType { get { return (TimeWindowType)Instance.TimeWindowType; } set { Instance.TimeWindowType = (DalleVex.API.TimeWindowType)value; } }

		/// <summary>
		/// Gets or sets whether AP software interpolates data points when displaying FFT data.
		/// </summary>
		public bool InterpolationOn { get { return Instance.InterpolationOn; } set { Instance.InterpolationOn = value; } }

        /// <summary>
        /// Returns graph data for the requested parameters.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="xUnit">String identifying the units for X values.</param>
        /// <param name="yUnit">String identifying the units for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The int and InputChannelIndex overloads of GetValues, GetText, GetXValues,
            // GetYValues, GetXText, GetYText, GetAllXValues and GetAllYValues differ only in the
            // channel type. Each forwards its arguments unchanged, with no range check here, so a
            // zero or out-of-range channel or acquisition index is passed on to Instance as is.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns graph data for the requested parameters.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="xUnit">String identifying the units for X values.</param>
        /// <param name="yUnit">String identifying the units for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This forwards the int channel exactly as the InputChannelIndex overload above does.
            return Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns graph data for the requested parameters.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns graph data for the requested parameters.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns text from graph data for the requested parameters.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="xUnit">String identifying the units for X values.</param>
        /// <param name="yUnit">String identifying the units for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns text from graph data for the requested parameters.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="xUnit">String identifying the units for X values.</param>
        /// <param name="yUnit">String identifying the units for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns text from graph data for the requested parameters.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns text from graph data for the requested parameters.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of X values.</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of X values.</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="xUnit">The units in which to get X values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of X values.</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="xUnit">The units in which to get X values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of X values.</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph X values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing X values.</returns>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph X values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing X values.</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph X values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="xUnit">The units in which to get X values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing X values.</returns>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph X values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="xUnit">The units in which to get X values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing X values.</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of Y values.</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of Y values.</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="yUnit">The units in which to get Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of Y values.</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="yUnit">The units in which to get Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of Y values.</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph Y values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing Y values.</returns>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph Y values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing Y values.</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph Y values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="yUnit">The units in which to get Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing Y values.</returns>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph Y values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="acquisitionNumber">One-based acquisition index.</param>
        /// <param name="yUnit">The units in which to get Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing Y values.</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

		/// <summary>
		/// Returns the XYValues object for a given data and axis.
		/// </summary>
		/// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
		/// <param name="dataIndex">index into the above dataType.</param>
		public XYValues GetData(SourceDataType dataType, int dataIndex)
		{
			// A new XYValues wrapper is made on every call, so two calls with the same arguments
			// return different wrapper objects.
			return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
		}

		/// <summary>
		/// bin the data and return that binned data
		/// </summary>
		/// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
		/// <param name="dataIndex">index into the above dataType.</param>
		/// <param name="numberOfGraphPoints">Corresponding NumberOfGraphPoints</param>
		/// <param name="pointCount">pointCount. Only used if numberOfGraphPoints is UserSpecified</param>
		public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
		{
			// pointCount is forwarded even when numberOfGraphPoints is not UserSpecified. This
			// code does not check the "at least 16" rule that NumberOfDataPointsCount describes.
			return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
		}

		/// <summary>
		/// Returns true if the specified data is found to exist for the selected channels.
		/// </summary>
		/// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
		/// <param name="dataIndex">index into the above dataType.</param>
		/// <param name="axis">Left or Right Y-axis.</param>
		public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			return Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
		}

		/// <summary>
		/// Gets or sets whether limits on this result includes those of other results that have this setting enabled.
		/// </summary>
		public bool TrackFirstLimitChannel { get { return Instance.TrackFirstLimitChannel; } set { Instance.TrackFirstLimitChannel = value; } }

		/// <summary>
		/// Gets the limit lines on this result for the left axis that defines the values considered to be failing.
		/// </summary>
		public GraphLimit LowerLimit { get { return new GraphLimit(Instance.LowerLimit); } }

		/// <summary>
		/// Gets the limit lines on this result for the left axis that defines the values considered to be failing.
		/// </summary>
		public GraphLimit UpperLimit { get { return new GraphLimit(Instance.UpperLimit); } }

		/// <summary>
		/// Gets the limit lines on this result for the right axis that defines the values considered to be failing.
		/// </summary>
		public GraphLimit LowerLimitRight { get { return new GraphLimit(Instance.LowerLimitRight); } }

		/// <summary>
		/// Gets the limit lines on this result for the right axis that defines the values considered to be failing.
		/// </summary>
		public GraphLimit UpperLimitRight { get { return new GraphLimit(Instance.UpperLimitRight); } }

		/// <summary>
		/// Gets or sets the type of limit check to perform.
		/// </summary>
		public FailureConditionType FailureCondition { get { return (FailureConditionType)Instance.FailureCondition; } set { Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; } }

		/// <summary>
		/// Clears the limit lines on both axes for this result.
		/// </summary>
		public void ClearLimits()
		{
			Instance.ClearLimits();
		}


		/// <summary>
		/// Enables or disables cursors.
		/// </summary>
		public bool ShowCursors { get { return Instance.ShowCursors; } set { Instance.ShowCursors = value; } }

        /// <summary>
        /// Gets the information about cursors down for the display of delta values .
        /// </summary>
        public DeltaCursor DeltaCursor { get { return new DeltaCursor(Instance.DeltaCursor); } }

        /// <summary>
        /// Gets the information about the primary cursor down.
        /// </summary>
        public XYCursor PrimaryCursor { get { return new XYCursor(Instance.PrimaryCursor); } }

        /// <summary>
        /// Gets the information about the secondary cursor down.
        /// </summary>
        public XYCursor SecondaryCursor { get { return new XYCursor(Instance.SecondaryCursor); } }

		/// <summary>
		/// Gets the left Y value axis.
		/// </summary>
		public GraphAxis LeftAxis { get { return new GraphAxis(Instance.LeftAxis); } }

		/// <summary>
		/// Gets the right Y value axis.
		/// </summary>
		public GraphAxis RightAxis { get { return new GraphAxis(Instance.RightAxis); } }

		/// <summary>
		/// Is this a dual Y-axis graph with the right axis in use?
		/// </summary>
		public bool IsRightAxisResultDefined { get { return Instance.IsRightAxisResultDefined; } }

        /// <summary>
        /// The data for the right-axis of a dual Y-axis graph.
        /// </summary>
        public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph(Instance.RightAxisResult); } }

        /// <summary>
        /// Gets whether the graph's Y axes are currently on the right or the left.
        /// If the right Y axis is enabled (i.e., IsRightAxisResult is TRUE), this is TRUE
        /// </summary>
        public bool IsRightAxisResult { get { return Instance.IsRightAxisResult; } }

        /// <summary>
        /// Gets the vertical axis type that the Result is assigned to.
        /// Returns NoType if no Result is assigned.
        /// </summary>
        public VerticalAxis VerticalAxisType { get { return (VerticalAxis)Instance.VerticalAxisType; } }

        /// <summary>
        /// Returns graph data for specified channel and units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="xUnit">String identifying the units for X values.</param>
        /// <param name="yUnit">String identifying the units for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // These overloads take no acquisition number and call the matching shorter form on
            // Instance. They do not pass a default index from this class.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns graph data for specified channel and units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="xUnit">String identifying the units for X values.</param>
        /// <param name="yUnit">String identifying the units for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns graph data for specified channel and units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns graph data for specified channel and units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns all text from graph data for specified channel and units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="xUnit">String identifying the units for X values.</param>
        /// <param name="yUnit">String identifying the units for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns all text from graph data for specified channel and units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="xUnit">String identifying the units for X values.</param>
        /// <param name="yUnit">String identifying the units for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns all text from graph data for specified channel and units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns all text from graph data for specified channel and units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of points.</returns>
        public C.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of X values.</returns>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for X values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of X values.</returns>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of X values.</returns>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of X values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for X values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of X values.</returns>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph X values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing X values.</returns>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph X values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for X values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing X values.</returns>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph X values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing X values.</returns>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph X values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for X values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing X values.</returns>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of Y values.</returns>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of Y values.</returns>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of Y values.</returns>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of Y values for graph data.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of Y values.</returns>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph Y values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing Y values.</returns>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph Y values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing Y values.</returns>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph Y values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing Y values.</returns>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets an array of strings representing graph Y values.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of strings representing Y values.</returns>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the native X values for each graph data point.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of X values.</returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values for each graph data point with the requested units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for X values.</param>
        /// <param name="axis">To acquire a result from the acquisition it must be Left, Right, or else and exception occurs.</param>
        /// <returns>Array of X values.</returns>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            // The axis is forwarded without checking whether it is Left or Right, so any other
            // value reaches Instance as given.
            return Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values for each graph data point with the requested units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of X values.</returns>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values for each graph data point with the requested units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for X values.</param>
        /// <param name="axis">To acquire a result from the acquisition it must be Left, Right, or else and exception occurs.</param>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for each graph data point with the requested units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of Y values.</returns>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for each graph data point with the requested units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of Y values.</returns>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for each graph data point with the requested units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="axis">To acquire a result from the acquisition it must be Left, Right, or else and exception occurs.</param>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for each graph data point with the requested units.
        /// </summary>
        /// <param name="ch">One-based channel index.</param>
        /// <param name="unit">Unit for Y values.</param>
        /// <param name="axis">Left or right Y-axis.</param>
        /// <returns>Array of Y values.</returns>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Save data to a file.
        /// </summary>
        /// <param name="fileName">The file name for the exports.</param>
        /// <param name="exportSpecification">An XML string of the these settings.</param>
        /// <param name="selectedChannels">The selected channels to export.</param>
        /// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
        /// <param name="dataIndex">index into the above dataType.</param>
        public void ExportData(string fileName, string exportSpecification,
            [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            // selectedChannels is declared as [In] ref, but this method never assigns it. The
            // caller's variable still points to the same array after the call. The array itself
            // goes to Instance as the same reference, and this code does not touch its contents.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Save data to a file.
        /// </summary>
        /// <param name="fileName">The file name for the exports.</param>
        /// <param name="exportSpecification">An XML string of the these settings.</param>
        /// <param name="selectedChannels">The selected channels to export.</param>
        /// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
        /// <param name="dataIndex">index into the above dataType.</param>
        /// <param name="axis">Left or Right Y-axis.</param>
        public void ExportData(string fileName, string exportSpecification,
            [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The same rule applies here as in the shorter overload. selectedChannels is never
            // reassigned, so the caller's variable is unchanged after the call.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Save data to a file.
        /// </summary>
        /// <param name="fileName">The file name for the exports.</param>
        /// <param name="exportSpecification">An XML string of the these settings.</param>
        /// <param name="selectedChannels">The selected channels to export.</param>
        /// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
        /// <param name="dataIndex">index into the above dataType.</param>
        /// <param name="axis">Left or Right Y-axis.</param>
        /// <param name="append">Append to an existing file or overwrite.</param>
        public void ExportData(string fileName, string exportSpecification,
            [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // The same rule applies here as in the shorter overloads. append is forwarded as
            // given, and this code does not check whether fileName already exists.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Sets a value that determines whether the channel should be suppressed
        /// on this graph.
        /// </summary>
        /// <param name="ch">The channel number to save.</param>
        /// <param name="visible">Indicates whether the channel should be visible.</param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            // The int and InputChannelIndex forms forward in the same way. Neither one checks the
            // channel against ChannelCount.
            Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }

        /// <summary>
        /// Sets a value that determines whether the channel should be suppressed
        /// on this graph.
        /// </summary>
        /// <param name="ch">The one-based channel number to save.</param>
        /// <param name="visible">Indicates whether the channel should be visible.</param>
        public void SetChannelVisible(int ch, bool visible)
        {
            // ch is one-based according to the parameter text, and zero is not rejected here.
            Instance.SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// Determines whether a given channel is visible on this graph.
        /// </summary>
        /// <param name="ch">The channel number.</param>        
        /// <returns>Indicates whether the channel is visible.</returns>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            // This only reads the current visibility and does not change it.
            return Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// Determines whether a given channel is visible on this graph.
        /// </summary>
        /// <param name="ch">The one-based channel number.</param>        
        /// <returns>Indicates whether the channel is visible.</returns>
        public bool GetChannelVisible(int ch)
        {
            // This forwards the same one-based channel as the setter, with no range check.
            return Instance.GetChannelVisible(ch);
        }

        /// <summary>
        /// Defines a results graph to overlay over the XY graph on the right axis.
        /// </summary>
        /// <param name="resultType">MeasurementResultType object to tag to the right axis.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            // The enum is converted with ToMeasurementResultType before the call, because Instance
            // takes the converted type and not MeasurementResultTypeEnum.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Defines a results graph to overlay over the XY graph on the right axis.
        /// </summary>
        /// <param name="resultType">MeasurementResultType object to tag to the right axis.</param>
        /// <param name="input">Input channel selection used in resultType</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            // This conversion matches the one-argument form. input is forwarded unchanged, with no
            // check that it fits resultType.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        /// Clears the right axis of this XY graph.
        /// </summary>
        public void ClearRightAxisResult()
        {
            // This forwards the call to Instance. Wrappers already returned by RightAxisResult are
            // not cleared or tracked here.
            Instance.ClearRightAxisResult();
        }

        /// <summary>
        /// Defines a results graph to overlay over the XY graph on the right axis.
        /// </summary>
        /// <param name="sourceResultType">MeasurementResultType object to tag to the right axis.</param>
        /// <param name="derivedResultType">MeasurementResultType object that is derived to display on the right axis.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            // Both result types are converted separately, and the argument order is kept: the
            // source comes first, then the derived type.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Defines a results graph to overlay over the XY graph on the right axis.
        /// </summary>
        /// <param name="sourceResultType">MeasurementResultType object to tag to the right axis.</param>
        /// <param name="sourceResultInput">Input channel selection used in sourceResultType</param>
        /// <param name="derivedResultType">MeasurementResultType object that is derived to display on the right axis.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            // The converted source type, its input selection and the converted derived type are
            // passed in that order. Swapping the two enum arguments still compiles but defines a
            // different overlay.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }

		/// <summary>
		/// Describes the horizontal axis of the graph.
		/// </summary>
		public GraphAxis XAxis { get { return new GraphAxis(Instance.XAxis); } }

		/// <summary>
		/// Describes the vertical axis of the graph.
		/// </summary>
		public GraphAxis YAxis { get { return new GraphAxis(Instance.YAxis); } }

		/// <summary>
		/// Toggles the legend on the graph for different channels.
		/// </summary>
		public bool LegendVisible { get { return Instance.LegendVisible; } set { Instance.LegendVisible = value; } }

		/// <summary>
		/// Turns on or off a point marker at the data points of each graph trace. Markers will automatically
		/// turn off when there are too many data points, so there aren't too many markers on the display.
		/// </summary>
		public bool ShowMarkers { get { return Instance.ShowMarkers; } set { Instance.ShowMarkers = value; } }

		/// <summary>
		/// Gets or sets whether X axis labels and tics are displayed on all graphs or just the bottom graphs.
		/// </summary>
		public bool ShowXLabels { get { return Instance.ShowXLabels; } set { Instance.ShowXLabels = value; } }

		/// <summary>
		/// Gets or sets whether Y axis labels and tics are displayed on graphs.
		/// </summary>
		public bool ShowYLabels { get { return Instance.ShowYLabels; } set { Instance.ShowYLabels = value; } }

		/// <summary>
		/// Gets or sets whether peak point indicators are displayed on graphs.
		/// </summary>
		public ShowIndicatorsType ShowIndicators { get { return (ShowIndicatorsType)Instance.ShowIndicators; } set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; } }

		/// <summary>
		/// Gets the number of acquisitions in a graph.
		/// </summary>
		public int AcquisitionCount { get { return Instance.AcquisitionCount; } }

		/// <summary>
		/// Returns or sets the number of data points that are returned by an operation. This is an 
		/// enum or a value >= 16.
		/// </summary>
		public NumberOfGraphPoints NumberOfDataPoints { get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; } set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; } }

        /// <summary>
        /// If <see cref="NumberOfDataPoints"/> is NumberOfGraphPoints::UserSpecified, this value, which is greater than or equal to 16, is the UserSpecified number.
        /// </summary>
        public int NumberOfDataPointsCount { get { return Instance.NumberOfDataPointsCount; } set { Instance.NumberOfDataPointsCount = value; } }

		/// <summary>
		/// Returns the number of channels in this graph.
		/// </summary>
		public int ChannelCount { get { return Instance.ChannelCount; } }

		/// <summary>
		/// Returns the list of channel names this graph.
		/// </summary>
		public string[] ChannelNames { get { return Instance.ChannelNames; } }

		/// <summary>
		/// Resets the default horizontal and vertical limits of the graph.
		/// </summary>
		public void FitDataToView()
		{
			// This takes no arguments and keeps no state here. Repeated calls all go to Instance.
			Instance.FitDataToView();
		}

		/// <summary>
		/// Returns a collection of trace style objects that correspond to individual data channels (acquisition traces, and sequence traces).
		/// </summary>
		/// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
		/// <param name="dataIndex">index into the above dataType.</param>
		/// <param name="axis">Left or right Y-axis.</param>
		/// <returns>Collection of XYResultTraceStyle.</returns>
		public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
		{
			// A new collection wrapper is made on every call. Styles changed through one
			// collection reach Instance, but this code keeps no cached copy.
			return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
		}

		/// <summary>
		/// Clear data from the given index.
		/// </summary>
		/// <param name="index">One-based index (starting at 1).</param>
		public void ClearData(int index)
		{
			// index is one-based, as the parameter text states, and is forwarded unchanged. A zero
			// or negative index is not rejected here.
			Instance.ClearData(index);
		}

		/// <summary>
		/// Clear data from the given index for the specified SourceDataType.
		/// </summary>
		/// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
		/// <param name="index">One-based index (starting at 1).</param>
		public void ClearData(SourceDataType dataType, int index)
		{
			// This forwards the call like the single-argument form, with the data type added and
			// no range check on index.
			Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
		}

		/// <summary>
		/// Gets the SourceDataType of data in the 1-based index of this Result. 
		/// Only valid if IsDocked or IsSource is true or if it retrieve the results from the index function of a sequence result.
		/// </summary>
		/// <param name="index">One-based index (starting at 1).</param>
		/// <returns>Acquisition or Sequence SourceDataType.</returns>
		public SourceDataType GetDataType(int index)
		{
			// index is forwarded without a range check. The summary above says when the result is
			// valid, but this code does not test IsDocked or IsSource before the call.
			return (SourceDataType)Instance.GetDataType(index);
		}

        /// <summary>
        /// Gets the 1-based index on this Result. 
        /// Only valid if IsDocked or IsSource is true.
        /// </summary>
        /// <param name="index">One-based index (starting at 1).</param>
        /// <returns>One-based index.</returns>
        public int GetDataIndex(int index)
		{
			// This has the same precondition as GetDataType. The IsDocked and IsSource state is
			// not checked here.
			return Instance.GetDataIndex(index);
		}

		/// <summary>
		/// Indicates whether the graph is visible atm.
		/// </summary>
		public bool IsVisible { get { return Instance.IsVisible; } }

		/// <summary>
		/// Gets the graph title object.
		/// </summary>
		public GraphTitle Title { get { return new GraphTitle(Instance.Title); } }

		/// <summary>
		/// Gets the result that generates this graph.
		/// </summary>
		public DynamicResultGraph Result { get { return new DynamicResultGraph(Instance.Result); } }

		/// <summary>
		/// The input identifier that applies to the data in this graph.
		/// </summary>
		public TelviRixInputSelection Input { get { return (TelviRixInputSelection)Instance.Input; } }
		/// <summary>
		/// Gets the list of derived results that are available to this block.
		/// </summary>
		public MeasurementResultTypeEnum[] DerivedResultTypes
		{
			get
			{
				List<MeasurementResultTypeEnum> l = new List<MeasurementResultTypeEnum>();
				// Each read of DerivedResultTypes fetches the list from Instance again and
				// converts it, so callers get a fresh array every time. A loop that reads the
				// property on every pass repeats the COM call and the conversion each time.
				foreach (var l_loopVariable in Instance.DerivedResultTypes)
				{
					// Every element goes through ToEnum in the order Instance yields them, so the
					// result keeps that order and any duplicates. If ToEnum throws on a value, the
					// whole property read throws and no partial array is returned.
					l.Add(l_loopVariable.ToEnum());
				}

				// An empty source list gives an empty array, never null.
				return l.ToArray();
			}

		}

		/// <summary>
		/// Gets the names of DerivedResultTypes.
		/// </summary>
		public string[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }

		/// <summary>
		/// Timestamp of the Date & Time stamp.
		/// </summary>
		public DateTime TimeStamp { get { return Instance.TimeStamp; } }

		/// <summary>
		/// Offline result message.
		/// </summary>
		public string Message { get { return Instance.Message; } }

		/// <summary>
		/// Shows/focuses a graph.
		/// </summary>
		public void Show()
		{
			// This forwards the call to Instance, with no check of IsVisible first.
			Instance.Show();
		}

		/// <summary>
		/// Same as CopyToClipboard but with a user provided filename.
		/// </summary>
		/// <param name="filename">Some valid windows filename with .PNG/.WMF/.BMP extension.</param>
        /// <param name="type">The type of image, if set to Unknown use extension.</param>
		public void Save(string filename, GraphImageType type)
		{
			// type is forwarded as given, and this code does not compare it with the file
			// extension.
			Instance.Save(filename, (DalleVex.API.GraphImageType)type);
		}

		/// <summary>
		/// Same as CopyToClipboard but with a user provided filename.
		/// </summary>
		/// <param name="filename">Some valid windows filename with .PNG/.WMF/.BMP extension.</param>
        /// <param name="type">The type of image, if set to Unknown use extension.</param>
		/// <param name="width"> When saving the image as png,the image will be the size specified by the width and height. This parameter will be ignored when saving as WMF or BMP.</param>
		/// <param name="height"> When saving the image as png,the image will be the size specified by the width and height. This parameter will be ignored when saving as WMF or BMP.</param>
		public void Save(string filename, GraphImageType type, int width, int height)
		{
			// width and height are forwarded without checks here, so zero or negative sizes go to
			// Instance unchanged.
			Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
		}

        /// <summary>
        /// Export the graph in the given format.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="format">The format for the file. If none is selected, defaults to CSV.</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            // format is forwarded as given. Any default choice of format happens inside Instance,
            // not here.
            Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

		/// <summary>
		/// This forwards the clipboard copy to Instance. The Save overloads write the same kind of
		/// image to a file instead.
		/// </summary>
		public void CopyToClipboard()
		{
			Instance.CopyToClipboard();
		}

		/// <summary>
		/// Add a derived result.
		/// </summary>
		/// <param name="derivedResultType">The derived result to add.</param>
		/// <returns>The results results object.</returns>
		public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
		{
			// The result is wrapped as a Graph, not as an ImpulseResponseWithWindowGraph. Members
			// that exist only on this class are not reachable through the returned object.
			return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
		}

		/// <summary>
		/// Add a derived result.
		/// </summary>
		/// <param name="derivedResultTypeName">The derived result name to add.</param>
		/// <returns>The results results object.</returns>
		public Graph AddDerivedResult(string derivedResultTypeName)
		{
			// The name is forwarded as a plain string with no check here. An unknown or empty name
			// is left to Instance to reject.
			return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
		}

		/// <summary>
		/// Sets the zoom and pan to the original setting for acquisition and sequence results graphs. It has no effect otherwise.
		/// </summary>
        public void SetZoomPanToOriginal()
        {
            // The summary states this has no effect on results that are not acquisition or
            // sequence graphs. This code calls Instance in every case.
            Instance.SetZoomPanToOriginal();
        }

		/// <summary>
		/// The name of this result.
		/// </summary>
		public string Name { get { return Instance.Name; } set { Instance.Name = value; } }

		/// <summary>
		/// True if the result is valid.
		/// </summary>
		public bool IsValid { get { return Instance.IsValid; } }

		/// <summary>
		/// The original view type.
		/// </summary>
		public MeasurementResultTypeEnum ViewType { get { return Instance.ViewType.ToEnum(); } }

		/// <summary>
		/// Checked result.
		/// </summary>
		public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }

		/// <summary>
		/// Indicates that this Result is a source for other results and has at leas one derived result undocked.
		/// </summary>
		public bool IsSource { get { return Instance.IsSource; } }

		/// <summary>
		/// Is this a derived graph?
		/// </summary>
		public bool IsDerived { get { return Instance.IsDerived; } }

		/// <summary>
		/// Is the graph currently docked in a Sequence Result window?
		/// </summary>
		public bool IsDocked { get { return Instance.IsDocked; } }

		/// <summary>
		/// Brings the docked window to the front and gives it focus.  Can only be called if IsDocked returns
		/// true;
		/// </summary>
		public void Dock()
		{
			// This code does not check IsDocked before the call, so the precondition in the
			// summary is left to Instance.
			Instance.Dock();
		}

		/// <summary>
		/// Removes the window from the dockable area, making it a floating window without a parent. Can
		/// only be called if IsDocked returns true.
		/// </summary>
		public void Undock()
		{
			// As with Dock, IsDocked is not checked here before forwarding the call.
			Instance.Undock();
		}

		/// <summary>
		/// The import/export specification.
		/// </summary>
		public string[] ExportDataSpecifications { get { return Instance.ExportDataSpecifications; } }

        /// <summary>
        /// An XML string of the export settings.
        /// </summary>
        public string ExportSpecification { get { return Instance.ExportSpecification; } set { Instance.ExportSpecification = value; } }

        /// <summary>
        /// Create an export specification object.
        /// </summary>
        /// <returns>An export specification object.</returns>
        public XyDataExportSpecification CreateExportSpecification()
        {
            // A new specification wrapper is made on every call. It is not linked to the
            // ExportSpecification string property by this code.
            return new XyDataExportSpecification(Instance.CreateExportSpecification());
        }

        /// <summary>
        /// Save data to a file using the current settings.
        /// </summary>
        /// <param name="fileName">The file name for the exports.</param>
        /// <param name="xUnit">The units for exported x values.</param>
        /// <param name="yUnit">The units for exported y values.</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            // This overload and the longer ones below take unit strings instead of an export
            // specification. Each forwards to the overload of Instance with the same arguments.
            Instance.ExportData(fileName, xUnit, yUnit);
        }

        /// <summary>
        /// Export the data contained in the graph.
        /// </summary>
        /// <param name="fileName">The file name for the exports.</param>
        /// <param name="xUnit">The units for exported x values.</param>
        /// <param name="yUnit">The units for exported y values.</param>
		/// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
		/// <param name="dataIndex">index into the above dataType.</param>
        public void ExportData(string fileName, string xUnit, string yUnit,
            SourceDataType dataType, int dataIndex)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Export the data contained in the graph.
        /// </summary>
        /// <param name="fileName">The file name for the exports.</param>
        /// <param name="xUnit">The units for exported x values.</param>
        /// <param name="yUnit">The units for exported y values.</param>
		/// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
		/// <param name="dataIndex">index into the above dataType.</param>
		/// <param name="axis">Left or Right Y-axis.</param>
        public void ExportData(string fileName, string xUnit, string yUnit,
            SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Export the data contained in the graph.
        /// </summary>
        /// <param name="fileName">The file name for the exports.</param>
        /// <param name="xUnit">The units for exported x values.</param>
        /// <param name="yUnit">The units for exported y values.</param>
		/// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
		/// <param name="dataIndex">index into the above dataType.</param>
		/// <param name="axis">Left or Right Y-axis.</param>
		/// <param name="append">Append to an existing file or overwrite.</param>
        public void ExportData(string fileName, string xUnit, string yUnit,
            SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Load export settings from a file.
        /// </summary>
        /// <param name="fileName">The filename.</param>
        /// <param name="replaceIfExists">Indicates whether to overwrite the current settings.</param>
        /// <returns>The export settings loaded from the file.</returns>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // A new XyDataExportSpecification wrapper is returned on every call. replaceIfExists
            // is forwarded unchanged.
            return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// Save the selected SourceDataTypes to a file.
        /// </summary>
        /// <param name="fileName">The filename used for export.</param>
        /// <param name="exportSpecification">An XML string of the these settings.</param>
        public void ExportData(string fileName, string exportSpecification)
		{
			// exportSpecification is forwarded as a raw string and is not parsed or checked here.
			Instance.ExportData(fileName, exportSpecification);
		}

		/// <summary>
		/// Creates a new API.XYImportData instance and populates it with all graph data for this XY graph.
		/// </summary>
		/// <param name="xUnit">The unit in which to read the X Values</param>
		/// <param name="yUnit">The unit in which to read the Y Values</param>
		public XYImportData CreateImportDataObject(string xUnit, string yUnit)
		{
			// The xUnit and yUnit strings are forwarded unchecked, and the returned object is a
			// new wrapper each time.
			return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
		}

		/// <summary>
		/// Imports the data into the XY Graph
		/// </summary>
		/// <param name="importData">The import data object</param>
		public void ImportData(XYImportData importData)
		{
			// The wrapped object is unwrapped through importData.Instance. A null importData
			// therefore throws a NullReferenceException here, before Instance.ImportData is
			// reached.
			Instance.ImportData(importData.Instance);
		}

		/// <summary>
		/// import an xy file of the specified axis
		/// </summary>
		public void ImportData(string fileName, VerticalAxis axis)
		{
			// The file name and axis are forwarded unchanged, so a missing file is reported by
			// Instance.
			Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
		}

        /// <summary>
        /// Save the entire acquisition or a sequence trace as a Microsoft Wav file.
        /// </summary>
        /// <param name="fileName">The filename used for export.</param>
        /// <param name="audioFileType">The file audio type.</param>
        /// <param name="bitDepth">The bit depth.</param>
        /// <param name="dataType">Acquisition or Sequence SourceDataType.</param>
        /// <param name="dataIndex">index into the above dataType.</param>
        /// <param name="replaceFileIfExists">Replace the file if it already exists.</param>
        public void ExportWav(string fileName, FileAudioType audioFileType,
			SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists)
		{
			// All six arguments are passed in the same order that Instance takes them.
			// replaceFileIfExists is left to Instance to honour, and this code does not check the
			// file.
			Instance.ExportWav(fileName, (DalleVex.API.FileAudioType)audioFileType, (DalleVex.API.SavedAcquisitionBitDepthType)bitDepth, (DalleVex.API.SourceDataType)dataType, dataIndex, replaceFileIfExists);
		}
	}
}
