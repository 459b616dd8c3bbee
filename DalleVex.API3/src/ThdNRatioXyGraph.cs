/*
 * Wraps one graph measurement object so that COM clients can reach it. Each member forwards
 * straight to the wrapped Instance. Public enum values are converted to their DalleVex.API
 * counterparts on the way in, and back again on the way out. Returned library objects are wrapped
 * in new wrapper objects, such as XYValues, GraphLimit, GraphAxis and Graph. The class keeps no
 * state of its own beyond Instance. Any ordering between calls, such as defining a right-axis
 * result before reading it, is left to the underlying object.
 */
using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual builds a class interface from the public members in the order they are declared.
    /// COM exposes overloads under numbered names in that same order, such as GetValues,
    /// GetValues_2 and so on. Inserting, removing or reordering members therefore changes the
    /// interface that existing early-bound COM clients were built against.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ThdNRatioXyGraph
    {
        /// <summary>
        /// The wrapped measurement object. Every member below forwards to it, casting to whichever
        /// interface declares the call, so the object must implement all of those interfaces or the
        /// cast throws InvalidCastException at call time.
        /// </summary>
        internal IThdNRatioXyGraph Instance { get; }
        /// <summary>
        /// Internal so only the library can create wrappers; a null instance is not rejected here
        /// and fails only on first use.
        /// </summary>
        internal ThdNRatioXyGraph(IThdNRatioXyGraph instance) { Instance = instance; }

        /// <summary>
        /// The only member declared directly on IThdNRatioXyGraph; the rest come from the base
        /// graph interfaces.
        /// </summary>
        public DistortionRatioCalculation Calculation { get { return (DistortionRatioCalculation)this.Instance.Calculation; } set { this.Instance.Calculation = (DalleVex.API.DistortionRatioCalculation)value; } }
        /// <summary>
        /// Overloads taking an acquisition number go through IXYGraph. Each one has an
        /// InputChannelIndex form and an Int32 form so COM clients, which cannot always pass the
        /// enum type, can use a plain channel number.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, Int32 acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The Int32 channel number goes through with no conversion and no range check. A number
    /// outside the graph's channels is handled only by the underlying object.
    /// </summary>
    public DalleVex.API.GraphPoint[] GetValues(Int32 ch, Int32 acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// This is the same request as the five-argument form but without unit strings. Any choice of
    /// units then happens inside the underlying IXYGraph call, not in this wrapper.
    /// </summary>
    public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    public DalleVex.API.GraphPoint[] GetValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The GetText overloads mirror the GetValues overloads one for one, with the same parameters
    /// and the same interface. They differ only in returning GraphStringPoint arrays instead of
    /// GraphPoint arrays.
    /// </summary>
    public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, Int32 acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);}
    public DalleVex.API.GraphStringPoint[] GetText(Int32 ch, Int32 acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);}
    public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    public DalleVex.API.GraphStringPoint[] GetText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// In this group the Int32 form comes before the InputChannelIndex form, the reverse of
    /// GetValues. Because COM numbers overloads by position, swapping these lines would change
    /// which signature a COM client reaches under each name.
    /// </summary>
    public Double[] GetXValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetXValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// This group takes only an X unit string, since only X values come back. The axis argument
    /// still selects which vertical axis the data belongs to.
    /// </summary>
    public Double[] GetXValues(Int32 ch, Int32 acquisitionNumber, string xUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetXValues(InputChannelIndex ch, Int32 acquisitionNumber, string xUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The GetXText overloads follow the same four-way pattern as GetXValues and return string
    /// arrays instead of doubles.
    /// </summary>
    public String[] GetXText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetXText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetXText(Int32 ch, Int32 acquisitionNumber, string xUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetXText(InputChannelIndex ch, Int32 acquisitionNumber, string xUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The GetYValues overloads take a Y unit string in place of the X unit string. Otherwise they
    /// match GetXValues.
    /// </summary>
    public Double[] GetYValues(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetYValues(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetYValues(Int32 ch, Int32 acquisitionNumber, string yUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetYValues(InputChannelIndex ch, Int32 acquisitionNumber, string yUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The GetYText overloads are the string form of GetYValues, with the same channel, acquisition
    /// and unit parameters.
    /// </summary>
    public String[] GetYText(Int32 ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetYText(InputChannelIndex ch, Int32 acquisitionNumber, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetYText(Int32 ch, Int32 acquisitionNumber, string yUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetYText(InputChannelIndex ch, Int32 acquisitionNumber, string yUnit, VerticalAxis axis) {return ((IXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The raw result is wrapped in a new XYValues on every call, so two calls return separate
    /// wrapper objects.
    /// </summary>
    public XYValues GetData(SourceDataType dataType, Int32 dataIndex) {return new XYValues(((IXYGraph)this.Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));}
    /// <summary>
    /// numberOfGraphPoints picks how points are reduced and pointCount gives the count to use with
    /// it, both passed through unchanged.
    /// </summary>
    public XYValues GetData(SourceDataType dataType, Int32 dataIndex, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount) {return new XYValues(((IXYGraph)this.Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));}

    /// <summary>
    /// Asks the underlying graph whether data exists for this data type, data index and axis.
    /// Nothing is cached, so every call is a fresh query.
    /// </summary>
    public bool HasDataOnAxis(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) {
      // The two enum arguments are converted by plain casts. No range check is made here before
      // forwarding.
      return ((IXYGraph)this.Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
    }
    /// <summary>
    /// Limit members go through IXYGraphWithLimits.
    /// </summary>
    public bool TrackFirstLimitChannel { get { return ((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel; } set { ((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel = value; } }
    /// <summary>
    /// Each read builds a fresh GraphLimit wrapper around the current limit object, so compare
    /// limits by content and not by wrapper reference.
    /// </summary>
    public GraphLimit LowerLimit { get { return new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimit); } }
    /// <summary>
    /// There is no setter, so this wrapper gives no way to replace the limit object itself.
    /// ClearLimits is the only limit-wide action offered here.
    /// </summary>
    public GraphLimit UpperLimit { get { return new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimit); } }
    /// <summary>
    /// The Right variants apply to the right vertical axis, used when a right-axis result is
    /// defined.
    /// </summary>
    public GraphLimit LowerLimitRight { get { return new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimitRight); } }
    /// <summary>
    /// UpperLimitRight is the right-axis partner of LowerLimitRight, and a fresh wrapper is built
    /// on each read.
    /// </summary>
    public GraphLimit UpperLimitRight { get { return new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimitRight); } }
    /// <summary>
    /// The value is converted by casting in both directions. A FailureConditionType value with no
    /// counterpart is not rejected here.
    /// </summary>
    public FailureConditionType FailureCondition { get { return (FailureConditionType)((IXYGraphWithLimits)this.Instance).FailureCondition; } set { ((IXYGraphWithLimits)this.Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; } }
    /// <summary>
    /// Clears the limits by a single forwarded call. The GraphLimit wrappers read earlier still
    /// hold the objects they were built around.
    /// </summary>
    public void ClearLimits() { ((IXYGraphWithLimits)this.Instance).ClearLimits(); }
    /// <summary>
    /// Cursor, axis and right-axis members go through IBaseXYGraph.
    /// </summary>
    public bool ShowCursors { get { return ((IBaseXYGraph)this.Instance).ShowCursors; } set { ((IBaseXYGraph)this.Instance).ShowCursors = value; } }
    /// <summary>
    /// A new DeltaCursor wrapper is built on every read, as with the XYCursor properties below.
    /// Wrapper references therefore never compare equal between reads.
    /// </summary>
    public DeltaCursor DeltaCursor { get { return new DeltaCursor(((IBaseXYGraph)this.Instance).DeltaCursor); } }
    public XYCursor PrimaryCursor { get { return new XYCursor(((IBaseXYGraph)this.Instance).PrimaryCursor); } }
    public XYCursor SecondaryCursor { get { return new XYCursor(((IBaseXYGraph)this.Instance).SecondaryCursor); } }
    /// <summary>
    /// LeftAxis and RightAxis come from IBaseXYGraph, while XAxis and YAxis further down come from
    /// IXYGraphSettings. They are separate calls on the underlying object.
    /// </summary>
    public GraphAxis LeftAxis { get { return new GraphAxis(((IBaseXYGraph)this.Instance).LeftAxis); } }
    public GraphAxis RightAxis { get { return new GraphAxis(((IBaseXYGraph)this.Instance).RightAxis); } }
    /// <summary>
    /// This is read from the underlying object on every access. It can change after
    /// DefineRightAxisResult or ClearRightAxisResult.
    /// </summary>
    public bool IsRightAxisResultDefined { get { return ((IBaseXYGraph)this.Instance).IsRightAxisResultDefined; } }
    /// <summary>
    /// Wraps whatever the underlying object returns; check IsRightAxisResultDefined first if a
    /// defined result is required.
    /// </summary>
    public DynamicResultGraph RightAxisResult { get { return new DynamicResultGraph(((IBaseXYGraph)this.Instance).RightAxisResult); } }
    /// <summary>
    /// This is a separate property from IsRightAxisResultDefined and reads a different member of
    /// IBaseXYGraph. One should not be used in place of the other.
    /// </summary>
    public bool IsRightAxisResult { get { return ((IBaseXYGraph)this.Instance).IsRightAxisResult; } }
    /// <summary>
    /// Read-only in this wrapper. The underlying enum value is cast back to the public VerticalAxis
    /// type.
    /// </summary>
    public VerticalAxis VerticalAxisType { get { return (VerticalAxis)((IBaseXYGraph)this.Instance).VerticalAxisType; } }
    /// <summary>
    /// These overloads have no acquisition number and go through IBaseXYGraph instead of IXYGraph.
    /// </summary>
    public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// This is the Int32 partner of the overload above. As in the acquisition group, the channel
    /// number is not checked here.
    /// </summary>
    public DalleVex.API.GraphPoint[] GetValues(Int32 ch, string xUnit, string yUnit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);}
    public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// This is the shortest GetValues form, with just a channel and an axis. Units and acquisition
    /// are both left to the underlying call.
    /// </summary>
    public DalleVex.API.GraphPoint[] GetValues(Int32 ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);}
    public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The GetText overloads without an acquisition number mirror the GetValues overloads above
    /// them and also go through IBaseXYGraph.
    /// </summary>
    public DalleVex.API.GraphStringPoint[] GetText(Int32 ch, string xUnit, string yUnit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);}
    public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);}
    public DalleVex.API.GraphStringPoint[] GetText(Int32 ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// These overloads name the unit parameter unit, where the acquisition overloads name it xUnit.
    /// C# callers who use named arguments must use the name that matches the overload they want.
    /// </summary>
    public Double[] GetXValues(Int32 ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetXValues(Int32 ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The GetXText overloads without an acquisition number follow the same Int32-first order as
    /// the GetXValues overloads just above.
    /// </summary>
    public String[] GetXText(Int32 ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetXText(Int32 ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetXText(InputChannelIndex ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The GetYValues overloads without an acquisition number also name their unit parameter unit,
    /// not yUnit.
    /// </summary>
    public Double[] GetYValues(Int32 ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetYValues(Int32 ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The GetYText overloads without an acquisition number complete the set of four text and value
    /// getters on IBaseXYGraph.
    /// </summary>
    public String[] GetYText(Int32 ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetYText(Int32 ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetYText(InputChannelIndex ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);}
    public String[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The GetAll variants are separate calls on the underlying graph from GetXValues and
    /// GetYValues, and their results are passed back unchanged.
    /// </summary>
    public Double[] GetAllXValues(Int32 ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// Like every GetAll overload, this passes the unit string and axis through unchanged. The
    /// channel number is not checked against ChannelCount.
    /// </summary>
    public Double[] GetAllXValues(Int32 ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);}
    /// <summary>
    /// The GetAllYValues overloads match GetAllXValues, with Y values in place of X values.
    /// </summary>
    public Double[] GetAllYValues(Int32 ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetAllYValues(Int32 ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);}
    public Double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) {return ((IBaseXYGraph)this.Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);}

    /// <summary>
    /// selectedChannels is declared ref with [In] so COM passes the array in only; the array is
    /// forwarded by value and this method never writes back to the caller's reference.
    /// </summary>
    public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, Int32 dataIndex) {
      ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
    }

    /// <summary>
    /// This overload adds the vertical axis. selectedChannels is still only read and passed on, as
    /// in the overload above.
    /// </summary>
    public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) {
      ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
    }

    /// <summary>
    /// append is passed through to control whether the export adds to an existing file.
    /// </summary>
    public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, bool append) {
      ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
    }
    /// <summary>
    /// Shows or hides a channel through IBaseXYGraph. The Int32 form below takes a raw channel
    /// number.
    /// </summary>
    public void SetChannelVisible(InputChannelIndex ch, bool visible) { ((IBaseXYGraph)this.Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible); }
    public void SetChannelVisible(Int32 ch, bool visible) { ((IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible); }
    /// <summary>
    /// Reads the visibility flag fresh from the underlying graph. No value is remembered from an
    /// earlier SetChannelVisible call.
    /// </summary>
    public bool GetChannelVisible(InputChannelIndex ch) {return ((IBaseXYGraph)this.Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);}
    public bool GetChannelVisible(Int32 ch) {return ((IBaseXYGraph)this.Instance).GetChannelVisible(ch);}
    /// <summary>
    /// The public enum is converted to the underlying MeasurementResultType before forwarding, so
    /// every enum value used here needs a mapping in ToMeasurementResultType.
    /// </summary>
    public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) { ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType.ToMeasurementResultType()); }
    /// <summary>
    /// The input selection is converted by a plain cast. The result type goes through the same
    /// ToMeasurementResultType conversion as the one-argument form.
    /// </summary>
    public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) { ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input); }
    /// <summary>
    /// Removes the right-axis definition. After this, the state reported by
    /// IsRightAxisResultDefined comes from the underlying object.
    /// </summary>
    public void ClearRightAxisResult() { ((IBaseXYGraph)this.Instance).ClearRightAxisResult(); }
    /// <summary>
    /// Both the source and the derived result type are converted the same way before forwarding.
    /// </summary>
    public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) { ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType()); }
    /// <summary>
    /// Only the source result gets an input selection. The derived result type is converted without
    /// one.
    /// </summary>
    public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) { ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType()); }
    /// <summary>
    /// Settings members go through IXYGraphSettings.
    /// </summary>
    public GraphAxis XAxis { get { return new GraphAxis(((IXYGraphSettings)this.Instance).XAxis); } }
    /// <summary>
    /// A fresh GraphAxis wrapper is built on each read, as with XAxis.
    /// </summary>
    public GraphAxis YAxis { get { return new GraphAxis(((IXYGraphSettings)this.Instance).YAxis); } }
    /// <summary>
    /// This and the other display flags below are read and written straight through with no local
    /// copy. A set followed by a get reflects whatever the underlying object stores.
    /// </summary>
    public bool LegendVisible { get { return ((IXYGraphSettings)this.Instance).LegendVisible; } set { ((IXYGraphSettings)this.Instance).LegendVisible = value; } }
    public bool ShowMarkers { get { return ((IXYGraphSettings)this.Instance).ShowMarkers; } set { ((IXYGraphSettings)this.Instance).ShowMarkers = value; } }
    public bool ShowXLabels { get { return ((IXYGraphSettings)this.Instance).ShowXLabels; } set { ((IXYGraphSettings)this.Instance).ShowXLabels = value; } }
    public bool ShowYLabels { get { return ((IXYGraphSettings)this.Instance).ShowYLabels; } set { ((IXYGraphSettings)this.Instance).ShowYLabels = value; } }
    /// <summary>
    /// Cast in both directions with no validation, so the value round-trips only if both enums
    /// share the same numbers.
    /// </summary>
    public ShowIndicatorsType ShowIndicators { get { return (ShowIndicatorsType)((IXYGraphSettings)this.Instance).ShowIndicators; } set { ((IXYGraphSettings)this.Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; } }
    /// <summary>
    /// Read-only. The acquisitionNumber arguments of the IXYGraph overloads are not checked against
    /// this count in the wrapper.
    /// </summary>
    public Int32 AcquisitionCount { get { return ((IXYGraphSettings)this.Instance).AcquisitionCount; } }
    /// <summary>
    /// NumberOfDataPointsCount is its paired count, so setting the method without the count leaves
    /// the count at its previous value.
    /// </summary>
    public NumberOfGraphPoints NumberOfDataPoints { get { return (NumberOfGraphPoints)((IXYGraphSettings)this.Instance).NumberOfDataPoints; } set { ((IXYGraphSettings)this.Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; } }
    /// <summary>
    /// Pairs with NumberOfDataPoints, in the same way pointCount pairs with numberOfGraphPoints in
    /// GetData.
    /// </summary>
    public Int32 NumberOfDataPointsCount { get { return ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount; } set { ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount = value; } }
    /// <summary>
    /// The channel arguments of the getters above are not checked against this count in the
    /// wrapper.
    /// </summary>
    public Int32 ChannelCount { get { return ((IXYGraphSettings)this.Instance).ChannelCount; } }
    /// <summary>
    /// The array from the underlying object is returned directly, with no copy made in this
    /// wrapper.
    /// </summary>
    public String[] ChannelNames { get { return ((IXYGraphSettings)this.Instance).ChannelNames; } }
    /// <summary>
    /// Forwards a view fit to the underlying graph. It changes no state held in this wrapper.
    /// </summary>
    public void FitDataToView() { ((IXYGraphSettings)this.Instance).FitDataToView(); }
    /// <summary>
    /// The trace style collection is wrapped fresh on each call. It takes the same dataType,
    /// dataIndex and axis triple as HasDataOnAxis.
    /// </summary>
    public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) { return new XYTraceStyleCollection(((IXYGraphSettings)this.Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis)); }
    /// <summary>
    /// This overload takes only an index. The next one also takes a data type, and both go through
    /// IXYGraphSettings.
    /// </summary>
    public void ClearData(Int32 index) { ((IXYGraphSettings)this.Instance).ClearData(index); }
    public void ClearData(SourceDataType dataType, Int32 index) { ((IXYGraphSettings)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType, index); }
    /// <summary>
    /// The return types of GetDataType and GetDataIndex match the dataType and dataIndex parameters
    /// of GetData, HasDataOnAxis and GetTraceStyles.
    /// </summary>
    public SourceDataType GetDataType(Int32 index) {return (SourceDataType)((IXYGraphSettings)this.Instance).GetDataType(index);}
    public Int32 GetDataIndex(Int32 index) {return ((IXYGraphSettings)this.Instance).GetDataIndex(index);}
    /// <summary>
    /// General graph members go through IGraph.
    /// </summary>
    public bool IsVisible { get { return ((IGraph)this.Instance).IsVisible; } }
    /// <summary>
    /// A new GraphTitle wrapper is built around the underlying title on each read.
    /// </summary>
    public GraphTitle Title { get { return new GraphTitle(((IGraph)this.Instance).Title); } }
    /// <summary>
    /// Result goes through IGraph, while RightAxisResult goes through IBaseXYGraph. Both are
    /// wrapped in a new DynamicResultGraph each time.
    /// </summary>
    public DynamicResultGraph Result { get { return new DynamicResultGraph(((IGraph)this.Instance).Result); } }
    /// <summary>
    /// Read-only here. The underlying input selection is cast back to the public
    /// TelviRixInputSelection type.
    /// </summary>
    public TelviRixInputSelection Input { get { return (TelviRixInputSelection)((IGraph)this.Instance).Input; } }
    /// <summary>
    /// Converts each underlying result type to the public enum so COM sees an enum array. A fresh
    /// array is built on each read and is empty when there are no derived results.
    /// </summary>
    public MeasurementResultTypeEnum[] DerivedResultTypes
    {
      // The getter does all its work on each read. Nothing is stored between reads.
      get
      {
        // A local list collects the converted values, because the underlying sequence holds
        // MeasurementResultType values, which COM callers cannot take directly.
        List<MeasurementResultTypeEnum> list = new List<MeasurementResultTypeEnum>();
        // Enumeration order decides the output order. foreach needs the underlying property to
        // return a sequence object.
        foreach (MeasurementResultType temp_MeasurementResultType in ((IGraph)this.Instance).DerivedResultTypes)
        {
          // Each item is converted on its own. For example, three underlying types give a
          // three-element array in the same order.
          list.Add(temp_MeasurementResultType.ToEnum());
        }
        // ToArray copies the list, so a caller who changes the returned array affects neither the
        // list nor the underlying graph.
        return list.ToArray();
      }
    }public String[] DerivedResultTypeNames { get { return ((IGraph)this.Instance).DerivedResultTypeNames; } }
    /// <summary>
    /// TimeStamp and Message are read fresh on every access.
    /// </summary>
    public DateTime TimeStamp { get { return ((IGraph)this.Instance).TimeStamp; } }
    public String Message { get { return ((IGraph)this.Instance).Message; } }
    /// <summary>
    /// Show and the save and copy methods below only forward. Every file name, format and size goes
    /// through unchanged.
    /// </summary>
    public void Show() { ((IGraph)this.Instance).Show(); }
    public void Save(string filename, GraphImageType type) { ((IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type); }
    /// <summary>
    /// Width and height are passed through as given. This overload differs from the one above only
    /// by the explicit size.
    /// </summary>
    public void Save(string filename, GraphImageType type, Int32 width, Int32 height) { ((IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height); }
    /// <summary>
    /// The report format is converted by a plain cast before forwarding.
    /// </summary>
    public void SaveReport(string fileName, ReportExportFormat format) { ((IGraph)this.Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format); }
    public void CopyToClipboard() { ((IGraph)this.Instance).CopyToClipboard(); }
    /// <summary>
    /// Returns a general Graph wrapper, not a typed one, for the derived result.
    /// </summary>
    public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) {return new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));}
    /// <summary>
    /// This takes a derived result by name instead of by enum. Like the enum form, it wraps the
    /// result in a new Graph.
    /// </summary>
    public Graph AddDerivedResult(string derivedResultTypeName) {return new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));}
    /// <summary>
    /// Forwards the reset of zoom and pan. Nothing is stored locally.
    /// </summary>
    public void SetZoomPanToOriginal() { ((IGraph)this.Instance).SetZoomPanToOriginal(); }
    /// <summary>
    /// Sequence members go through ISequenceResultGraph; ViewType is converted to the public enum
    /// on each read.
    /// </summary>
    public String Name { get { return ((ISequenceResultGraph)this.Instance).Name; } set { ((ISequenceResultGraph)this.Instance).Name = value; } }
    /// <summary>
    /// IsValid and the read-only flags below are queried on every access through
    /// ISequenceResultGraph.
    /// </summary>
    public bool IsValid { get { return ((ISequenceResultGraph)this.Instance).IsValid; } }
    /// <summary>
    /// ToEnum runs on each read, so a value with no mapping fails at read time, not at
    /// construction.
    /// </summary>
    public MeasurementResultTypeEnum ViewType { get { return ((ISequenceResultGraph)this.Instance).ViewType.ToEnum(); } }
    /// <summary>
    /// Checked and Name are the only writable members from ISequenceResultGraph.
    /// </summary>
    public bool Checked { get { return ((ISequenceResultGraph)this.Instance).Checked; } set { ((ISequenceResultGraph)this.Instance).Checked = value; } }
    /// <summary>
    /// IsSource and IsDerived are separate reads and are not derived from each other in this
    /// wrapper.
    /// </summary>
    public bool IsSource { get { return ((ISequenceResultGraph)this.Instance).IsSource; } }
    public bool IsDerived { get { return ((ISequenceResultGraph)this.Instance).IsDerived; } }
    /// <summary>
    /// Docking members go through IDockableWindowBase.
    /// </summary>
    public bool IsDocked { get { return ((IDockableWindowBase)this.Instance).IsDocked; } }
    /// <summary>
    /// Dock and Undock forward through IDockableWindowBase. IsDocked is read back from the same
    /// object.
    /// </summary>
    public void Dock() { ((IDockableWindowBase)this.Instance).Dock(); }
    public void Undock() { ((IDockableWindowBase)this.Instance).Undock(); }
    /// <summary>
    /// Export members go through IXYGraphExport. These ExportData overloads take unit strings or a
    /// specification name, unlike the channel-selection overloads above.
    /// </summary>
    public String[] ExportDataSpecifications { get { return ((IXYGraphExport)this.Instance).ExportDataSpecifications; } }
    /// <summary>
    /// Read and written straight through. ExportDataSpecifications gives the names the underlying
    /// object lists.
    /// </summary>
    public String ExportSpecification { get { return ((IXYGraphExport)this.Instance).ExportSpecification; } set { ((IXYGraphExport)this.Instance).ExportSpecification = value; } }
    /// <summary>
    /// Returns a new XyDataExportSpecification wrapper around a specification the underlying graph
    /// creates.
    /// </summary>
    public XyDataExportSpecification CreateExportSpecification() { return new XyDataExportSpecification(((IXYGraphExport)this.Instance).CreateExportSpecification()); }
    /// <summary>
    /// These overloads share the name ExportData with the channel-selection overloads. C# picks
    /// between them by argument count and type, and COM by the numbered name.
    /// </summary>
    public void ExportData(string fileName, string xUnit, string yUnit) { ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit); }
    public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, Int32 dataIndex) { ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex); }
    public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) { ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis); }
    /// <summary>
    /// append is passed through unchanged, as in the channel-selection overload with append.
    /// </summary>
    public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, bool append) { ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append); }
    /// <summary>
    /// fileName and replaceIfExists go through unchanged. The loaded specification comes back in a
    /// new wrapper.
    /// </summary>
    public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) { return new XyDataExportSpecification(((IXYGraphExport)this.Instance).LoadExportSpecification(fileName, replaceIfExists)); }
    /// <summary>
    /// This two-string overload treats its second argument as a specification, while the
    /// three-string overload above takes X and Y unit strings.
    /// </summary>
    public void ExportData(string fileName, string exportSpecification) { ((IXYGraphExport)this.Instance).ExportData(fileName, exportSpecification); }
    /// <summary>
    /// Import members go through IXYGraphDataImport.
    /// </summary>
    public XYImportData CreateImportDataObject(string xUnit, string yUnit) {return new XYImportData(((IXYGraphDataImport)this.Instance).CreateImportDataObject(xUnit, yUnit));}
    /// <summary>
    /// Passes on the wrapped import object itself, so importData must not be null and must have
    /// been created by CreateImportDataObject or another library call.
    /// </summary>
    public void ImportData(XYImportData importData) { ((IXYGraphDataImport)this.Instance).ImportData(importData.Instance); }
    /// <summary>
    /// This imports from a file by name and needs no XYImportData object. The axis is converted by
    /// a plain cast.
    /// </summary>
    public void ImportData(string fileName, VerticalAxis axis) { ((IXYGraphDataImport)this.Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis); }
    }
}
