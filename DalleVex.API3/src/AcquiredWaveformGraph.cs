/*
 * Exposes an acquired-waveform graph to COM clients by holding an IAcquiredWaveformGraph in
 * Instance and forwarding every member to it. Each member first casts Instance to the interface
 * that declares the call, such as IXYGraph, IBaseXYGraph, IXYGraphSettings, IGraph or
 * IXYGraphExport. If the wrapped object does not implement that interface, only the members that
 * use it throw InvalidCastException, and only when they are called. Arguments and results of local
 * types are converted on the way in and out with explicit casts or with ToMeasurementResultType
 * and ToEnum. Object results come back inside new wrapper objects. Apart from Instance the class
 * keeps no state, so every read and write goes straight to the wrapped graph, and the class itself
 * enforces no order of calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual makes COM generate a class interface from the public members in declaration order,
    /// usable for both early and late binding. Reordering, inserting or removing public members
    /// therefore changes the interface layout that compiled COM clients were built against. Add new
    /// members at the end.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AcquiredWaveformGraph
    {
        /// <summary>
        /// Set once by the constructor and never replaced, so every call made through one wrapper
        /// reaches the same graph object. It is internal so other wrappers in the assembly can
        /// unwrap it, in the same way that ImportData reads XYImportData.Instance.
        /// </summary>
        internal IAcquiredWaveformGraph Instance { get; }

        /// <summary>
        /// Callers outside the assembly cannot construct the class, so a COM client only receives
        /// one that this assembly has built around an existing graph. The constructor does no null
        /// check: a null instance is accepted here and only fails on first use, where casting null
        /// succeeds and the member access then throws NullReferenceException.
        /// </summary>
        internal AcquiredWaveformGraph(IAcquiredWaveformGraph instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// This is the only member that goes through ITimeDomainXYGraph, so a wrapped graph lacking
        /// that interface breaks only this property.
        /// </summary>
        public bool InterpolationOn
        {
            get { return ((ITimeDomainXYGraph)Instance).InterpolationOn; }
            set { ((ITimeDomainXYGraph)Instance).InterpolationOn = value; }
        }

        /// <summary>
        /// The overloads that take acquisitionNumber go through IXYGraph and let the caller pick
        /// one stored acquisition. The same-named overloads without it go through IBaseXYGraph
        /// further down. The unit strings are passed on unchanged, including null, so any unit
        /// validation happens in the wrapped graph.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The explicit casts assume each local type converts one to one to its DalleVex.API
            // namesake. For enums the conversion is by underlying numeric value, not by name, so
            // the two definitions must keep matching numbers.
            return ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The int overload hands the channel number over without conversion. Range checking of ch
        /// and acquisitionNumber is therefore left entirely to the wrapped graph.
        /// </summary>
        public GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The same four-way overload pattern (typed or int channel, with or without unit strings)
        /// repeats for text results, which come back as GraphStringPoint arrays instead of
        /// GraphPoint arrays.
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Unlike GetValues, the IXYGraph coordinate getters take one unit at most: GetXValues and
        /// GetXText take xUnit, and GetYValues and GetYText take yUnit. In each case the unit comes
        /// just before axis.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The raw result of IXYGraph.GetData is wrapped in a new XYValues on each call. The same
        /// SourceDataType and int pair that identifies the data here is also taken by
        /// HasDataOnAxis, GetTraceStyles, ClearData and several ExportData overloads.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }

        /// <summary>
        /// Both the NumberOfGraphPoints choice and pointCount are forwarded as given. The wrapper
        /// does not relate them to the NumberOfDataPoints or NumberOfDataPointsCount settings.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            return new XYValues(((IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }

        /// <summary>
        /// Answers from the wrapped graph whether the chosen source has data on the given axis. No
        /// data is fetched.
        /// </summary>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return ((IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The limit members go through IXYGraphWithLimits. Only TrackFirstLimitChannel and
        /// FailureCondition can be set here; the four limit properties are read-only wrappers.
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            get { return ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel; }
            set { ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
        }

        /// <summary>
        /// Each read builds a new GraphLimit around the graph's current lower limit. Two reads
        /// yield two distinct wrapper objects, so compare their contents, not their references.
        /// </summary>
        public GraphLimit LowerLimit
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit); }
        }

        public GraphLimit UpperLimit
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit); }
        }

        public GraphLimit LowerLimitRight
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight); }
        }

        public GraphLimit UpperLimitRight
        {
            get { return new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight); }
        }

        /// <summary>
        /// Cast in both directions: the getter converts the DalleVex.API value to the local type,
        /// and the setter converts back before storing, so the value round-trips only while both
        /// enum definitions agree.
        /// </summary>
        public FailureConditionType FailureCondition
        {
            get { return (FailureConditionType)((IXYGraphWithLimits)Instance).FailureCondition; }
            set { ((IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; }
        }

        /// <summary>
        /// Delegates clearing entirely to IXYGraphWithLimits. Any GraphLimit wrappers already
        /// handed out are not touched by this method.
        /// </summary>
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)Instance).ClearLimits();
        }

        /// <summary>
        /// From here to the dock members, cursors, axes, the right-axis result and the per-channel
        /// data without an acquisition number all go through IBaseXYGraph.
        /// </summary>
        public bool ShowCursors
        {
            get { return ((IBaseXYGraph)Instance).ShowCursors; }
            set { ((IBaseXYGraph)Instance).ShowCursors = value; }
        }

        /// <summary>
        /// DeltaCursor and the two XYCursor properties each build a new wrapper on every read, so a
        /// client holding one keeps the wrapper it got then.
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
        /// LeftAxis and RightAxis come from IBaseXYGraph, while XAxis and YAxis further down come
        /// from IXYGraphSettings. All four are wrapped in GraphAxis.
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
        /// Read this before RightAxisResult. That getter wraps whatever the graph returns without
        /// consulting this flag.
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            get { return ((IBaseXYGraph)Instance).IsRightAxisResultDefined; }
        }

        /// <summary>
        /// Calls IBaseXYGraph.RightAxisResult and wraps the result in DynamicResultGraph; the same
        /// wrapper type is used for Result.
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            get { return new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult); }
        }

        public bool IsRightAxisResult
        {
            get { return ((IBaseXYGraph)Instance).IsRightAxisResult; }
        }

        /// <summary>
        /// Converted back from the DalleVex.API value to the local VerticalAxis by explicit cast.
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            get { return (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType; }
        }

        /// <summary>
        /// These overloads differ from the IXYGraph ones above only by the missing
        /// acquisitionNumber, so overload resolution picks by argument count. For example,
        /// GetValues(2, axis) reaches IBaseXYGraph, while GetValues(2, 0, axis) reaches IXYGraph.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// In the IBaseXYGraph coordinate getters the single optional unit parameter is named unit
        /// and applies to whichever axis the method reads.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// GetAllXValues and GetAllYValues follow the same int or typed channel and optional unit
        /// pattern, forwarded to IBaseXYGraph's own GetAll methods.
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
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
        /// selectedChannels is declared [In] ref for COM callers, but it is passed to the wrapped
        /// graph as a plain argument. This wrapper therefore never reassigns the caller's variable.
        /// The three overloads add axis and then append step by step.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Visibility is set and read per channel, by typed index or by plain number. The int value
        /// is not range-checked here.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }

        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }

        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        public bool GetChannelVisible(int ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }

        /// <summary>
        /// The local MeasurementResultTypeEnum is turned into a DalleVex.API MeasurementResultType
        /// by the ToMeasurementResultType extension before the call. The second overload adds an
        /// input selection converted by explicit cast.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
        }

        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        /// Forwarded as is. RightAxisResult wrappers obtained earlier are not updated by this
        /// wrapper.
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)Instance).ClearRightAxisResult();
        }

        /// <summary>
        /// Both the source and the derived result type go through the same ToMeasurementResultType
        /// conversion. The second overload also narrows the source to one input.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }

        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// The display settings, data point counts, channel list, trace styles and data slots go
        /// through IXYGraphSettings.
        /// </summary>
        public GraphAxis XAxis
        {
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

        /// <summary>
        /// Cast both ways between the local and DalleVex.API ShowIndicatorsType, like
        /// FailureCondition.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            get { return (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators; }
            set { ((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        }

        public int AcquisitionCount
        {
            get { return ((IXYGraphSettings)Instance).AcquisitionCount; }
        }

        /// <summary>
        /// NumberOfDataPoints and NumberOfDataPointsCount are forwarded as two independent
        /// properties. Setting one here does not touch the other.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get { return (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        }

        public int NumberOfDataPointsCount
        {
            get { return ((IXYGraphSettings)Instance).NumberOfDataPointsCount; }
            set { ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
        }

        /// <summary>
        /// ChannelCount and ChannelNames are both read-only and come straight from the graph. The
        /// names array is returned as the graph gives it, with no copy made here.
        /// </summary>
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

        /// <summary>
        /// Combines a data source and an axis, and wraps the graph's trace styles in a new
        /// XYTraceStyleCollection on each call.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }

        /// <summary>
        /// The one-argument overload passes only an index. The second qualifies it with a
        /// SourceDataType, and both are forwarded without checks.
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
        /// GetDataType and GetDataIndex both take the same index and return, separately, a
        /// SourceDataType (cast back to the local type) and an int.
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
        /// The members from here to AddDerivedResult and SetZoomPanToOriginal go through the
        /// general IGraph interface.
        /// </summary>
        public bool IsVisible
        {
            get { return ((IGraph)Instance).IsVisible; }
        }

        public GraphTitle Title
        {
            get { return new GraphTitle(((IGraph)Instance).Title); }
        }

        public DynamicResultGraph Result
        {
            get { return new DynamicResultGraph(((IGraph)Instance).Result); }
        }

        public TelviRixInputSelection Input
        {
            get { return (TelviRixInputSelection)((IGraph)Instance).Input; }
        }

        /// <summary>
        /// Builds a new array on every read, so a client changing it does not affect the graph. An
        /// empty source gives an empty array, and a null sequence from the graph makes the foreach
        /// throw NullReferenceException.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                List<MeasurementResultTypeEnum> resultTypes = new List<MeasurementResultTypeEnum>();
                foreach (MeasurementResultType resultType in ((IGraph)Instance).DerivedResultTypes)
                {
                    // ToEnum maps each API result type to the local enum in source order. For
                    // example, three derived types reported by the graph give a three-element
                    // array in the same order.
                    resultTypes.Add(resultType.ToEnum());
                }
                return resultTypes.ToArray();
            }
        }

        public string[] DerivedResultTypeNames
        {
            get { return ((IGraph)Instance).DerivedResultTypeNames; }
        }

        public DateTime TimeStamp
        {
            get { return ((IGraph)Instance).TimeStamp; }
        }

        public string Message
        {
            get { return ((IGraph)Instance).Message; }
        }

        public void Show()
        {
            ((IGraph)Instance).Show();
        }

        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }

        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }

        /// <summary>
        /// Returns a general Graph wrapper, not an AcquiredWaveformGraph, around whatever the graph
        /// creates. The string overload passes the name through unchanged, unlike this overload,
        /// which converts the enum first.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }

        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }

        /// <summary>
        /// The name, validity, view type, check state and source or derived flags come from
        /// ISequenceResultGraph. Only Name and Checked can be written.
        /// </summary>
        public string Name
        {
            get { return ((ISequenceResultGraph)Instance).Name; }
            set { ((ISequenceResultGraph)Instance).Name = value; }
        }

        public bool IsValid
        {
            get { return ((ISequenceResultGraph)Instance).IsValid; }
        }

        /// <summary>
        /// Converted with ToEnum from the API result type, in the opposite direction to the
        /// ToMeasurementResultType calls used when defining results.
        /// </summary>
        public MeasurementResultTypeEnum ViewType
        {
            get { return ((ISequenceResultGraph)Instance).ViewType.ToEnum(); }
        }

        public bool Checked
        {
            get { return ((ISequenceResultGraph)Instance).Checked; }
            set { ((ISequenceResultGraph)Instance).Checked = value; }
        }

        public bool IsSource
        {
            get { return ((ISequenceResultGraph)Instance).IsSource; }
        }

        public bool IsDerived
        {
            get { return ((ISequenceResultGraph)Instance).IsDerived; }
        }

        /// <summary>
        /// Docking goes through IDockableWindowBase. Dock and Undock are forwarded without first
        /// checking IsDocked.
        /// </summary>
        public bool IsDocked
        {
            get { return ((IDockableWindowBase)Instance).IsDocked; }
        }

        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }

        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }

        /// <summary>
        /// IXYGraphExport provides the stored specification strings, the current specification,
        /// creating or loading specification objects, and unit-based ExportData overloads.
        /// </summary>
        public string[] ExportDataSpecifications
        {
            get { return ((IXYGraphExport)Instance).ExportDataSpecifications; }
        }

        public string ExportSpecification
        {
            get { return ((IXYGraphExport)Instance).ExportSpecification; }
            set { ((IXYGraphExport)Instance).ExportSpecification = value; }
        }

        /// <summary>
        /// Wraps the new specification in XyDataExportSpecification. The wrapper does not store it
        /// in ExportSpecification.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        }

        /// <summary>
        /// These overloads take xUnit and yUnit strings, whereas the IBaseXYGraph ExportData
        /// overloads take a specification string and a channel array. A call with three strings
        /// lands here, and one with two strings lands on the specification overload below.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// replaceIfExists is passed through, so what happens when the name already exists is
        /// decided by the wrapped graph. The result is wrapped like CreateExportSpecification's.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// Exports using a specification given as a string, through IXYGraphExport rather than the
        /// IBaseXYGraph overloads that also take a channel selection.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }

        /// <summary>
        /// Import goes through IXYGraphDataImport. The returned XYImportData wraps the graph's
        /// import object for the given units and can then be passed to ImportData.
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// Unwraps importData through its Instance, so a null importData throws
        /// NullReferenceException here before the graph is reached.
        /// </summary>
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }

        /// <summary>
        /// The file overload needs no import object and only selects the target axis.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// This is the only member using IWaveformDataGraph. Three enum-like arguments are
        /// converted by explicit cast, and dataIndex and replaceFileIfExists pass through
        /// unchanged.
        /// </summary>
        public void ExportWav(string fileName, FileAudioType audioFileType, SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists)
        {
            ((IWaveformDataGraph)Instance).ExportWav(fileName, (DalleVex.API.FileAudioType)audioFileType, (DalleVex.API.SavedAcquisitionBitDepthType)bitDepth, (DalleVex.API.SourceDataType)dataType, dataIndex, replaceFileIfExists);
        }
    }
}
