using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// <para>
    /// The XY Graph with impedance specific functionality.
    /// </para>
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ImpedanceXYGraph
    {
        ///<summary>
        ///<para>This member hides the object hierarchy so when binding in .NET this helper layer isn't shown.</para>
        ///</summary>
        internal IImpedanceXYGraph Instance { get; private set; }
        ///<summary>
        ///<para>This is the constructor.</para>
        ///</summary>
        internal ImpedanceXYGraph(IImpedanceXYGraph instance)
        {
            // Instance is not checked for null here. A null passed in only shows up later, as a
            // NullReferenceException on the first member call.
            Instance = instance;
        }
        ///<summary><para>Selects the component of the impedance to display.</para></summary>
	public ThieleSmallPlottedDataType Display
        {
            get
            {
                // Display is the only graph member declared directly on IImpedanceXYGraph, so it
                // needs no cast. Every other member on this class is forwarded through a cast to a
                // base interface.
                return (ThieleSmallPlottedDataType)Instance.Display;
            }
            set
            {
                // The value is forwarded unchanged. Any check on the ThieleSmallPlottedDataType
                // value is left to the underlying graph.
                Instance.Display = (DalleVex.API.ThieleSmallPlottedDataType)value;
            }
        }
        ///<summary>
        ///<para>Returns the values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dBr, dBu...</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph point values</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // Instance is typed as IImpedanceXYGraph, and each member family is reached by casting
            // it to the interface that declares it. If the underlying object does not implement
            // that interface, the cast throws InvalidCastException at call time, not at
            // construction.
            return ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dBr, dBu...</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph point values</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This integer overload exists alongside the InputChannelIndex one because COM clients
            // often pass plain numbers. Both forward to the same underlying member, so channel
            // numbering follows whatever the underlying graph uses.
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph point values</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This omits the unit arguments that the five-argument overload takes. Values
            // therefore come back in whatever units the underlying graph defaults to.
            return ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph point values</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the integer-channel form of the overload above. An acquisitionNumber of 0
            // selects the most recent acquisition, as the parameter documentation states.
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dBr, dBu...</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph string point values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The IXYGraph text overloads take an acquisitionNumber. The IBaseXYGraph overloads
            // further down do not, so choosing an overload also chooses whether a specific
            // acquisition can be addressed.
            return ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dBr, dBu...</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph string point values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This is the integer-channel counterpart of the overload above, forwarded with the
            // same argument order.
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph string point values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // No unit arguments are passed, so the returned text is formatted in the graph's
            // default units.
            return ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph string point values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the integer-channel form without units.
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // The argument order here is channel, acquisition, axis. The unit form below inserts
            // xUnit before the axis, so a swapped call usually fails to compile but can still bind
            // to a different overload.
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the enum-channel counterpart of the overload above.
            return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // The xUnit string is passed through without checking. How an unknown unit name is
            // handled is decided by the underlying graph.
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // This is the enum-channel form with an x unit.
            return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x text values of a graph with xy text.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of strings</returns>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This returns the x values as text. It is meant for graphs whose x axis carries text,
            // as the summary notes.
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x text values of a graph with xy text.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of strings</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the enum-channel form.
            return ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x text values of a graph with xy text.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of strings</returns>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // The unit string is passed through unchanged.
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x text values of a graph with xy text.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of strings</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            // This is the enum-channel form with a unit.
            return ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This returns the y array. It pairs by index with GetXValues for the same channel,
            // acquisition and axis.
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the enum-channel form.
            return ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dB, uVrms...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // The yUnit string is passed through unchanged.
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dB, uVrms...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // This is the enum-channel form with a y unit.
            return ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns></returns>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This returns the y values as text, with the same addressing as GetYValues.
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns></returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            // This is the enum-channel form.
            return ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dBr, dBu...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns></returns>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // The unit string is passed through unchanged.
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="acquisitionNumber">The acquisition number. A value of 0 means the most recent acquisition.</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dBr, dBu...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns></returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            // This is the enum-channel form with a unit.
            return ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the underlying unit-less result data for the specified graph plot.</para>
        ///</summary>
        ///<param name="dataType">The source data type.</param>
        ///<param name="dataIndex">The source data index.</param>
        ///<returns>
        ///XYValues object that contains the requested data.
        ///</returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            // A new XYValues wrapper is created on every call, so two calls never return the same
            // reference. The data is addressed by source type and index, not by channel.
            return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }
        ///<summary>
        ///<para>Returns the underlying result data for the specified graph plot numerically scaled to view.</para>
        ///</summary>
        ///<param name="dataType">The source data type.</param>
        ///<param name="dataIndex">The source data index.</param>
        ///<param name="numberOfGraphPoints">Controls how the returned arrays are structured.</param>
        ///<param name="pointCount">This argument allows you to resample down to the requested number of data points.</param>
        ///<returns>
        ///XYValues object that contains the requested and possibly resampled data.
        ///</returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            // pointCount is meant to work together with numberOfGraphPoints, which controls the
            // array layout. Both values are forwarded as given, with no range check here.
            return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }
        ///<summary>
        ///<para>Indicates whether a graph has data displayed on the specified axis.</para>
        ///</summary>
        ///<param name="dataType">The source data type.</param>
        ///<param name="dataIndex">The source data index.</param>
        ///<param name="axis">The axis of interest.</param>
        ///<returns>
        ///True if the data type/index is displayed on the specified axis, false otherwise.
        ///</returns>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // This lets a caller check an axis before calling GetData or ExportData with that
            // axis.
            return ((IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Toggles if the graph shows the first limit channel in the trace or not.</para>
        ///</summary>
        public bool TrackFirstLimitChannel
        {
            get
            {
                // The limit-related members are reached through IXYGraphWithLimits. If the
                // underlying object lacks that interface, each of these members throws
                // InvalidCastException.
                return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
            }
            // The value is forwarded unchanged.
            set
            {
                ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
            }
        }
        ///<summary>
        ///<para>Lower limit on the lower axis.</para>
        ///</summary>
        public GraphLimit LowerLimit
        {
            get
            {
                // A new GraphLimit wrapper is made on each read. Changes go through to the shared
                // underlying limit, but reference comparison between two reads is always false.
                return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);
            }
        }
        ///<summary>
        ///<para>Upper limit on the lower axis.</para>
        ///</summary>
        public GraphLimit UpperLimit
        {
            get
            {
                // This is a fresh wrapper on each read, as for LowerLimit.
                return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);
            }
        }
        ///<summary>
        ///<para>Lower limit on the right axis.</para>
        ///</summary>
        public GraphLimit LowerLimitRight
        {
            get
            {
                // This is the right-axis counterpart. Whether it has any effect depends on a right
                // axis being in use; see VerticalAxisType.
                return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);
            }
        }
        ///<summary>
        ///<para>Upper limit on the right axis.</para>
        ///</summary>
        public GraphLimit UpperLimitRight
        {
            get
            {
                // This is the right-axis upper limit, wrapped anew on each read.
                return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);
            }
        }
        ///<summary>
        ///<para>Sets when a result is considered failed when using RaiseResultFailureEvent() method. Combines checks from above.</para>
        ///</summary>
        public FailureConditionType FailureCondition
        {
            get
            {
                // This condition combines the limit checks above. It affects how
                // RaiseResultFailureEvent treats a failure.
                return (FailureConditionType)((IXYGraphWithLimits)Instance).FailureCondition;
            }
            // The value is forwarded unchanged.
            set
            {
                ((IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value;
            }
        }
        
        ///<summary>
        ///<para>Clears all limits from the graph</para>
        ///</summary>
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)Instance).ClearLimits();
        }
        
        ///<summary>
        ///<para>Set to true to enable the cursors, false otherwise.  True by default.</para>
        ///</summary>
        public bool ShowCursors
        {
            get
            {
                // Cursor and axis members come from IBaseXYGraph.
                return ((IBaseXYGraph)Instance).ShowCursors;
            }
            // The value is forwarded unchanged.
            set
            {
                ((IBaseXYGraph)Instance).ShowCursors = value;
            }
        }
        ///<summary>
        ///<para>Delta cursor.</para>
        ///</summary>
        public DeltaCursor DeltaCursor
        {
            get
            {
                // Each cursor getter returns a new wrapper over the same underlying cursor.
                return new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);
            }
        }
        ///<summary>
        ///<para>Primary cursor.</para>
        ///</summary>
        public XYCursor PrimaryCursor
        {
            get
            {
                // This is a new wrapper on each read.
                return new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);
            }
        }
        ///<summary>
        ///<para>Secondary cursor.</para>
        ///</summary>
        public XYCursor SecondaryCursor
        {
            get
            {
                // This is a new wrapper on each read.
                return new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);
            }
        }
        ///<summary>
        ///<para>Left vertical axis.</para>
        ///</summary>
        public GraphAxis LeftAxis
        {
            get
            {
                // Each axis getter returns a new wrapper.
                return new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);
            }
        }
        ///<summary>
        ///<para>Right vertical axis.</para>
        ///</summary>
        public GraphAxis RightAxis
        {
            get
            {
                // This is a new wrapper. Whether the right axis is shown is reported by
                // VerticalAxisType.
                return new GraphAxis(((IBaseXYGraph)Instance).RightAxis);
            }
        }
        ///<summary>
        ///<para>Returns true if a right axis result has been defined.</para>
        ///</summary>
        public bool IsRightAxisResultDefined
        {
            get
            {
                // Check this before relying on RightAxisResult. The getter below always builds a
                // wrapper around whatever the underlying graph returns.
                return ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
            }
        }
        ///<summary>
        ///<para>Defines the measurement result to display on the right axis.</para>
        ///</summary>
        public DynamicResultGraph RightAxisResult
        {
            get
            {
                // A new DynamicResultGraph is built on each read. Its content is only meaningful
                // after DefineRightAxisResult.
                return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);
            }
        }
        ///<summary>
        ///<para>Indicates whether the graph is created because of a RightAxisResult being defined or not.</para>
        ///</summary>
        public bool IsRightAxisResult
        {
            get
            {
                // This describes the graph itself, not whether it has a right-axis result. Compare
                // IsRightAxisResultDefined.
                return ((IBaseXYGraph)Instance).IsRightAxisResult;
            }
        }
        ///<summary>
        ///<para>The vertical axis types for the graph. Linear graphs can show both left and right axes.</para>
        ///</summary>
        public VerticalAxis VerticalAxisType
        {
            get
            {
                // This is read-only here. It reports whether left and right axes are available.
                return (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType;
            }
        }
        ///<summary>
        ///<para>Returns the x and y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dBr, dBu...</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph point values</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // These IBaseXYGraph overloads have no acquisition argument. Unlike the IXYGraph
            // overloads above, they cannot address an older acquisition.
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x and y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dBr, dBu...</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph point values</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This is the integer-channel form.
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x and y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph point values</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // This form has no units, so the graph's defaults apply.
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x and y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph point values</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            // This is the integer-channel form without units.
            return ((IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dBr, dBu...</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph string point values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This returns text values without an acquisition argument.
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="yUnit">The y unit name to convert the values to; Ex: dBr, dBu...</param>
        ///<param name="xUnit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph string point values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This is the integer-channel form.
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph string point values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            // No units are passed, so the graph's defaults apply.
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>The graph string point values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            // This is the integer-channel form.
            return ((IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            // This form has no acquisition argument. Compare the three-argument IXYGraph form
            // above.
            return ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="unit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            // The unit name is passed through unchanged.
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form.
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="unit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form with a unit.
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x text values of a graph with xy text.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of strings</returns>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            // This returns the x values as text.
            return ((IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x text values of a graph with xy text.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="unit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of strings</returns>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            // The unit name is passed through unchanged.
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x text values of a graph with xy text.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of strings</returns>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form.
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x text values of a graph with xy text.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="unit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of strings</returns>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form with a unit.
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            // This returns the y array and pairs by index with GetXValues(ch, axis).
            return ((IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="unit">The y unit name to convert the values to; Ex: dB, uVrms...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            // The unit name is passed through unchanged.
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form.
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="unit">The y unit name to convert the values to; Ex: dB, uVrms...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form with a unit.
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns></returns>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            // This returns the y values as text.
            return ((IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns></returns>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            // The unit name is passed through unchanged, though the summary lists no unit
            // parameter.
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns></returns>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form.
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the text region values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns></returns>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form with a unit.
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            // The GetAll family is a separate underlying call from GetXValues. These results
            // should not be assumed to have the same length as GetXValues results.
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="unit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            // The unit name is passed through unchanged.
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form.
            return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the x values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="unit">The x unit name to convert the values to; Ex: Hz, %...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of x values</returns>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form with a unit.
            return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            // This pairs with GetAllXValues for the same channel and axis.
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="unit">The y unit name to convert the values to; Ex: dB, uVrms...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            // The unit name is passed through unchanged.
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // This is the enum-channel form.
            return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Returns the y values of a trace</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="unit">The y unit name to convert the values to; Ex: dB, uVrms...</param>
        ///<param name="axis">The vertical axis of the region</param>
        ///<returns>An array of y values</returns>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            // This is the enum-channel form with a unit.
            return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Exports the underlying f(x) data for the specified graph plot.</para>
        ///</summary>
        ///<param name="fileName">The .xy file to save to.</param>
        ///<param name="exportSpecification">Specifies the format for each .meta line.</param>
        ///<param name="selectedChannels">Specifies which channels to save data for.</param>
        ///<param name="dataType">The source data type.</param>
        ///<param name="dataIndex">The source data index.</param>
        public void ExportData(string fileName, string exportSpecification, [In]ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        ///<summary>
        ///<para>Exports the underlying f(x) data for the specified graph plot.</para>
        ///</summary>
        ///<param name="fileName">The .xy file to save to.</param>
        ///<param name="exportSpecification">Specifies the format for each .meta line.</param>
        ///<param name="selectedChannels">Specifies which channels to save data for.</param>
        ///<param name="dataType">The source data type.</param>
        ///<param name="dataIndex">The source data index.</param>
        ///<param name="axis">The axis of interest.</param>
        public void ExportData(string fileName, string exportSpecification, [In]ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Exports the underlying f(x) data for the specified graph plot.</para>
        ///</summary>
        ///<param name="fileName">The .xy file to save to.</param>
        ///<param name="exportSpecification">Specifies the format for each .meta line.</param>
        ///<param name="selectedChannels">Specifies which channels to save data for.</param>
        ///<param name="dataType">The source data type.</param>
        ///<param name="dataIndex">The source data index.</param>
        ///<param name="axis">The axis of interest.</param>
        ///<param name="append">Whether to overwrite the existing data or append to the end. True to append.</param>
        public void ExportData(string fileName, string exportSpecification, [In]ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        
        ///<summary>
        ///<para>Sets the visibility of the specified channel.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="visible">Visible/hidden.</param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }
        
        ///<summary>
        ///<para>Sets the visibility of the specified channel.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<param name="visible">Visible/hidden.</param>
        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }
        
        ///<summary>
        ///<para>Returns visibility of the specified channel.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<returns>Visible/hidden.</returns>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            // Channel visibility is read per channel through IBaseXYGraph.
            return ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }
        
        ///<summary>
        ///<para>Returns visibility of the specified channel.</para>
        ///</summary>
        ///<param name="ch">An input channel</param>
        ///<returns>Visible/hidden.</returns>
        public bool GetChannelVisible(int ch)
        {
            // This is the integer-channel form.
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }
        ///<summary>
        ///<para>Defines the measurement result to display on the right axis.</para>
        ///</summary>
        ///<param name="resultType">The result type.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
        }
        
        ///<summary>
        ///<para>Defines the measurement result to display on the right axis.</para>
        ///</summary>
        ///<param name="resultType">The result type.</param>
        ///<param name="input">The input channel corresponding to the desired result.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }
        ///<summary>
        ///<para>Clears the measurement result to display on the right axis.</para>
        ///</summary>
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)Instance).ClearRightAxisResult();
        }
        ///<summary>
        ///<para>Defines the measurement result to display on the right axis.  The measurement result is derived from the specified source measurement result type.</para>
        ///</summary>
        ///<param name="sourceResultType">The result type from which the derived result will be calculated.</param>
        ///<param name="derivedResultType">The derived result type.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }
        
        ///<summary>
        ///<para>Defines the measurement result to display on the right axis.  The measurement result is derived from the specified source measurement result type.</para>
        ///</summary>
        ///<param name="sourceResultType">The result type from which the derived result will be calculated.</param>
        ///<param name="sourceResultInput">The input channel corresponding to the source result.</param>
        ///<param name="derivedResultType">The derived result type.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }
        ///<summary>
        ///<para>Horizontal Axis</para>
        ///</summary>
        public GraphAxis XAxis
        {
            get
            {
                // These axes come from IXYGraphSettings, while LeftAxis and RightAxis come from
                // IBaseXYGraph. Both return fresh wrappers.
                return new GraphAxis(((IXYGraphSettings)Instance).XAxis);
            }
        }
        ///<summary>
        ///<para>Vertical Axis</para>
        ///</summary>
        public GraphAxis YAxis
        {
            get
            {
                // This is a fresh wrapper on each read.
                return new GraphAxis(((IXYGraphSettings)Instance).YAxis);
            }
        }
        ///<summary>
        ///<para>Whether the legend is visible</para>
        ///</summary>
        public bool LegendVisible
        {
            get
            {
                // Display settings are reached through IXYGraphSettings.
                return ((IXYGraphSettings)Instance).LegendVisible;
            }
            // The value is forwarded unchanged.
            set
            {
                ((IXYGraphSettings)Instance).LegendVisible = value;
            }
        }
        ///<summary>
        ///<para>Whether points are shown as markers</para>
        ///</summary>
        public bool ShowMarkers
        {
            get
            {
                // This reads the marker display setting.
                return ((IXYGraphSettings)Instance).ShowMarkers;
            }
            // The value is forwarded unchanged.
            set
            {
                ((IXYGraphSettings)Instance).ShowMarkers = value;
            }
        }
        ///<summary>
        ///<para>Whether the x-axis displays labels</para>
        ///</summary>
        public bool ShowXLabels
        {
            get
            {
                // This reads the x-label display setting.
                return ((IXYGraphSettings)Instance).ShowXLabels;
            }
            // The value is forwarded unchanged.
            set
            {
                ((IXYGraphSettings)Instance).ShowXLabels = value;
            }
        }
        ///<summary>
        ///<para>Whether the y-axis displays labels</para>
        ///</summary>
        public bool ShowYLabels
        {
            get
            {
                // This reads the y-label display setting.
                return ((IXYGraphSettings)Instance).ShowYLabels;
            }
            // The value is forwarded unchanged.
            set
            {
                ((IXYGraphSettings)Instance).ShowYLabels = value;
            }
        }
        ///<summary>
        ///<para>Indicates when to show the channel indicators</para>
        ///</summary>
        public ShowIndicatorsType ShowIndicators
        {
            get
            {
                // This reads the channel indicator setting.
                return (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators;
            }
            // The value is forwarded unchanged.
            set
            {
                ((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
            }
        }
        ///<summary>
        ///<para>The number of acquisitions this graph is dependent on; Ex: an ffSpectrum of sequence level may have an average of 5.</para>
        ///</summary>
        public int AcquisitionCount
        {
            get
            {
                // This is read-only. Acquisition numbers passed to the IXYGraph overloads refer to
                // these acquisitions.
                return ((IXYGraphSettings)Instance).AcquisitionCount;
            }
        }
        ///<summary>
        ///<para>The number of points this graph is resampled to when it is drawn.</para>
        ///</summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                // This controls resampling when the graph is drawn.
                return (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints;
            }
            // Setting this to Specified makes NumberOfDataPointsCount take effect.
            set
            {
                ((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
            }
        }
        ///<summary>
        ///<para>Determines the number of points; only needed when NumberOfDataPoints is 'Specified'</para>
        ///</summary>
        public int NumberOfDataPointsCount
        {
            get
            {
                // This is only used while NumberOfDataPoints is Specified.
                return ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
            }
            // The value is forwarded unchanged, with no range check here.
            set
            {
                ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
            }
        }
        ///<summary>
        ///<para>The total number of channels on this graph.</para>
        ///</summary>
        public int ChannelCount
        {
            get
            {
                // This is read-only. It counts the channels shown on this graph.
                return ((IXYGraphSettings)Instance).ChannelCount;
            }
        }
        ///<summary>
        ///<para>The channels names on this graph.</para>
        ///</summary>
        public string[] ChannelNames
        {
            get
            {
                // The array returned by the underlying graph is passed back as is.
                return ((IXYGraphSettings)Instance).ChannelNames;
            }
        }
        ///<summary>
        ///<para>Forces the graph to show all the data; scale the graph.</para>
        ///</summary>
        public void FitDataToView()
        {
            ((IXYGraphSettings)Instance).FitDataToView();
        }
        ///<summary>
        ///<para>Returns the trace styles for the underlying data.</para>
        ///</summary>
        ///<param name="dataType">The source data type.</param>
        ///<param name="dataIndex">The source data index.</param>
        ///<param name="axis">The axis of interest.</param>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // This is a new collection wrapper on each call.
            return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }
        ///<summary>
        ///<para>Clears the specified graph data by index. Any graphs visible on both axes will only have the first (left) axis removed.</para>
        ///</summary>
        ///<param name="index">The main display index.</param>
        public void ClearData(int index)
        {
            ((IXYGraphSettings)Instance).ClearData(index);
        }
        ///<summary>
        ///<para>Clears the specified graph data by source data and dataIndex. Any graphs visible on both axes will only have the first (left) axis removed.</para>
        ///</summary>
        ///<param name="dataType">The source data type.</param>
        ///<param name="index">The source data index.</param>
        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        }
        ///<summary>
        ///<para>Returns the data type shown in the specified index.</para>
        ///</summary>
        ///<param name="index">The main display index.</param>
        public SourceDataType GetDataType(int index)
        {
            // Together with GetDataIndex, this maps a main display index to the (dataType,
            // dataIndex) pair taken by GetData and ExportData.
            return (SourceDataType)((IXYGraphSettings)Instance).GetDataType(index);
        }
        ///<summary>
        ///<para>Returns the data index of the data type shown in the specified index.</para>
        ///</summary>
        ///<param name="index">The main display index.</param>
        public int GetDataIndex(int index)
        {
            // Use this with GetDataType for the same index.
            return ((IXYGraphSettings)Instance).GetDataIndex(index);
        }
        ///<summary>
        ///<para>Indicates whether the graph is visible or not.</para>
        ///</summary>
        public bool IsVisible
        {
            get
            {
                // Graph-level members are reached through IGraph.
                return ((IGraph)Instance).IsVisible;
            }
        }
        ///<summary>
        ///<para>Returns the title of this graph.</para>
        ///</summary>
        public GraphTitle Title
        {
            get
            {
                // This is a new GraphTitle wrapper on each read.
                return new GraphTitle(((IGraph)Instance).Title);
            }
        }
        ///<summary>
        ///<para>Returns the measurement result.</para>
        ///</summary>
        public DynamicResultGraph Result
        {
            get
            {
                // This is a new DynamicResultGraph wrapper on each read.
                return new DynamicResultGraph(((IGraph)Instance).Result);
            }
        }
        ///<summary>
        ///<para>Returns the input channel associated with the measurement result type.</para>
        ///</summary>
        public TelviRixInputSelection Input
        {
            get
            {
                // This returns the input selection that goes with the result.
                return (TelviRixInputSelection)((IGraph)Instance).Input;
            }
        }
        ///<summary>
        ///<para>Returns array of derived result types that can be added to this graph.</para>
        ///</summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // A List is filled first because the size of the source sequence is not known up
                // front. Converting it with ToArray at the end gives COM clients a plain array
                // they can marshal.
                System.Collections.Generic.List<MeasurementResultTypeEnum> list = new System.Collections.Generic.List<MeasurementResultTypeEnum>();
                // The underlying DerivedResultTypes are of the API's MeasurementResultType, which
                // the COM-visible surface does not expose. Each item is converted with ToEnum so
                // that COM clients receive MeasurementResultTypeEnum values. If the source
                // collection is empty, an empty array is returned, not null.
                foreach (DalleVex.API.MeasurementResultType item in ((IGraph)Instance).DerivedResultTypes)
                {
                    // The order of the source enumeration is kept, so index i of the result
                    // matches the i-th derived type that the graph reports.
                    list.Add(item.ToEnum());
                }
                // A new array is built on every read, so changing it never changes the graph.
                // Callers reading it in a loop should cache it.
                return list.ToArray();
            }
        }
        ///<summary>
        ///<para>Returns array of derived result type names that can be added to this graph.</para>
        ///</summary>
        public string[] DerivedResultTypeNames
        {
            get
            {
                // Names here match the string overload of AddDerivedResult.
                return ((IGraph)Instance).DerivedResultTypeNames;
            }
        }
        ///<summary>
        ///<para>Returns the timestamp of the last time the guioffline measurement was left Changing.  When guioffline == TRUE, this does not return the current time.</para>
        ///</summary>
        public System.DateTime TimeStamp
        {
            get
            {
                // When the graph is offline, this is a stored time, not the current time.
                return ((IGraph)Instance).TimeStamp;
            }
        }
        ///<summary>
        ///<para>Returns the latest text from any reported messages.</para>
        ///</summary>
        public string Message
        {
            get
            {
                // This returns only the most recent message text.
                return ((IGraph)Instance).Message;
            }
        }
        ///<summary>
        ///<para>Shows the window.</para>
        ///</summary>
        public void Show()
        {
            ((IGraph)Instance).Show();
        }
        ///<summary>
        ///<para>Saves a snapshot of the graph to the specified file;The path is a relative path to the sequence template file.</para>
        ///</summary>
        ///<param name="filename">Indicates the filename to save the image to.</param>
        ///<param name="type">The image type to create.</param>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }
        ///<summary>
        ///<para>Saves a snapshot of the graph to the specified file;The path is a relative path to the sequence template file.</para>
        ///</summary>
        ///<param name="filename">Indicates the filename to save the image to.</param>
        ///<param name="type">The image type to create.</param>
        ///<param name="width">The width of the exported image.</param>
        ///<param name="height">The height of the exported image.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }
        ///<summary>
        ///<para>Saves a snapshot of the graph to the requested format.</para>
        ///</summary>
        ///<param name="fileName">Indicates the filename to save the image to; .pdf, .docx or .xlsx.</param>
        ///<param name="format">The export format to use.</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }
        ///<summary>
        ///<para>Copies a snapshot of the graph to the clipboard.</para>
        ///</summary>
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }
        ///<summary>
        ///<para>Defines the measurement result to display on the right axis.  The measurement result is derived from the specified source measurement result type.  Only supported for 2 axis graphs.</para>
        ///</summary>
        ///<param name="derivedResultType">The derived result type.</param>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The returned object is wrapped in the general Graph wrapper, not in
            // ImpedanceXYGraph. A caller can therefore only reach the members that Graph exposes
            // on the new result, even if the underlying object supports more.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }
        
        ///<summary>
        ///<para>Defines the measurement result to display on the right axis.  The measurement result is derived from the specified source measurement result type.  Only supported for 2 axis graphs.</para>
        ///</summary>
        ///<param name="derivedResultTypeName">The derived result type name.</param>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // This overload takes the name of the derived type, which should come from
            // DerivedResultTypeNames. The enum overload above takes a value from
            // DerivedResultTypes instead.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        
        ///<summary>
        ///<para>Zoom and pan to original state.</para>
        ///</summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }
        ///<summary>
        ///<para>Gets or sets the name.</para>
        ///<para>Get - Returns the name of the result.</para>
        ///<para>Set - Sets the name of the result.</para>
        ///</summary>
        public string Name
        {
            get
            {
                // Sequence-result members are reached through ISequenceResultGraph.
                return ((ISequenceResultGraph)Instance).Name;
            }
            // The value is forwarded unchanged.
            set
            {
                ((ISequenceResultGraph)Instance).Name = value;
            }
        }
        ///<summary>
        ///<para>Returns whether the result has an valid data.</para>
        ///</summary>
        public bool IsValid
        {
            get
            {
                // Check this before reading data from the result.
                return ((ISequenceResultGraph)Instance).IsValid;
            }
        }
        ///<summary>
        ///<para>View Type based on the result type.</para>
        ///</summary>
        public MeasurementResultTypeEnum ViewType
        {
            get
            {
                // ViewType is converted with ToEnum for the same reason as DerivedResultTypes:
                // only the enum form is exposed to COM.
                return ((ISequenceResultGraph)Instance).ViewType.ToEnum();
            }
        }
        ///<summary>
        ///<para>Indicates whether the result is checked to display or not.</para>
        ///</summary>
        public bool Checked
        {
            get
            {
                // This reads the display check state.
                return ((ISequenceResultGraph)Instance).Checked;
            }
            // The value is forwarded unchanged.
            set
            {
                ((ISequenceResultGraph)Instance).Checked = value;
            }
        }
        ///<summary>
        ///<para>Indicates whether the result is a source of a result that is derived. This allows the support of specifying the source of a derived number result type.</para>
        ///</summary>
        public bool IsSource
        {
            get
            {
                // This is read-only. It pairs with IsDerived.
                return ((ISequenceResultGraph)Instance).IsSource;
            }
        }
        ///<summary>
        ///<para>Indicates whether the result is a result that is derived from source.</para>
        ///</summary>
        public bool IsDerived
        {
            get
            {
                // This is read-only.
                return ((ISequenceResultGraph)Instance).IsDerived;
            }
        }
        ///<summary>
        ///<para>Returns true if the window is docked.</para>
        ///</summary>
        public bool IsDocked
        {
            get
            {
                // Docking members are reached through IDockableWindowBase.
                return ((IDockableWindowBase)Instance).IsDocked;
            }
        }
        ///<summary>
        ///<para>Docks the window.</para>
        ///</summary>
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }
        ///<summary>
        ///<para>Undocks the window.</para>
        ///</summary>
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
        ///<summary>
        ///<para>Returns list of available export data sepcifications.</para>
        ///</summary>
        public string[] ExportDataSpecifications
        {
            get
            {
                // Names in this list are the values accepted by ExportSpecification and by the
                // exportSpecification string arguments.
                return ((IXYGraphExport)Instance).ExportDataSpecifications;
            }
        }
        ///<summary>
        ///<para>Returns/sets the export specification.</para>
        ///</summary>
        public string ExportSpecification
        {
            get
            {
                // Export members are reached through IXYGraphExport.
                return ((IXYGraphExport)Instance).ExportSpecification;
            }
            // The name is forwarded unchanged. Any check against ExportDataSpecifications is left
            // to the underlying graph.
            set
            {
                ((IXYGraphExport)Instance).ExportSpecification = value;
            }
        }
        ///<summary>
        ///<para>Creates a data export specification object that can be manipulated and exported with unique values for each channel.</para>
        ///</summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            // This is a new specification wrapper on each call.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        }
        
        ///<summary>
        ///<para>Export graph data to a .xy file.</para>
        ///</summary>
        ///<param name="fileName">A .xy file which data will be exported to.</param>
        ///<param name="xUnit">X unit to use.</param>
        ///<param name="yUnit">Y unit to use.</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }
        
        ///<summary>
        ///<para>Export graph data to a .xy file.</para>
        ///</summary>
        ///<param name="fileName">A .xy file which data will be exported to.</param>
        ///<param name="xUnit">X unit to use.</param>
        ///<param name="yUnit">Y unit to use.</param>
        ///<param name="dataType">Data type to export.</param>
        ///<param name="dataIndex">Data index to export.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        ///<summary>
        ///<para>Export graph data to a .xy file.</para>
        ///</summary>
        ///<param name="fileName">A .xy file which data will be exported to.</param>
        ///<param name="xUnit">X unit to use.</param>
        ///<param name="yUnit">Y unit to use.</param>
        ///<param name="dataType">Data type to export.</param>
        ///<param name="dataIndex">Data index to export.</param>
        ///<param name="axis">Axis of data to export.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        
        ///<summary>
        ///<para>Export graph data to a .xy file.</para>
        ///</summary>
        ///<param name="fileName">A .xy file which data will be exported to.</param>
        ///<param name="xUnit">X unit to use.</param>
        ///<param name="yUnit">Y unit to use.</param>
        ///<param name="dataType">Data type to export.</param>
        ///<param name="dataIndex">Data index to export.</param>
        ///<param name="axis">Axis of data to export.</param>
        ///<param name="append">If true append to file, else truncate.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        
        ///<summary>
        ///<para>Loads a Data Export Specification file.</para>
        ///</summary>
        ///<param name="fileName">A .meta file which contains a Data Export Specification.</param>
        ///<param name="replaceIfExists">If True;When loading data export formats; if the file name conflicts with an existing one, replace it; otherwise make a copy.</param>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // replaceIfExists decides between overwriting a format with a conflicting name and
            // adding a copy.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }
        
        ///<summary>
        ///<para>Export graph data to a .xy file.</para>
        ///</summary>
        ///<param name="fileName">A .xy file which data will be exported to.</param>
        ///<param name="exportSpecification">Export specification to use.</param>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }
        
        ///<summary>
        ///<para>Sets the data of any channel for the graph through the API.</para>
        ///</summary>
        ///<param name="xUnit">The X dimensional units of the data.</param>
        ///<param name="yUnit">The Y dimensional units of the data.</param>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // The returned object is filled by the caller and then passed to
            // ImportData(XYImportData).
            return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }
        
        ///<summary>
        ///<para>Sets the data of any channel for the graph through the API.</para>
        ///</summary>
        ///<param name="importData">An XYData structure.</param>
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }
        
        ///<summary>
        ///<para>Imports data from a file into the graph.</para>
        ///</summary>
        ///<param name="fileName">The file name of the .xy file to import.</param>
        ///<param name="axis">The vertical axis to import the data to.</param>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
    }
}
