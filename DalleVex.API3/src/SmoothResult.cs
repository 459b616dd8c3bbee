using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Graph object for XY Smoothing graphs
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class SmoothResult
    {
        /// <summary>
        /// The underlying graph object that every member below forwards to. It is set once in the
        /// constructor and never replaced, so all wrappers handed out by this object refer to the
        /// same graph.
        /// </summary>
        internal API.ISmoothResult Instance { get; }
        /// <summary>
        /// Internal, so COM and outside callers cannot create this wrapper directly. They get it
        /// from other wrapper objects that already hold an API.ISmoothResult.
        /// </summary>
        internal SmoothResult(API.ISmoothResult instance)
        {
            // The instance is stored without a null check. A null here would only surface later,
            // as a NullReferenceException on the first member access.
            Instance = instance;
        }

        /// <summary>
        /// Gets or sets the octave smoothing amount
        /// </summary>
        public OctaveSmoothingType OctaveSmoothing
        {
            // Reads and writes go straight through with no caching. A value set here is visible at
            // once through any other wrapper around the same instance.
            get { return (OctaveSmoothingType)Instance.OctaveSmoothing; }
            set { Instance.OctaveSmoothing = (DalleVex.API.OctaveSmoothingType)value; }
        }

        #region IXYGraph interface functions and properties


        /// <summary>
        /// Gets y-values for a specific channel and acquisition number.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="xUnit">The 'x' unit to use.</param>
        /// <param name="yUnit">The 'y' unit to use.</param>
        /// <param name="axis">The axis that contains the data</param>
        /// <returns></returns>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This overload and the int overload below forward to the same-named call. A COM
            // client can pass either the enum or a plain channel number and reach the same
            // underlying data.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets y-values for a specific channel and acquisition number.
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="xUnit">The 'x' unit to use.</param>
        /// <param name="yUnit">The 'y' unit to use.</param>
        /// <param name="axis">The axis that contains the data</param>
        /// <returns></returns>
        public API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The int form does no range check of its own. Any out-of-range channel number is
            // passed through unchanged, and the underlying graph decides what happens.
            return Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets y-values for a specific channel and using the default x unit
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="axis">The axis that contains the data</param>
        /// <returns></returns>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // Without units, the underlying graph chooses which x and y units the points are
            // reported in.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Gets y-values for a specific channel and using the default x unit
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="axis">The axis that contains the data</param>
        /// <returns></returns>
        public API.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the int counterpart of the overload above, kept so late-bound COM callers
            // without the enum type can use it.
            return Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the full string y-values
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="xUnit">The 'x' unit to use.</param>
        /// <param name="yUnit">The 'y' unit to use.</param>
        /// <param name="axis">The axis that contains the data</param>
        /// <returns></returns>
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // Returns the formatted text form of each point rather than the numbers. The caller
            // gets whatever formatting the underlying graph applies for the given units.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the full string y-values
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="xUnit">The 'x' unit to use.</param>
        /// <param name="yUnit">The 'y' unit to use.</param>
        /// <param name="axis">The axis that contains the data</param>
        /// <returns></returns>
        public API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This is the int-channel counterpart of the text overload above.
            return Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the full string y-values
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="axis">The axis that contains the data</param>
        /// <returns></returns>
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the text form using the graph's default units.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the full string y-values
        /// </summary>
        /// <param name="ch">Channel index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="axis">The axis that contains the data</param>
        /// <returns></returns>
        public API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the int-channel counterpart of the default-unit text overload.
            return Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the x-values for a specific channel and acquisition number using the graph's default x-unit.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // The x and y arrays come from separate calls. Pairing them by index assumes both
            // calls see the same acquisition state.
            return Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the x-values for a specific channel and acquisition number using the graph's default x-unit.
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the x-values for a specific channel and acquisition number using the specified x-unit.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // The xUnit string goes to the underlying graph unchecked. An unknown unit name is
            // handled there, not here.
            return Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the x-values for a specific channel and acquisition number using the specified x-unit.
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="acquisitionNumber"></param>
        /// <param name="xUnit"></param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string x-values for a specific channel and acquisition number using the default unit
        /// </summary>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string x-values for a specific channel and acquisition number using the default unit
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string x-values for a specific channel and acquisition number using the specified unit
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="acquisitionNumber"></param>
        /// <param name="xUnit"></param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // This is the text counterpart of GetXValues with an explicit unit.
            return Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string x-values for a specific channel and acquisition number using the specified unit
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the y-values for a specific channel and acquisition number using the graph's default y-unit.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the y-values for a specific channel and acquisition number using the graph's default y-unit.
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the y-values for a specific channel and acquisition number using the specified y-unit.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // The yUnit string goes to the underlying graph unchecked, as in the x-unit overloads.
            return Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the y-values for a specific channel and acquisition number using the specified y-unit.
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string y-values for a specific channel and acquisition number using the default unit
        /// </summary>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string y-values for a specific channel and acquisition number using the default unit
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string y-values for a specific channel and acquisition number using the specified unit
        /// </summary>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // This is the text counterpart of GetYValues with an explicit unit.
            return Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string y-values for a specific channel and acquisition number using the specified unit
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        #endregion

        #region IXYGraph interface functions and properties

        /// <summary>
        /// Gets the XY data for a specified Source Data Type, using all available graph points
        /// </summary>
        /// <param name="dataType">Source Type.  If Measurement was chosen, a dataIndex can also be supplied.</param>
        /// <param name="dataIndex">Data Index</param>
        /// <returns></returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            // A new XYValues wrapper is built on every call, so two calls never return the same
            // object even when the data has not changed.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }

        /// <summary>
        /// Same as the overload above, but the caller chooses the point-count mode. The pointCount
        /// value is passed along together with numberOfGraphPoints.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            // The wrapper is created fresh here too, so a result kept from an earlier call is not
            // refreshed when the graph changes.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }

        /// <summary>
        /// Check if the specified result has any data on the given axis.  This method
        /// is only useful for dual-axis graphs
        /// </summary>
        /// <param name="dataType">Source Type.  If Measurement was chosen, a dataIndex can also be supplied.</param>
        /// <param name="dataIndex">Data Index</param>
        /// <param name="axis"></param>
        /// <returns>True if the data contains points on the given axis</returns>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The query goes straight to the underlying graph with no local check that the graph
            // has a right axis.
            return Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }


        #endregion

        #region IXYGraphWithLimits interface functions and properties
        /// <summary>
        /// Set to true to use the high and low limits for the first channel as the defaults for all other channels.
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            // This value is read live from the underlying graph on every access.
            get { return Instance.TrackFirstLimitChannel; }
            // Setting this only passes the flag on. Any copying of the first channel's limits to
            // other channels happens in the underlying graph.
            set { Instance.TrackFirstLimitChannel = value; }
        }

        /// <summary>
        /// The low limit on the left vertical axis
        /// </summary>
        public GraphLimit LowerLimit { get { return new GraphLimit(Instance.LowerLimit); } }

        /// <summary>
        /// The high limit on the left vertical axis
        /// </summary>
        public GraphLimit UpperLimit { get { return new GraphLimit(Instance.UpperLimit); } }

        /// <summary>
        /// The low limit on the right vertical axis
        /// </summary>
        public GraphLimit LowerLimitRight { get { return new GraphLimit(Instance.LowerLimitRight); } }

        /// <summary>
        /// The high limit on the right vertical axis
        /// </summary>
        public GraphLimit UpperLimitRight { get { return new GraphLimit(Instance.UpperLimitRight); } }

        /// <summary>
        /// Gets or sets the criteria for a sequencer test to pass or fail based on the limits.
        /// </summary>
        public FailureConditionType FailureCondition { get { return (FailureConditionType)Instance.FailureCondition; } set { Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; } }

        /// <summary>
        /// Clear the graph's upper and lower limits.
        /// </summary>
        public void ClearLimits() { Instance.ClearLimits(); }
        #endregion

        #region IBaseXYGraph Interface functions and properties

        /// <summary>
        /// Gets whether the graph cursors are displayed.
        /// </summary>
        public bool ShowCursors { get { return Instance.ShowCursors; } set { Instance.ShowCursors = value; } }

        /// <summary>
        /// Gets the Delta Cursor for the XY Graph
        /// </summary>
        public DeltaCursor DeltaCursor { get { return new DeltaCursor(Instance.DeltaCursor); } }

        /// <summary>
        /// Gets the Primary Cursor for the XY Graph
        /// </summary>
        public XYCursor PrimaryCursor { get { return new XYCursor(Instance.PrimaryCursor); } }

        /// <summary>
        /// Gets the Secondary Cursor for the XY Graph
        /// </summary>
        public XYCursor SecondaryCursor { get { return new XYCursor(Instance.SecondaryCursor); } }

        /// <summary>
        /// Gets the left axis object
        /// </summary>
        public GraphAxis LeftAxis { get { return new GraphAxis(Instance.LeftAxis); } }

        /// <summary>
        /// Gets the right axis object
        /// </summary>
        public GraphAxis RightAxis { get { return new GraphAxis(Instance.RightAxis); } }

        /// <summary>
        /// Gets whether a right axis result is defined
        /// </summary>
        public bool IsRightAxisResultDefined { get { return Instance.IsRightAxisResultDefined; } }

        /// <summary>
        /// Derived result represented on the right axis
        /// </summary>
        public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph(Instance.RightAxisResult); } }

        /// <summary>
        /// True if this result is displayed on the right axis
        /// </summary>
        public bool IsRightAxisResult { get { return Instance.IsRightAxisResult; } }

        /// <summary>
        /// Returns the axis that this result is charted on
        /// </summary>
        public VerticalAxis VerticalAxisType { get { return (VerticalAxis)Instance.VerticalAxisType; } }

        #endregion

        #region IBaseXYGraph interface functions and properties

        /// <summary>
        /// Gets the x and y values for the specified trace.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="xUnit">Units of the X-values</param>
        /// <param name="yUnit">Units of the Y-values</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This group takes no acquisition number, unlike the similarly named overloads above.
            // It is a separate call on the underlying graph, not a default of zero.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// This is the int-channel counterpart of the overload above, with no doc block of its own.
        /// </summary>
        public API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the x and y values for the specified trace.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // This form uses the default units and has no acquisition number.
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// This is the int-channel counterpart, forwarded unchanged.
        /// </summary>
        public API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the full string x and y values for the specified trace.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="xUnit">Units of the X-values</param>
        /// <param name="yUnit">Units of the Y-values</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This is the text form with explicit units and no acquisition number.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// This is the int-channel counterpart of the text overload above.
        /// </summary>
        public API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the full string x and y values for the specified trace.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the text form with default units and no acquisition number.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// This is the int-channel counterpart of the default-unit text overload.
        /// </summary>
        public API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the x-values for the specified trace in the graph's default x-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the x-values for the specified trace and specified x-unit of the result.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="unit">Unit of the result's x-values.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the x-values for the specified trace in the graph's default x-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the x-values for the specified trace and specified x-unit of the result.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="unit">Unit of the result's x-values.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string x-values for the specified trace in the graph's default x-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string x-values for the specified trace and specified x-unit of the result
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="unit">Unit of the result's x-values.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string x-values for the specified trace in the graph's default x-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string x-values for the specified trace and specified x-unit of the result
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="unit">Unit of the result's x-values.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the y-values for the specified trace in the graph's default y-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the y-values for the specified trace and the specified y-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="unit">Unit of the result's y-values.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the y-values for the specified trace in the graph's default y-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the y-values for the specified trace and the specified y-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="unit">Unit of the result's y-values.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string y-values for the specified trace in the graph's default y-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string y-values for the specified trace and the specified y-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="unit">Unit of the result's y-values.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string y-values for the specified trace in the graph's default y-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the string y-values for the specified trace and the specified y-unit.
        /// </summary>
        /// <param name="ch">The index of the graph trace.</param>
        /// <param name="unit">Unit of the result's y-values.</param>
        /// <param name="axis">Axis that the values are displayed on</param>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the complete collection of x-values for a specific channel.
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            // This is a separate call from GetXValues on the underlying graph. Going by the name,
            // it returns the complete set of x-values rather than a reduced one.
            return Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the complete collection of x-values for a specific channel and unit.
        /// </summary>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the complete collection of x-values for a specific channel.
        /// </summary>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the complete collection of x-values for a specific channel and unit.
        /// </summary>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the complete collection of y-values for a specific channel.
        /// </summary>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            // This is the y-value counterpart of GetAllXValues, also forwarded unchanged.
            return Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the complete collection of y-values for a specific channel and unit.
        /// </summary>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the complete collection of y-values for a specific channel.
        /// </summary>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets the complete collection of y-values for a specific channel and unit.
        /// </summary>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports all or partial XY data to a file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="exportSpecification"></param>
        /// <param name="selectedChannels"></param>
        /// <param name="dataType"></param>
        /// <param name="dataIndex"></param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            // selectedChannels is declared ref with [In], so COM marshals the array to this method
            // only. Any change made by the callee is not copied back to the COM caller.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Exports all or partial XY data to a file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="exportSpecification"></param>
        /// <param name="selectedChannels"></param>
        /// <param name="dataType"></param>
        /// <param name="dataIndex"></param>
        /// <param name="axis"></param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // This overload is the same as above but adds the axis the exported data is taken
            // from.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports all or partial XY data to a file
        /// </summary>
        /// <param name="fileName">The file to export the data to</param>
        /// <param name="exportSpecification">An XYDataExportSpecification, either generated from CreateExportSpecification or loaded from a file</param>
        /// <param name="selectedChannels">an array of booleans indicating which of the graph traces to export</param>
        /// <param name="dataType">Source Type.  If Measurement was chosen, a dataIndex can also be supplied.</param>
        /// <param name="dataIndex">Index of the measurement result from the sequence tree</param>
        /// <param name="axis">The axis where the data resides</param>
        /// <param name="append">True to append the data to the given file</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // With append set to false the existing file's contents are not kept; with true the
            // data is added to the end. The underlying graph does the file work.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Set the visibility of the specified graph trace.
        /// </summary>
        /// <param name="ch">The 0-based channel index.</param>
        /// <param name="visible"></param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            // The channel index is zero-based. It is forwarded with no bounds check.
            Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }

        /// <summary>
        /// Set the visibility of the specified graph trace.
        /// </summary>
        /// <param name="ch">The 0-based channel index.</param>
        /// <param name="visible"></param>
        public void SetChannelVisible(int ch, bool visible)
        {
            // This is the int counterpart of the visibility setter.
            Instance.SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// Get the visibility of the specified graph trace.
        /// </summary>
        /// <param name="ch">The 0-based channel index.</param>
        /// <returns></returns>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            // This is the visibility read for the enum channel form.
            return Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// Get the visibility of the specified graph trace.
        /// </summary>
        /// <param name="ch">The 0-based channel index.</param>
        /// <returns></returns>
        public bool GetChannelVisible(int ch)
        {
            // This is the int counterpart of the visibility read.
            return Instance.GetChannelVisible(ch);
        }

        /// <summary>
        /// Displays the specified measurement derived result on the right axis of the XY Graph
        /// </summary>
        /// <param name="resultType">Result Type (Only Derived Result Types can be used)</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            // The COM-facing enum is converted to the internal result type before forwarding. A
            // value with no internal counterpart fails in that conversion, not in the graph.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Displays the specified relative measurement derived result on the right 
        /// axis of the XY Graph
        /// </summary>
        /// <param name="resultType">Result Type (Only Derived Result Types can be used)</param>
        /// <param name="input">Input to use as the reference channel for relative Derived Results</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            // The input selects the reference channel for relative derived results and is
            // forwarded unchanged.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        /// Configures the graph to remove the right-axis result
        /// </summary>
        public void ClearRightAxisResult()
        {
            // This removes whatever right-axis result is defined. IsRightAxisResultDefined
            // reflects the change on the next read.
            Instance.ClearRightAxisResult();
        }

        /// <summary>
        /// Displays the specified derived result of a measurement result on the right axis of 
        /// the XY Graph
        /// </summary>
        /// <param name="sourceResultType">The source result on which to apply the derived result</param>
        /// <param name="derivedResultType">Result Type (Only Derived Result Types can be used)</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            // Both enums are converted in argument order, source first and derived second.
            // Swapping them would ask for a different derivation.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Displays the specified derived result of a relative measurement result on the right axis of
        /// the XY Graph
        /// </summary>
        /// <param name="sourceResultType">The source result on which to apply the derived result</param>
        /// <param name="sourceResultInput">Input to use as the reference channel for relative Derived Results</param>
        /// <param name="derivedResultType">Result Type (Only Derived Result Types can be used)</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            // This has the same conversion and argument order as above, with the reference input
            // placed between source and derived.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }
        #endregion

        #region IXYGraphSettings interface functions and properties

        /// <summary>
        /// Gets the XAxis of the graph
        /// </summary>
        public GraphAxis XAxis { get { return new GraphAxis(Instance.XAxis); } }

        /// <summary>
        /// Gets the YAxis of the graph
        /// </summary>
        public GraphAxis YAxis { get { return new GraphAxis(Instance.YAxis); } }

        /// <summary>
        /// Gets or sets whether the graph legend is visible.
        /// </summary>
        public bool LegendVisible { get { return Instance.LegendVisible; } set { Instance.LegendVisible = value; } }

        /// <summary>
        /// Gets or sets whether the graph markers are displayed.
        /// </summary>
        public bool ShowMarkers { get { return Instance.ShowMarkers; } set { Instance.ShowMarkers = value; } }

        /// <summary>
        /// Gets or sets whether the x-labels are visible.
        /// </summary>
        public bool ShowXLabels { get { return Instance.ShowXLabels; } set { Instance.ShowXLabels = value; } }

        /// <summary>
        /// Gets or sets whether the y-labels are visible.
        /// </summary>
        public bool ShowYLabels { get { return Instance.ShowYLabels; } set { Instance.ShowYLabels = value; } }

        /// <summary>
        /// Gets or sets whether the graph indicators are displayed.
        /// </summary>
        public ShowIndicatorsType ShowIndicators { get { return (ShowIndicatorsType)Instance.ShowIndicators; } set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; } }

        /// <summary>
        /// Gets the number of acquisitions that this Graph represents, not including overhead.
        /// </summary>
        public int AcquisitionCount { get { return Instance.AcquisitionCount; } }

        /// <summary>
        /// Gets or sets how many graph points are displayed.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; } set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; } }

        /// <summary>
        /// Gets or sets the number of data points if calling SetNumberOfGraphPoints with "Auto".
        /// </summary>
        /// <remarks>This property is ignored if calling SetNumberOfGraphPoints with something other than "Auto".</remarks>
        public int NumberOfDataPointsCount { get { return Instance.NumberOfDataPointsCount; } set { Instance.NumberOfDataPointsCount = value; } }

        /// <summary>
        /// Gets the number of input channels in the graph and in the legend.
        /// </summary>
        public int ChannelCount { get { return Instance.ChannelCount; } }

        /// <summary>
        /// Gets the names of the input channels in the graph and in the legend.
        /// </summary>
        public string[] ChannelNames { get { return Instance.ChannelNames; } }

        /// <summary>
        /// Fits the graph data and resets the limits to their original values.
        /// </summary>
        public void FitDataToView() { Instance.FitDataToView(); }

        /// <summary>
        /// Gets the styles for each trace.
        /// </summary>
        /// <param name="dataType">The type of data being graphed on this axis</param>
        /// <param name="dataIndex">The index of the associated measurement results</param>
        /// <param name="axis">The axis that the traces being requested live on</param>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) { return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis)); }

        /// <summary>
        /// Clear the graph data at the specified index.
        /// </summary>
        /// <param name="index"></param>
        public void ClearData(int index) { Instance.ClearData(index); }

        /// <summary>
        /// Clear the graph data at the specified index.
        /// </summary>
        /// <param name="dataType">The type of data that this index corresponds to.  If set to Measurement, the index refers 
        /// to the index of the specific Measurement Result chart, as indexed by the GetMeasurementResultCount() functions
        /// on the SequenceInterface object</param>
        /// <param name="index">The index of the graph data to clear</param>
        public void ClearData(SourceDataType dataType, int index) { Instance.ClearData((DalleVex.API.SourceDataType)dataType, index); }

        /// <summary>
        /// Gets the type of data that this zero-based array index points to.
        /// </summary>
        /// <param name="index">The trace index</param>
        /// <returns></returns>
        public SourceDataType GetDataType(int index) { return (SourceDataType)Instance.GetDataType(index); }

        /// <summary>
        /// Gets the index of the data into the associated set that this zero-based array index points to.
        /// </summary>
        /// <param name="index">The trace index</param>
        /// <returns></returns>
        public int GetDataIndex(int index) { return Instance.GetDataIndex(index); }

        #endregion

        #region IGraph interface functions and properties

        /// <summary>
        /// Checks if the graph can be made visible in the result windows.
        /// For graphs to be visible, the measurement must be relevant into Analyzer Suite Pro
        /// </summary>
        public bool IsVisible { get { return Instance.IsVisible; } }

        /// <summary>
        /// Get the title object for the graph
        /// </summary>
        public GraphTitle Title { get { return new GraphTitle(Instance.Title); } }

        /// <summary>
        /// Gets the result that was used to create the chart.
        /// </summary>
        public DynamicResultGraph Result { get { return new DynamicResultGraph(Instance.Result); } }

        /// <summary>
        /// The input that this graph applies to.  If this result object was derived from a combined result, 
        /// such as FrequencyResponse.CombinedAmplitude_dB, this is based on the value of MultiResultChannelInput.
        /// If the source result is a stereo result, this input object will have the stereo flag set.
        /// </summary>
        public TelviRixInputSelection Input { get { return (TelviRixInputSelection)Instance.Input; } }

        /// <summary>
        /// Gets a list of all valid value-types that this result can serve as as
        /// the source of a derived result.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            // A new array is built on every read, so a COM caller can change the returned array
            // without affecting the graph.
            get
            {
                // The results are copied one by one through ToEnum, keeping the order the
                // underlying graph reports.
                var retVal = new List<MeasurementResultTypeEnum>();
                foreach (var result in Instance.DerivedResultTypes)
                    retVal.Add(result.ToEnum());
                // An empty source list gives an empty array, never null, unless the underlying
                // call itself throws.
                return retVal.ToArray();
            }
        }


        /// <summary>
        /// Gets an array of strings of all the result names which can be used with the AddDerivedResult method.
        /// This corresponds to the same set of results which DerivedResultTypes will return.
        /// </summary>
        public string[] DerivedResultTypeNames { get { return Instance.DerivedResultTypeNames; } }

        /// <summary>
        /// This is read straight from the underlying graph and has no conversion of its own.
        /// </summary>
        public DateTime TimeStamp { get { return Instance.TimeStamp; } }

        /// <summary>
        /// This message is added via the C#/VB API or by an option in the Analyzer Suite Pro GUI.
        /// </summary>
        public string Message { get { return Instance.Message; } }

        /// <summary>
        /// Shows the graph in a floating window
        /// </summary>
        public void Show() { Instance.Show(); }

        /// <summary>
        /// Saves the graph to an image file.
        /// </summary>
        /// <param name="filename">Image file name.</param>
        /// <param name="type">Image type.</param>
        public void Save(string filename, GraphImageType type)
        {
            // The file name and image type go through unchecked. Path and overwrite behavior
            // belong to the underlying graph.
            Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <summary>
        /// Saves the graph to an image file with the specified width and height.
        /// </summary>
        /// <param name="filename">Image file name.</param>
        /// <param name="type">Image type.</param>
        /// <param name="width">Image width.</param>
        /// <param name="height">Image height.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            // Width and height are forwarded as given. Zero or negative sizes are left for the
            // underlying graph to reject.
            Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <summary>
        /// Saves the graph to a report image file.
        /// </summary>
        /// <param name="fileName">Image file name.</param>
        /// <param name="format">Image type.</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            // This writes a report, which is a separate operation from Save's plain image output.
            Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        /// <summary>
        /// Copies graph to clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            // This goes through the underlying graph's clipboard handling.
            Instance.CopyToClipboard();
        }

        /// <summary>
        /// Adds a derived result for the specified result, at run-time.
        /// </summary>
        /// <param name="derivedResultType"></param>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The new derived result is wrapped as a general Graph, not a SmoothResult, so
            // smoothing members are not available on the returned object.
            return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        /// <summary>
        /// Adds a derived result for the specified result, at run-time.
        /// </summary>
        /// <param name="derivedResultTypeName"></param>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // This is the string form of AddDerivedResult. Valid names are the entries of
            // DerivedResultTypeNames.
            return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        }

        /// <summary>
        /// Sets the graph zoom and pan to the original.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            // This resets only zoom and pan. Limits and data are untouched by this call.
            Instance.SetZoomPanToOriginal();
        }
        #endregion

        #region ISequenceResultGraph interface functions and properties

        /// <summary>
        /// Gets the formatted name of the data source
        /// </summary>
        public string Name { get { return Instance.Name; } set { Instance.Name = value; } }

        /// <summary>
        /// Gets whether the source data CAN be graphed by this 
        /// graph. If the GraphView can't handle the data and
        /// this returns false, the chart will not be populated 
        /// and there will be noth with which to add a result
        /// or source to this chart 
        /// (these methods will throw without first setting 
        /// IsValid to true).
        /// </summary>
        public bool IsValid { get { return Instance.IsValid; } }

        /// <summary>
        /// Gets the view type of this graph of source data
        /// </summary>
        public MeasurementResultTypeEnum ViewType { get { return Instance.ViewType.ToEnum(); } }

        /// <summary>
        /// Gets or sets the checked state of this source result or derived result
        /// </summary>
        public bool Checked { get { return Instance.Checked; } set { Instance.Checked = value; } }

        /// <summary>
        /// Gets whether this object is a measurement result graph 
        /// with a source result.
        /// </summary>
        public bool IsSource { get { return Instance.IsSource; } }

        /// <summary>
        /// Gets whether this source result owns derived results
        /// </summary>
        public bool IsDerived { get { return Instance.IsDerived; } }
        #endregion

        #region IDockableWindowBase interface functions and properties

        /// <summary>
        /// Checks if a base window is docked or not.
        /// </summary>
        public bool IsDocked { get { return Instance.IsDocked; } }

        /// <summary>
        /// Forces a floating window to dock in the main window.
        /// </summary>
        public void Dock()
        {
            // This forwards to the underlying window and does nothing extra if it is already
            // docked.
            Instance.Dock();
        }

        /// <summary>
        /// Forces a docked window to undock and become a floating window.
        /// </summary>
        public void Undock()
        {
            // This forwards to the underlying window and does nothing extra if it is already
            // floating.
            Instance.Undock();
        }
        #endregion

        #region IXYGraphExport interface functions

        /// <summary>
        /// Gets a list of filter strings for possible XYData export options as used by SaveFileDialog
        /// </summary>
        public string[] ExportDataSpecifications { get { return Instance.ExportDataSpecifications; } }

        /// <summary>
        /// Gets the default specification for XYData exporting, typically the last specification used or imported.
        /// </summary>
        public string ExportSpecification { get { return Instance.ExportSpecification; } set { Instance.ExportSpecification = value; } }

        /// <summary>
        /// Creates a new instance of an export specification that can be used with exported or imported data.
        /// </summary>
        /// <returns></returns>
        public XyDataExportSpecification CreateExportSpecification() { return new XyDataExportSpecification(Instance.CreateExportSpecification()); }

        /// <summary>
        /// Exports all XY data to a file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="xUnit"></param>
        /// <param name="yUnit"></param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            // This exports every trace in the given units with no channel selection.
            Instance.ExportData(fileName, xUnit, yUnit);
        }

        /// <summary>
        /// Exports all or partial XY data to a file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="xUnit"></param>
        /// <param name="yUnit"></param>
        /// <param name="dataType"></param>
        /// <param name="dataIndex"></param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            // dataType and dataIndex narrow the export to one data source.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Exports all or partial XY data to a file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="xUnit"></param>
        /// <param name="yUnit"></param>
        /// <param name="dataType"></param>
        /// <param name="dataIndex"></param>
        /// <param name="axis"></param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // This adds the axis to pick which side's data is exported.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports all or partial XY data to a file
        /// </summary>
        /// <param name="fileName">the name of the file to export data to</param>
        /// <param name="xUnit">unit to convert the x-values to</param>
        /// <param name="yUnit">unit to convert the y-values to</param>
        /// <param name="dataType">Source Type.  If Measurement was chosen, a dataIndex can also be supplied.</param>
        /// <param name="dataIndex">Index of the measurement result from the sequence tree</param>
        /// <param name="axis">the axis where the data resides</param>
        /// <param name="append">true to append the data to the given file</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // This is the full form. The overloads above are narrower entry points to the same
            // export.
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Loads the given export specification file, or optionally creates a new one.  This XYDataExportSpecification
        /// object can be used when calling ExportData
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="replaceIfExists">if the file name doesn't exist, create a new one, otherwise throw an exception</param>
        /// <returns></returns>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // A new wrapper is returned each time. replaceIfExists is forwarded unchanged, so the
            // file create or throw behavior comes from the underlying call.
            return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// Exports all or partial XY data to a file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="exportSpecification"></param>
        public void ExportData(string fileName, string exportSpecification)
        {
            // This exports using a specification string in place of explicit units.
            Instance.ExportData(fileName, exportSpecification);
        }
        #endregion

        #region IXYGraphDataImport functions

        /// <summary>
        /// Creates a container to hold data to be imported into the graph
        /// </summary>
        /// <param name="xUnit">The unit of the incoming data.  ImportData will convert the incoming data to the graph's x-unit</param>
        /// <param name="yUnit">The unit of the incoming data.  ImportData will convert the incoming data to the graph's y-unit</param>
        /// <returns></returns>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) { return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit)); }

        /// <summary>
        /// Imports an XYImportData object into the graph
        /// </summary>
        /// <param name="importData"></param>
        public void ImportData(XYImportData importData) { Instance.ImportData(importData.Instance); }

        /// <summary>
        /// Imports data from a file into the objects
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="axis"></param>
        public void ImportData(string fileName, VerticalAxis axis) { Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis); }

        #endregion

        /// <summary>
        /// Gets a reference to the source result, if IsSource returns true on this object.
        /// </summary>
        public Graph Source { get { return new Graph(Instance.Source); } }
    }
}
