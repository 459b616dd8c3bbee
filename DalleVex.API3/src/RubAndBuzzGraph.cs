using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// The Rub And Buzz Graph.
    /// </summary>
    [ComVisible(true),
     ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class RubAndBuzzGraph
    {
        /// <summary>
        /// Every member below casts this one object to a different interface (IXYGraph,
        /// IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph,
        /// IDockableWindowBase, IXYGraphExport, IXYGraphDataImport). The instance passed in must
        /// implement all of them, or the affected member throws InvalidCastException when it is
        /// called.
        /// </summary>
        internal IRubAndBuzzGraph Instance { get; }

        /// <summary>
        /// The constructor is internal, so only this assembly can wrap an instance. The argument is
        /// stored without a null check, and a null instance only fails on the first member access.
        /// </summary>
        internal RubAndBuzzGraph(IRubAndBuzzGraph instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Returns or sets the rub and buzz high pass filter factor (10/percent)
        /// </summary>
        /// <remarks>
        /// The valid range extends from 1-20.
        /// </remarks>
        public int HPFactor
        {
            get { return Instance.HPFactor; }
            // The value is forwarded unchanged. The 1-20 range in the remarks is not checked in
            // this wrapper, so out-of-range values reach the underlying graph as given.
            set { Instance.HPFactor = value; }
        }






        /// <summary>
        /// Gets the XY points as coordinates for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="xUnit">The x unit.</param>
        /// <param name="yUnit">The y unit.</param>
        /// <returns>An array of GraphPoint in xUnit and yUnit respectively.</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The overloads taking InputChannelIndex and the ones taking int forward to separate
            // overloads of the underlying interface. Both pairs must stay in step when their
            // signatures change.
            return ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the XY points as coordinates for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="xUnit">The x unit.</param>
        /// <param name="yUnit">The y unit.</param>
        /// <returns>An array of GraphPoint in xUnit and yUnit respectively.</returns>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the XY points as coordinates for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of GraphPoint in native units.</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the XY points as coordinates for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of GraphPoint in native units.</returns>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the data points as a text for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="xUnit">The x unit.</param>
        /// <param name="yUnit">The y unit.</param>
        /// <returns>An array of GraphStringPoint in xUnit and yUnit respectively.</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the data points as a text for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="xUnit">The x unit.</param>
        /// <param name="yUnit">The y unit.</param>
        /// <returns>An array of GraphStringPoint in xUnit and yUnit respectively.</returns>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the data points as a text for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of GraphStringPoint in native units.</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the data points as a text for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of GraphStringPoint in native units.</returns>
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of double values.</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of double values.</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="xUnit">The X unit.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="xUnit">The X unit.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of string values.</returns>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of string values.</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="xUnit">The x unit.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="xUnit">The x unit.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of double values.</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of double values.</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="yUnit">The Y unit.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="yUnit">The Y unit.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of string values.</returns>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <returns>An array of string values.</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="yUnit">The y unit.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="acquisitionNumber">The acquisition number</param>
        /// <param name="yUnit">The y unit.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Returns x and y data.
        /// </summary>
        /// <param name="dataType">The type of data to get.</param>
        /// <param name="dataIndex">The index of the data to get.</param>
        /// <returns>The XYValues.</returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            // The raw data from IXYGraph is wrapped in a new XYValues on each call.
            return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }

        /// <summary>
        /// Returns x and y data.
        /// </summary>
        /// <param name="dataType">The type of data to get.</param>
        /// <param name="dataIndex">The index of the data to get.</param>
        /// <param name="numberOfGraphPoints">The number of points to get.</param>
        /// <param name="pointCount">The point count to be used if numberOfGraphPoints is Specified</param>
        /// <returns>The XYValues in the specified ranges.</returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            // pointCount goes along with numberOfGraphPoints. Going by the parameter docs, it only
            // applies when numberOfGraphPoints asks for a specified count.
            return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }

        /// <summary>
        /// Return information on whether or not data is present on a specified axis.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="dataIndex">Index of the data.</param>
        /// <param name="axis">The axis.</param>
        /// <returns>true if there is data associated with the specified trace on the specified axis, false otherwise.</returns>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }









        /// <summary>
        /// Gets or sets a value indicating whether or not the graph should track the first limit channel.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [track first limit channel]; otherwise, <c>false</c>.
        /// </value>
        public bool TrackFirstLimitChannel
        {
            get { return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; }
            set { ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
        }

        /// <summary>
        /// Returns the values of the lower limit.
        /// </summary>
        public GraphLimit LowerLimit
        {
            // A new GraphLimit wrapper is created on every read, so two reads give different
            // objects even when they wrap the same limit.
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit); }
        }

        /// <summary>
        /// Returns the values of the upperlimit.
        /// </summary>
        public GraphLimit UpperLimit
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit); }
        }

        /// <summary>
        /// Returns the values of the right lower limit.
        /// </summary>
        public GraphLimit LowerLimitRight
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight); }
        }

        /// <summary>
        /// Returns the values ot the right upper limit.
        /// </summary>
        public GraphLimit UpperLimitRight
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight); }
        }

        /// <summary>
        /// Returns or sets the failure condition.
        /// </summary>
        public FailureConditionType FailureCondition
        {
            get { return (FailureConditionType)((IXYGraphWithLimits)Instance).FailureCondition; }
            set { ((IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; }
        }

        /// <summary>
        /// Clears the current limit settings
        /// </summary>
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)Instance).ClearLimits();
        }








        /// <summary>
        /// Turn On and Off Cursors on this panel.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show cursors]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowCursors
        {
            get { return ((IBaseXYGraph)Instance).ShowCursors; }
            set { ((IBaseXYGraph)Instance).ShowCursors = value; }
        }

        /// <summary>
        /// A new DeltaCursor wrapper is returned on each read. Compare cursor state through its
        /// members, not by reference.
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get { return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor); }
        }

        public XYCursor PrimaryCursor
        {
            get { return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor); }
        }

        public XYCursor SecondaryCursor
        {
            get { return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor); }
        }

        /// <summary>
        /// Like the other wrapper-returning properties, each read creates a new GraphAxis, so
        /// reference equality between reads never holds.
        /// </summary>
        public GraphAxis LeftAxis
        {
            get { return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis); }
        }

        public GraphAxis RightAxis
        {
            get { return new GraphAxis(((IBaseXYGraph)Instance).RightAxis); }
        }







        /// <summary>
        /// Gets a value indicating whether or not the right axis displays a result that is defined.
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            get { return ((IBaseXYGraph)Instance).IsRightAxisResultDefined; }
        }

        /// <summary>
        /// Returns a new wrapper on every read whether or not IsRightAxisResultDefined is true.
        /// This wrapper does no check of its own.
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            get { return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult); }
        }

        /// <summary>
        /// Gets a value indicating whether or not the right axis shows result data or not.
        /// </summary>
        public bool IsRightAxisResult
        {
            get { return ((IBaseXYGraph)Instance).IsRightAxisResult; }
        }

        /// <summary>
        /// Gets the type of the vertical axis.
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            get { return (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType; }
        }

        /// <summary>
        /// Gets the XY points as coordinates for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="xUnit">The x unit.</param>
        /// <param name="yUnit">The y unit.</param>
        /// <returns>An array of GraphPoint in xUnit and yUnit respectively.</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // These overloads without acquisitionNumber go to IBaseXYGraph, while the ones with it
            // go to IXYGraph. The same names resolve through two different interfaces.
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the XY points as coordinates for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="xUnit">The x unit.</param>
        /// <param name="yUnit">The y unit.</param>
        /// <returns>An array of GraphPoint in xUnit and yUnit respectively.</returns>
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the XY points as coordinates for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of GraphPoint in native units.</returns>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the XY points as coordinates for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of GraphPoint in native units.</returns>
        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the data points as a text for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="xUnit">The x unit.</param>
        /// <param name="yUnit">The y unit.</param>
        /// <returns>An array of GraphStringPoint in xUnit and yUnit respectively.</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the data points as a text for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="xUnit">The x unit.</param>
        /// <param name="yUnit">The y unit.</param>
        /// <returns>An array of GraphStringPoint in xUnit and yUnit respectively.</returns>
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the data points as a text for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of GraphStringPoint in native units.</returns>
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the data points as a text for a specific left axis data set.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of GraphStringPoint in native units.</returns>
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="unit">The X unit.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="unit">The X unit.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="unit">The X unit.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the X values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="unit">The X unit.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of double values.</returns>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="unit">The Y unit.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the Y values as text for the specified trace.
        /// </summary>
        /// <param name="ch">The channel index.</param>
        /// <param name="unit">The Y unit.</param>
        /// <returns>An array of string values.</returns>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <returns>An array of double values.</returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            // The GetAll* overloads forward to IBaseXYGraph's GetAllXValues and GetAllYValues, not
            // to GetXValues and GetYValues. Keep the two families distinct when editing.
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Export data to a file using the specified export specification.
        /// </summary>
        /// <param name="fileName">The name of the file.</param>
        /// <param name="exportSpecification">The export specification.</param>
        /// <param name="selectedChannels">The S channels.</param>
        /// <param name="dataType">The type of data to export.</param>
        /// <param name="dataIndex">The index of the data to export.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Export data to a file using the specified export specification.
        /// </summary>
        /// <param name="fileName">The name of the file.</param>
        /// <param name="exportSpecification">The export specification.</param>
        /// <param name="selectedChannels">The S channels.</param>
        /// <param name="dataType">The type of data to export.</param>
        /// <param name="dataIndex">The index of the data to export.</param>
        /// <param name="axis">Which axis to export.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Export data to a file using the specified export specification.
        /// </summary>
        /// <param name="fileName">The name of the file.</param>
        /// <param name="exportSpecification">The export specification.</param>
        /// <param name="selectedChannels">The S channels.</param>
        /// <param name="dataType">The type of data to export.</param>
        /// <param name="dataIndex">The index of the data to export.</param>
        /// <param name="axis">Which axis to export.</param>
        /// <param name="append">The append.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        ///  Set the state of one channel to be visible or not
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }

        /// <summary>
        ///  Set the state of one channel to be visible or not
        /// </summary>
        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// Get the visible state of a channel
        /// </summary>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// Get the visible state of a channel
        /// </summary>
        public bool GetChannelVisible(int ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }

        /// <summary>
        /// Sets the result on the right axis.
        /// </summary>
        /// <param name="resultType">Type of the result.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(MeasurementResultTypeExtensions.ToMeasurementResultType(resultType));
        }

        /// <summary>
        /// Defines the right axis result.
        /// </summary>
        /// <param name="resultType">The type of result to use.</param>
        /// <param name="input">The input.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(MeasurementResultTypeExtensions.ToMeasurementResultType(resultType), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        /// Clear the right axis result.
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)Instance).ClearRightAxisResult();
        }

        /// <summary>
        /// Defines the derived right axis result.
        /// </summary>
        /// <param name="sourceResultType">The source result type.</param>
        /// <param name="derivedResultType">The derived result type.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(MeasurementResultTypeExtensions.ToMeasurementResultType(sourceResultType), MeasurementResultTypeExtensions.ToMeasurementResultType(derivedResultType));
        }

        /// <summary>
        /// Defines the derived right axis result.
        /// </summary>
        /// <param name="sourceResultType">The source result type.</param>
        /// <param name="sourceResultInput">The source result input.</param>
        /// <param name="derivedResultType">The derived result type.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(MeasurementResultTypeExtensions.ToMeasurementResultType(sourceResultType), (DalleVex.API.TelviRixInputSelection)sourceResultInput, MeasurementResultTypeExtensions.ToMeasurementResultType(derivedResultType));
        }













        public GraphAxis XAxis
        {
            // XAxis and YAxis come from IXYGraphSettings, while LeftAxis and RightAxis come from
            // IBaseXYGraph. They are separate casts and separate wrappers.
            get { return new GraphAxis(((IXYGraphSettings)Instance).XAxis); }
        }

        public GraphAxis YAxis
        {
            get { return new GraphAxis(((IXYGraphSettings)Instance).YAxis); }
        }

        public bool LegendVisible
        {
            get { return ((IXYGraphSettings)Instance).LegendVisible; }
            set { ((IXYGraphSettings)Instance).LegendVisible = value; }
        }

        public bool ShowMarkers
        {
            get { return ((IXYGraphSettings)Instance).ShowMarkers; }
            set { ((IXYGraphSettings)Instance).ShowMarkers = value; }
        }

        public bool ShowXLabels
        {
            get { return ((IXYGraphSettings)Instance).ShowXLabels; }
            set { ((IXYGraphSettings)Instance).ShowXLabels = value; }
        }

        public bool ShowYLabels
        {
            get { return ((IXYGraphSettings)Instance).ShowYLabels; }
            set { ((IXYGraphSettings)Instance).ShowYLabels = value; }
        }

        public ShowIndicatorsType ShowIndicators
        {
            get { return (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators; }
            set { ((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        }

        public int AcquisitionCount
        {
            // Read-only. It reflects how many acquisitions the graph holds, as reported by the
            // settings interface.
            get { return ((IXYGraphSettings)Instance).AcquisitionCount; }
        }

        public NumberOfGraphPoints NumberOfDataPoints
        {
            get { return (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        }

        /// <summary>
        /// NumberOfDataPointsCount is set separately from NumberOfDataPoints. Both are forwarded as
        /// given.
        /// </summary>
        public int NumberOfDataPointsCount
        {
            get { return ((IXYGraphSettings)Instance).NumberOfDataPointsCount; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
        }

        public int ChannelCount
        {
            get { return ((IXYGraphSettings)Instance).ChannelCount; }
        }

        public string[] ChannelNames
        {
            get { return ((IXYGraphSettings)Instance).ChannelNames; }
        }

        public void FitDataToView()
        {
            ((IXYGraphSettings)Instance).FitDataToView();
        }

        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // A new XYTraceStyleCollection is created for each call. Holding one does not stay
            // tied to later calls.
            return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }

        /// <summary>
        /// This overload passes only an index. The overload that also takes a SourceDataType
        /// narrows which data is cleared.
        /// </summary>
        public void ClearData(int index)
        {
            ((IXYGraphSettings)Instance).ClearData(index);
        }

        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        }

        /// <summary>
        /// GetDataType and GetDataIndex take the same index, so together they describe one data
        /// entry.
        /// </summary>
        public SourceDataType GetDataType(int index)
        {
            return (SourceDataType)((IXYGraphSettings)Instance).GetDataType(index);
        }

        public int GetDataIndex(int index)
        {
            return ((IXYGraphSettings)Instance).GetDataIndex(index);
        }













        /// <summary>
        /// True if the graph window is visible on the display.
        /// </summary>
        public bool IsVisible
        {
            // Read-only here. Call Show to display the window; this property only reports its
            // state.
            get { return ((IGraph)Instance).IsVisible; }
        }

        public GraphTitle Title
        {
            // A new GraphTitle is created on every read.
            get { return new GraphTitle(((IGraph)Instance).Title); }
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        public DynamicResultGraph Result
        {
            // A new DynamicResultGraph is created on every read.
            get { return new DynamicResultGraph(((IGraph)Instance).Result); }
        }

        /// <summary>
        /// Gets the input.
        /// </summary>
        /// <value>The input.</value>
        public TelviRixInputSelection Input
        {
            get { return (TelviRixInputSelection)((IGraph)Instance).Input; }
        }

        /// <summary>
        /// Gets the derived result types.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // A new list and array are built on every read. Callers who read this property in
                // a loop pay for the conversion each time, and two reads never return the same
                // array object.
                var types = new System.Collections.Generic.List<MeasurementResultTypeEnum>();

                // Each element is converted to MeasurementResultTypeEnum one at a time, so the
                // result keeps the order of the underlying collection. If that collection is
                // empty, an empty array is returned, not null.
                foreach (DalleVex.API.MeasurementResultType resultType in ((IGraph)Instance).DerivedResultTypes)
                {
                    types.Add(resultType.ToEnum());
                }

                return types.ToArray();
            }
        }

        /// <summary>
        /// Gets the derived result type names.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            get { return ((IGraph)Instance).DerivedResultTypeNames; }
        }

        /// <summary>
        /// Gets the time stamp of when the measurement was last run.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return ((IGraph)Instance).TimeStamp; }
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        public string Message
        {
            get { return ((IGraph)Instance).Message; }
        }

        /// <summary>
        /// Shows the window associated with the graph.
        /// </summary>
        public void Show()
        {
            ((IGraph)Instance).Show();
        }

        /// <summary>
        /// Save the graphical to a file
        /// </summary>
        /// <param name="filename">The file name to save the graph.</param>
        /// <param name="type">The image type to save.</param>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <summary>
        /// Save the graphical to a file
        /// </summary>
        /// <param name="filename">The file name to save the graph.</param>
        /// <param name="type">The image type to save.</param>
        /// <param name="width">The width of the image to save.</param>
        /// <param name="height">The height of the image to save.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <summary>
        /// Save the graphical report to a file
        /// </summary>
        /// <param name="fileName">The file name to save the report.</param>
        /// <param name="format">The format to save the report.</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        /// <summary>
        /// Copy the graph to the clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }

        /// <summary>
        /// Adds the derived result.
        /// </summary>
        /// <param name="derivedResultType">Type of the derived result.</param>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The result is wrapped as a plain Graph, not as a RubAndBuzzGraph, so only Graph
            // members are available on the derived result.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        /// <summary>
        /// Adds the a derived result.
        /// </summary>
        /// <param name="derivedResultTypeName">Name of the derived result type.</param>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // The name is passed through as given. Valid names are the ones listed by
            // DerivedResultTypeNames.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }

        /// <summary>
        /// Sets the zoom pan to original.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }













        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { return ((ISequenceResultGraph)Instance).Name; }
            set { ((ISequenceResultGraph)Instance).Name = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value><c>true</c> if this instance is valid; otherwise, <c>false</c>.</value>
        public bool IsValid
        {
            get { return ((ISequenceResultGraph)Instance).IsValid; }
        }

        /// <summary>
        /// Gets the type of the view.
        /// </summary>
        /// <value>The type of the view.</value>
        public MeasurementResultTypeEnum ViewType
        {
            // ViewType is converted with ToEnum, so callers see MeasurementResultTypeEnum rather
            // than the underlying result type.
            get { return ((ISequenceResultGraph)Instance).ViewType.ToEnum(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Graph"/> is checked.
        /// </summary>
        /// <value><c>true</c> if checked; otherwise, <c>false</c>.</value>
        public bool Checked
        {
            get { return ((ISequenceResultGraph)Instance).Checked; }
            set { ((ISequenceResultGraph)Instance).Checked = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is source.
        /// </summary>
        /// <value><c>true</c> if this instance is source; otherwise, <c>false</c>.</value>
        public bool IsSource
        {
            get { return ((ISequenceResultGraph)Instance).IsSource; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is derived.
        /// </summary>
        /// <value><c>true</c> if this instance is derived; otherwise, <c>false</c>.</value>
        public bool IsDerived
        {
            get { return ((ISequenceResultGraph)Instance).IsDerived; }
        }













        /// <summary>
        /// Returns a value indicating whether a control, window, or form is docked.
        /// </summary>
        public bool IsDocked
        {
            // Read-only. Use Dock and Undock to change the state.
            get { return ((IDockableWindowBase)Instance).IsDocked; }
        }

        /// <summary>
        /// Returns a control, window, or form back to the main application window.
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }

        /// <summary>
        /// Undocks a control, form, or window from the main application window.
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }













        /// <summary>
        /// Gets the names of the available export specifications.
        /// </summary>
        public string[] ExportDataSpecifications
        {
            get { return ((IXYGraphExport)Instance).ExportDataSpecifications; }
        }

        /// <summary>
        /// Gets or sets the export specification.
        /// </summary>
        public string ExportSpecification
        {
            get { return ((IXYGraphExport)Instance).ExportSpecification; }
            set { ((IXYGraphExport)Instance).ExportSpecification = value; }
        }

        public XyDataExportSpecification CreateExportSpecification()
        {
            // Each call creates a new specification object through the underlying export
            // interface, then wraps it.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        }

        /// <summary>
        /// Exports an XYGraph to a file on the local disk.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }

        /// <summary>
        /// Exports XYGraph data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="xUnit">The x unit.</param>
        /// <param name="yUnit">The y unit.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataIndex">Index of the data.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Exports XYGraph data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="xUnit">The x unit.</param>
        /// <param name="yUnit">The y unit.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataIndex">Index of the data.</param>
        /// <param name="axis">The data that is associated with the left or right vert axis.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports XYGraph data.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="xUnit">The x unit.</param>
        /// <param name="yUnit">The y unit.</param>
        /// <param name="dataType">Type of the data.</param>
        /// <param name="dataIndex">Index of the data.</param>
        /// <param name="axis">The data that is associated with the left or right vert axis.</param>
        /// <param name="append">The append.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Loads an export specification from a file.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // replaceIfExists is forwarded unchanged. The handling of an existing specification
            // with the same name is left to the underlying export interface.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// Exports data to a file using the specified export specification.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }














        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // The units given here are passed to the underlying factory. The returned XYImportData
            // is then fed back into ImportData through its Instance.
            return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// Imports the data.
        /// </summary>
        /// <param name="importData">The import data.</param>
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }

        /// <summary>
        /// Import trace from file
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
    }
}
