/*
 * Exposes one time-domain smoothing result to COM clients as a wrapper around an internal
 * ITimeDomainSmoothResult object, and holds no state of its own beyond that reference. Every
 * member forwards to that object, first casting it to whichever interface declares the member:
 * IXYGraph, IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph,
 * IDockableWindowBase, IXYGraphExport, IXYGraphDataImport or IDerivedResult. Enum arguments and
 * results are converted by numeric casts between this namespace's enums and the DalleVex.API ones.
 * Measurement result types go through ToMeasurementResultType and ToEnum instead. Returned inner
 * objects are wrapped in new wrapper instances on every call, so no call order is required beyond
 * constructing the object with an instance.
 */
using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// ComVisible(true) publishes the class to COM, and AutoDual generates a dual class interface
    /// from its public members in declaration order, so reordering, inserting or removing members
    /// changes the layout that early-bound COM clients compiled against. The type library exporter
    /// also renames overloads with numeric suffixes (GetValues, GetValues_2, and so on) in
    /// declaration order, so moving an overload changes which exported name a script must call.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class TimeDomainSmoothResult
    {
        /// <summary>
        /// Single inner object behind every member, set once by the constructor and never replaced.
        /// Members that cast it to an interface it does not implement throw InvalidCastException at
        /// that call, not at construction, because the casts are explicit and checked only at run
        /// time.
        /// </summary>
        internal ITimeDomainSmoothResult Instance { get; }
        
        /// <summary>
        /// Internal, so only code in this assembly can build the wrapper, and COM clients cannot
        /// create one themselves because there is no public parameterless constructor. The argument
        /// is stored as given with no null check, so a null instance surfaces later as a
        /// NullReferenceException on the first member access.
        /// </summary>
        internal TimeDomainSmoothResult(ITimeDomainSmoothResult instance) 
        {
            this.Instance = instance;
        }
        
        /// <summary>
        /// The only member that uses Instance through its declared ITimeDomainSmoothResult type
        /// with no cast. Both directions cast enum to enum, which copies the underlying integer
        /// without validation: if a member of the local TimeDomainSmoothingType has value 2, the
        /// API receives 2 regardless of its name, and an undefined number passes through unchanged.
        /// </summary>
        public TimeDomainSmoothingType TimeDomainSmoothing
        {
            get
            {
                return (TimeDomainSmoothingType)Instance.TimeDomainSmoothing;
            }

            set
            {
                Instance.TimeDomainSmoothing = (DalleVex.API.TimeDomainSmoothingType)value;
            }
        }
        
        /// <summary>
        /// First of the per-acquisition overloads, which all go through IXYGraph and take
        /// acquisitionNumber in addition to channel and axis. The unit strings are passed on
        /// untouched for the inner graph to interpret.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// Same as the InputChannelIndex overload, but the channel is given as a plain int and
        /// reaches the inner int overload with no conversion, so any integer, including negative
        /// ones, is forwarded for the inner graph to handle.
        /// </summary>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// Overload without unit strings. It selects the inner overload that has no unit
        /// parameters, rather than passing null or empty units.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// Text counterpart of GetValues. It returns GraphStringPoint items produced by the inner
        /// graph instead of numeric GraphPoint items; this wrapper does no formatting.
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// X-only numeric values for one acquisition. Unlike GetValues, this family puts the int
        /// overload first and offers a single optional xUnit instead of a unit pair.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// X values as strings for one acquisition, forwarded as is. The four overloads mirror
        /// GetXValues: int or enum channel, with or without xUnit.
        /// </summary>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// Y-only counterparts of GetXValues. They take a yUnit instead of an xUnit in the
        /// unit-bearing overloads.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// Wraps the inner IXYGraph data in a new XYValues on every call, so repeated calls with
        /// the same dataType and dataIndex return distinct wrapper objects.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            return new XYValues(((IXYGraph)this.Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }
        
        /// <summary>
        /// Adds a point-count choice and a pointCount value. Both are forwarded independently, so
        /// the wrapper does not check that pointCount agrees with numberOfGraphPoints.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            return new XYValues(((IXYGraph)this.Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }
        
        /// <summary>
        /// Answers through IXYGraph whether the given data source and index has data on the
        /// requested vertical axis. The enums are cast numerically like everywhere else.
        /// </summary>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// Limit-related members from here to ClearLimits cast Instance to IXYGraphWithLimits. The
        /// flag is read and written straight through with no caching in the wrapper.
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            get
            {
                return ((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel;
            }

            set
            {
                ((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel = value;
            }
        }
        
        /// <summary>
        /// Each read creates a new GraphLimit around the inner lower limit. Two reads are therefore
        /// different wrapper objects even when they wrap the same inner limit, so compare by
        /// content, not by reference.
        /// </summary>
        public GraphLimit LowerLimit
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimit);
            }
        }
        
        public GraphLimit UpperLimit
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimit);
            }
        }
        
        /// <summary>
        /// Right-axis variants of the limits, wrapped fresh on each read like LowerLimit and
        /// UpperLimit.
        /// </summary>
        public GraphLimit LowerLimitRight
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimitRight);
            }
        }
        
        public GraphLimit UpperLimitRight
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimitRight);
            }
        }
        
        /// <summary>
        /// Read and written as a numeric enum cast in each direction, so values keep their integer
        /// meaning across the two enum types.
        /// </summary>
        public FailureConditionType FailureCondition
        {
            get
            {
                return (FailureConditionType)((IXYGraphWithLimits)this.Instance).FailureCondition;
            }

            set
            {
                ((IXYGraphWithLimits)this.Instance).FailureCondition = (DalleVex.API.FailureConditionType)value;
            }
        }
        
        /// <summary>
        /// Forwarded with no local effect, because the wrapper holds no copy of the limits;
        /// GraphLimit wrappers obtained earlier still point at whatever the inner objects became.
        /// </summary>
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)this.Instance).ClearLimits();
        }
        
        /// <summary>
        /// Cursor, axis and right-axis members from here to DefineDerivedRightAxisResult cast
        /// Instance to IBaseXYGraph.
        /// </summary>
        public bool ShowCursors
        {
            get
            {
                return ((IBaseXYGraph)this.Instance).ShowCursors;
            }

            set
            {
                ((IBaseXYGraph)this.Instance).ShowCursors = value;
            }
        }
        
        /// <summary>
        /// New DeltaCursor wrapper on each read, like the XYCursor properties below.
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get
            {
                return new DeltaCursor(((IBaseXYGraph)this.Instance).DeltaCursor);
            }
        }
        
        public XYCursor PrimaryCursor
        {
            get
            {
                return new XYCursor(((IBaseXYGraph)this.Instance).PrimaryCursor);
            }
        }
        
        public XYCursor SecondaryCursor
        {
            get
            {
                return new XYCursor(((IBaseXYGraph)this.Instance).SecondaryCursor);
            }
        }
        
        /// <summary>
        /// LeftAxis and RightAxis wrap the IBaseXYGraph axes, which are separate from the XAxis and
        /// YAxis properties that come from IXYGraphSettings further down.
        /// </summary>
        public GraphAxis LeftAxis
        {
            get
            {
                return new GraphAxis(((IBaseXYGraph)this.Instance).LeftAxis);
            }
        }
        
        public GraphAxis RightAxis
        {
            get
            {
                return new GraphAxis(((IBaseXYGraph)this.Instance).RightAxis);
            }
        }
        
        /// <summary>
        /// Read-only flag forwarded as is; the wrapper does not use it to guard RightAxisResult,
        /// which always builds a DynamicResultGraph around whatever the inner property returns.
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            get
            {
                return ((IBaseXYGraph)this.Instance).IsRightAxisResultDefined;
            }
        }
        
        public DynamicResultGraph RightAxisResult
        {
            get
            {
                return new DynamicResultGraph(((IBaseXYGraph)this.Instance).RightAxisResult);
            }
        }
        
        public bool IsRightAxisResult
        {
            get
            {
                return ((IBaseXYGraph)this.Instance).IsRightAxisResult;
            }
        }
        
        /// <summary>
        /// Read-only, cast numerically from the API VerticalAxis to the local one.
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            get
            {
                return (VerticalAxis)((IBaseXYGraph)this.Instance).VerticalAxisType;
            }
        }
        
        /// <summary>
        /// Whole-graph overloads without acquisitionNumber, served by IBaseXYGraph instead of
        /// IXYGraph. They share names with the per-acquisition family, so the argument list alone
        /// decides which interface is used.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// Text form of the IBaseXYGraph values, with the same int and enum channel split.
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// In this family the single unit parameter is named unit and applies to the axis the
        /// method reads. The int overload passes the channel with no cast.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// String X values from IBaseXYGraph, mirroring GetXValues(int, VerticalAxis) and its unit
        /// and enum variants.
        /// </summary>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// Y counterparts of the IBaseXYGraph X methods, forwarded one to one.
        /// </summary>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// GetAllXValues and GetAllYValues call separately named inner methods, so whatever they
        /// return differs from GetXValues and GetYValues only as the inner graph defines it.
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// The array is declared [In] ref for COM, so the interop marshaller copies it into the
        /// call only. It is then passed on without ref, so the inner method cannot replace the
        /// caller's array variable.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        /// <summary>
        /// Adds the vertical axis, cast numerically, to the export call.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        
        /// <summary>
        /// Adds an append flag, forwarded as is; whether the file is extended or overwritten is
        /// decided by the inner ExportData.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        
        /// <summary>
        /// Visibility is set and read through IBaseXYGraph per channel, and the int overloads pass
        /// the index unconverted.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)this.Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }
        
        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
        }
        
        /// <summary>
        /// Reads visibility per channel; the wrapper keeps no copy, so the result always reflects
        /// the inner graph.
        /// </summary>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return ((IBaseXYGraph)this.Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }
        
        public bool GetChannelVisible(int ch)
        {
            return ((IBaseXYGraph)this.Instance).GetChannelVisible(ch);
        }
        
        /// <summary>
        /// The result type goes through the ToMeasurementResultType extension instead of a cast, so
        /// any mapping or failure for a given value comes from that conversion.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
        }
        
        /// <summary>
        /// Adds the input selection, cast numerically to the API enum.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }
        
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)this.Instance).ClearRightAxisResult();
        }
        
        /// <summary>
        /// Source type first, derived type second. Both are converted by ToMeasurementResultType,
        /// and swapping the arguments would define the derivation the other way round.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }
        
        /// <summary>
        /// Same as the two-argument form, with the source input placed between the two result types
        /// to match the inner signature.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }
        
        /// <summary>
        /// XAxis and YAxis come from IXYGraphSettings and are wrapped in a new GraphAxis on each
        /// read.
        /// </summary>
        public GraphAxis XAxis
        {
            get
            {
                return new GraphAxis(((IXYGraphSettings)this.Instance).XAxis);
            }
        }
        
        public GraphAxis YAxis
        {
            get
            {
                return new GraphAxis(((IXYGraphSettings)this.Instance).YAxis);
            }
        }
        
        /// <summary>
        /// Display flags from here to ShowYLabels are plain read-write pass-throughs to
        /// IXYGraphSettings.
        /// </summary>
        public bool LegendVisible
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).LegendVisible;
            }

            set
            {
                ((IXYGraphSettings)this.Instance).LegendVisible = value;
            }
        }
        
        
        public bool ShowMarkers
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ShowMarkers;
            }

            set
            {
                ((IXYGraphSettings)this.Instance).ShowMarkers = value;
            }
        }
        
        public bool ShowXLabels
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ShowXLabels;
            }

            set
            {
                ((IXYGraphSettings)this.Instance).ShowXLabels = value;
            }
        }
        
        public bool ShowYLabels
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ShowYLabels;
            }

            set
            {
                ((IXYGraphSettings)this.Instance).ShowYLabels = value;
            }
        }
        
        /// <summary>
        /// Enum cast numerically in both directions, like the other enum properties.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            get
            {
                return (ShowIndicatorsType)((IXYGraphSettings)this.Instance).ShowIndicators;
            }

            set
            {
                ((IXYGraphSettings)this.Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
            }
        }
        
        /// <summary>
        /// Read-only count from IXYGraphSettings. The per-acquisition methods above take an
        /// acquisitionNumber argument, but the wrapper does not check it against this count.
        /// </summary>
        public int AcquisitionCount
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).AcquisitionCount;
            }
        }
        
        /// <summary>
        /// NumberOfDataPoints and NumberOfDataPointsCount are separate inner properties written
        /// independently, so setting one does not change the other here.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return (NumberOfGraphPoints)((IXYGraphSettings)this.Instance).NumberOfDataPoints;
            }

            set
            {
                ((IXYGraphSettings)this.Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
            }
        }
        
        public int NumberOfDataPointsCount
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount;
            }

            set
            {
                ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount = value;
            }
        }
        
        /// <summary>
        /// Both read-only; the wrapper does not check that the ChannelCount value matches the
        /// length of the ChannelNames array.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ChannelCount;
            }
        }
        
        public string[] ChannelNames
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ChannelNames;
            }
        }
        
        /// <summary>
        /// Forwarded to IXYGraphSettings with no arguments, and the wrapper takes no further action
        /// afterwards.
        /// </summary>
        public void FitDataToView()
        {
            ((IXYGraphSettings)this.Instance).FitDataToView();
        }
        
        /// <summary>
        /// Wraps the inner style collection for one data source, index and axis in a new
        /// XYTraceStyleCollection on each call.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection(((IXYGraphSettings)this.Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }
    
        /// <summary>
        /// One overload takes only an index and the other adds a SourceDataType, and each calls the
        /// matching inner ClearData.
        /// </summary>
        public void ClearData(int index)
        {
            ((IXYGraphSettings)this.Instance).ClearData(index);
        }

        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        }

        /// <summary>
        /// GetDataType and GetDataIndex take the same index and forward it to separate inner
        /// methods, so a caller can pair their results for a given index.
        /// </summary>
        public SourceDataType GetDataType(int index)
        {
            return (SourceDataType)((IXYGraphSettings)this.Instance).GetDataType(index);
        }
        
        public int GetDataIndex(int index)
        {
            return ((IXYGraphSettings)this.Instance).GetDataIndex(index);
        }

        /// <summary>
        /// Members from here to SetZoomPanToOriginal cast Instance to IGraph.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return ((IGraph)this.Instance).IsVisible;
            }
        }
        
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(((IGraph)this.Instance).Title);
            }
        }

        /// <summary>
        /// Wrapped in a new DynamicResultGraph on each read, like RightAxisResult.
        /// </summary>
        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(((IGraph)this.Instance).Result);
            }
        }

        public TelviRixInputSelection Input
        {
            get
            {
                return (TelviRixInputSelection)((IGraph)this.Instance).Input;
            }
        }

        /// <summary>
        /// Builds a new array on each read by converting every inner result type with ToEnum in the
        /// order the inner sequence yields them. An empty inner sequence gives an empty array.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Local list so the converted values can be collected before the array is made.
                var results = new List<MeasurementResultTypeEnum>(); 

                // Enumerates the IGraph property directly; if it returned null, foreach would
                // throw NullReferenceException.
                foreach (var resultType in ((IGraph)this.Instance).DerivedResultTypes)
                {
                    results.Add(resultType.ToEnum());
                }

                // ToArray gives the caller its own array, so changing it does not affect the inner
                // graph.
                return results.ToArray();
            }
        }
        
        /// <summary>
        /// Names are returned as the inner array itself, with no copy made here, unlike
        /// DerivedResultTypes.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            get
            {
                return ((IGraph)this.Instance).DerivedResultTypeNames;
            }
        }

        public DateTime TimeStamp
        {
            get
            {
                return ((IGraph)this.Instance).TimeStamp;
            }
        }
 
        public string Message
        {
            get
            {
                return ((IGraph)this.Instance).Message;
            }
        }

        public void Show()
        {
            ((IGraph)this.Instance).Show();
        }

        /// <summary>
        /// Two image-save overloads; the second adds a width and height, which are forwarded
        /// unchecked.
        /// </summary>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }

        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)this.Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }
        
        public void CopyToClipboard()
        {
            ((IGraph)this.Instance).CopyToClipboard();
        }

        /// <summary>
        /// Returns a general Graph wrapper, not a TimeDomainSmoothResult, around whatever
        /// IGraph.AddDerivedResult produces.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            return new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }
        
        /// <summary>
        /// Name-based variant; the string is forwarded as is, for example a value taken from
        /// DerivedResultTypeNames.
        /// </summary>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));
        }

        public void SetZoomPanToOriginal()
        {
            ((IGraph)this.Instance).SetZoomPanToOriginal();
        }

        /// <summary>
        /// Members down to IsDerived cast Instance to ISequenceResultGraph.
        /// </summary>
        public string Name
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).Name;
            }

            set
            {
                ((ISequenceResultGraph)this.Instance).Name = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).IsValid;
            }
        }
        
        /// <summary>
        /// Converted with ToEnum instead of a cast, matching how DerivedResultTypes maps result
        /// types.
        /// </summary>
        public MeasurementResultTypeEnum ViewType
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).ViewType.ToEnum();
            }
        }

        public bool Checked
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).Checked;
            }

            set
            {
                ((ISequenceResultGraph)this.Instance).Checked = value;
            }
        }
        
        public bool IsSource
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).IsSource;
            }
        }
        
        public bool IsDerived
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).IsDerived;
            }
        }

        /// <summary>
        /// Docking state and actions come from IDockableWindowBase and have no effect on the
        /// wrapper itself.
        /// </summary>
        public bool IsDocked
        {
            get
            {
                return ((IDockableWindowBase)this.Instance).IsDocked;
            }
        }
        
        public void Dock()
        {
            ((IDockableWindowBase)this.Instance).Dock();
        }

        public void Undock()
        {
            ((IDockableWindowBase)this.Instance).Undock();
        }
        
        /// <summary>
        /// Export members from here to ExportData(string, string) cast Instance to IXYGraphExport.
        /// </summary>
        public string[] ExportDataSpecifications
        {
            get
            {
                return ((IXYGraphExport)this.Instance).ExportDataSpecifications;
            }
        }
        
        /// <summary>
        /// Read-write string forwarded unchanged. The wrapper does not check it against
        /// ExportDataSpecifications.
        /// </summary>
        public string ExportSpecification
        {
            get
            {
                return ((IXYGraphExport)this.Instance).ExportSpecification;
            }

            set
            {
                ((IXYGraphExport)this.Instance).ExportSpecification = value;
            }
        }

        /// <summary>
        /// Returns a new XyDataExportSpecification around the inner object on each call.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(((IXYGraphExport)this.Instance).CreateExportSpecification());
        }
        
        /// <summary>
        /// This ExportData family takes unit strings, unlike the IBaseXYGraph overloads that take a
        /// specification string and a channel selection. Both families share the name, so argument
        /// types choose the interface.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit);
        }
        
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        
        /// <summary>
        /// The file name and the replaceIfExists flag are forwarded, and the result is wrapped in a
        /// new XyDataExportSpecification.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            return new XyDataExportSpecification(((IXYGraphExport)this.Instance).LoadExportSpecification(fileName, replaceIfExists));
        }
        
        /// <summary>
        /// Two-string overload, distinct from the three-string (fileName, xUnit, yUnit) one only by
        /// argument count, so the second string here is an export specification rather than a unit.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, exportSpecification);
        }

        /// <summary>
        /// Import members cast Instance to IXYGraphDataImport; the returned import object is
        /// wrapped in a new XYImportData.
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            return new XYImportData(((IXYGraphDataImport)this.Instance).CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// Unwraps the caller's XYImportData to its inner object before forwarding. A null argument
        /// throws NullReferenceException here, before the inner method is reached.
        /// </summary>
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)this.Instance).ImportData(importData.Instance);
        }

        /// <summary>
        /// File-based import for one vertical axis, cast numerically like the other axis arguments.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)this.Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Casts to IDerivedResult and wraps the source in a general Graph. On an instance that
        /// does not implement IDerivedResult the cast throws InvalidCastException.
        /// </summary>
        public Graph Source
        {
            get
            {
                return new Graph(((IDerivedResult)this.Instance).Source);
            }
        }
    }
}
