/*
 * Exposes an IStatisticsXYResult from DalleVex.API to COM clients as a single class by forwarding
 * each public member to the one wrapped object. Each member first casts that object to whichever
 * API interface declares the member: IXYGraphWithLimits, IBaseXYGraph, IXYGraphSettings, IGraph,
 * ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport or IDerivedResult.
 * Enum arguments go inward by numeric cast into the matching DalleVex.API enum, and enum results
 * come back the same way. Object results come back inside newly built wrapper classes from this
 * namespace. The wrapped reference is the only state, so no call order is required beyond what the
 * underlying object itself demands.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// The AutoDual class interface exposes every public member to COM for both early and late
    /// binding, and its layout is derived from those members, so adding, removing or reordering
    /// members changes the interface that early-bound clients were built against.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    //Wraps IStatisticsXYResult
    public sealed class StatisticsXYResult
    {
        /// <summary>
        /// The readonly field binds the wrapper to one underlying object for its whole life, and
        /// every member reads and writes through it, so a change made here is seen by any other
        /// holder of the same object.
        /// </summary>
        private readonly IStatisticsXYResult _instance;
        /// <summary>
        /// Other wrappers in this assembly use this accessor to unwrap an object before passing it
        /// back into DalleVex.API, as ImportData does with XYImportData.Instance.
        /// </summary>
        internal IStatisticsXYResult Instance => _instance;

        /// <summary>
        /// The constructor is internal, so COM clients cannot create this class themselves;
        /// instances come only from code in this assembly that already holds an
        /// IStatisticsXYResult.
        /// </summary>
        internal StatisticsXYResult(IStatisticsXYResult instance)
        {
            // The instance is stored without a null check, so a null one is accepted here and
            // fails only at the first member access, with a NullReferenceException.
            _instance = instance;
        }

        //Wraps Function
        public XYStatisticsFunctionType Function
        {
            // The enum cast is purely numeric: the integer is reinterpreted in the other enum
            // type, so the two enums must keep matching values, and an unnamed value passes
            // through without error. For example, if the API returns 2, the caller gets whichever
            // XYStatisticsFunctionType member has the value 2.
            get => (XYStatisticsFunctionType)Instance.Function;
            // The setter does the reverse numeric cast, so any integer a COM client stores in the
            // enum reaches the underlying object unchanged; nothing here checks the range.
            set => Instance.Function = (DalleVex.API.XYStatisticsFunctionType)value;
        }
        //Wraps Traces
        public XYDataTraceCollection Traces => new XYDataTraceCollection(Instance.Traces);
        //Wraps TrackFirstLimitChannel
        public bool TrackFirstLimitChannel
        {
            // From here through ClearLimits each member casts to IXYGraphWithLimits on every call,
            // so an object that lacks that interface throws InvalidCastException at access time,
            // not at construction. The four limit properties build a new GraphLimit on every read,
            // so two reads return distinct wrapper objects.
            get => ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel;
            set => ((IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value;
        }
        //Wraps LowerLimit
        public GraphLimit LowerLimit => new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimit);
        //Wraps UpperLimit
        public GraphLimit UpperLimit => new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimit);
        //Wraps LowerLimitRight
        public GraphLimit LowerLimitRight => new GraphLimit(((IXYGraphWithLimits)Instance).LowerLimitRight);
        //Wraps UpperLimitRight
        public GraphLimit UpperLimitRight => new GraphLimit(((IXYGraphWithLimits)Instance).UpperLimitRight);
        //Wraps FailureCondition
        public FailureConditionType FailureCondition
        {
            // Reads and writes cast numerically in both directions, as Function does, so the local
            // and API FailureConditionType values must stay aligned.
            get => (FailureConditionType)((IXYGraphWithLimits)Instance).FailureCondition;
            set => ((IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value;
        }
        //Wraps ClearLimits()
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)Instance).ClearLimits();
        }
        //Wraps ShowCursors
        public bool ShowCursors
        {
            // The IBaseXYGraph group starts here and runs through DefineDerivedRightAxisResult.
            // DeltaCursor, both cursors, both axes and RightAxisResult each allocate a fresh
            // wrapper on every read.
            get => ((IBaseXYGraph)Instance).ShowCursors;
            set => ((IBaseXYGraph)Instance).ShowCursors = value;
        }
        //Wraps DeltaCursor
        public DeltaCursor DeltaCursor => new DeltaCursor(((IBaseXYGraph)Instance).DeltaCursor);
        //Wraps PrimaryCursor
        public XYCursor PrimaryCursor => new XYCursor(((IBaseXYGraph)Instance).PrimaryCursor);
        //Wraps SecondaryCursor
        public XYCursor SecondaryCursor => new XYCursor(((IBaseXYGraph)Instance).SecondaryCursor);
        //Wraps LeftAxis
        public GraphAxis LeftAxis => new GraphAxis(((IBaseXYGraph)Instance).LeftAxis);
        //Wraps RightAxis
        public GraphAxis RightAxis => new GraphAxis(((IBaseXYGraph)Instance).RightAxis);
        //Wraps IsRightAxisResultDefined
        public bool IsRightAxisResultDefined => ((IBaseXYGraph)Instance).IsRightAxisResultDefined;
        //Wraps RightAxisResult
        public DynamicResultGraph RightAxisResult => new DynamicResultGraph(((IBaseXYGraph)Instance).RightAxisResult);
        //Wraps IsRightAxisResult
        public bool IsRightAxisResult => ((IBaseXYGraph)Instance).IsRightAxisResult;
        //Wraps VerticalAxisType
        public VerticalAxis VerticalAxisType => (VerticalAxis)((IBaseXYGraph)Instance).VerticalAxisType;
        //Wraps GetValues(ch, xUnit, yUnit, axis)
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // This overload casts the local InputChannelIndex numerically to the API enum and
            // calls the enum overload. The int overload below passes the raw integer to the int
            // overload, so the two forms reach different underlying methods, and this wrapper does
            // no range checking of its own.
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetValues(ch, xUnit, yUnit, axis)
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The xUnit and yUnit strings are passed through unchanged; this wrapper neither
            // validates them nor puts in a default for null.
            return ((IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetValues(ch, axis)
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            // Without unit strings, this form calls the two-argument underlying overload, which
            // leaves unit choice to the underlying object.
            return ((IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetValues(ch, axis)
        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            // The result is the API GraphPoint array itself, not a wrapper; this method adds no
            // copy, so the caller gets whatever array the underlying call returns.
            return ((IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetText(ch, xUnit, yUnit, axis)
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The GetText overloads mirror the four GetValues forms of channel type and unit
            // presence, but they return GraphStringPoint arrays from the matching underlying
            // overload.
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetText(ch, xUnit, yUnit, axis)
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetText(ch, axis)
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetText(ch, axis)
        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetXValues(ch, axis)
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            // GetXValues, GetXText, GetYValues and GetYText each come in four forms: int or enum
            // channel, with or without a unit string. Each returns the underlying array as
            // received.
            return ((IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetXValues(ch, unit, axis)
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetXValues(ch, axis)
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetXValues(ch, unit, axis)
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetXText(ch, axis)
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetXText(ch, unit, axis)
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetXText(ch, axis)
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetXText(ch, unit, axis)
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetYValues(ch, axis)
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetYValues(ch, unit, axis)
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetYValues(ch, axis)
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetYValues(ch, unit, axis)
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetYText(ch, axis)
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetYText(ch, unit, axis)
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetYText(ch, axis)
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetYText(ch, unit, axis)
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetAllXValues(ch, axis)
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            // GetAllXValues and GetAllYValues follow the same four-overload pattern. Whatever
            // separates them from GetXValues and GetYValues lies in the underlying methods,
            // because the forwarding here is identical.
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetAllXValues(ch, unit, axis)
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetAllXValues(ch, axis)
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetAllXValues(ch, unit, axis)
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetAllYValues(ch, axis)
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetAllYValues(ch, unit, axis)
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetAllYValues(ch, axis)
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps GetAllYValues(ch, unit, axis)
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex)
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        //Wraps ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis)
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps ExportData(fileName, exportSpecification, selectedChannels, dataType, dataIndex, axis_, append)
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        //Wraps SetChannelVisible(ch, visible)
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }
        //Wraps SetChannelVisible(ch, visible)
        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }
        //Wraps GetChannelVisible(ch)
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            // The channel enum is converted numerically before the call; the int form below skips
            // the conversion and calls the int overload.
            return ((IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }
        //Wraps GetChannelVisible(ch)
        public bool GetChannelVisible(int ch)
        {
            return ((IBaseXYGraph)Instance).GetChannelVisible(ch);
        }
        //Wraps DefineRightAxisResult(resultType)
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
        }
        //Wraps DefineRightAxisResult(resultType, input)
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }
        //Wraps ClearRightAxisResult()
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)Instance).ClearRightAxisResult();
        }
        //Wraps DefineDerivedRightAxisResult(sourceResultType, derivedResultType)
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }
        //Wraps DefineDerivedRightAxisResult(sourceResultType, sourceResultInput, derivedResultType)
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }
        //Wraps XAxis
        public GraphAxis XAxis => new GraphAxis(((IXYGraphSettings)Instance).XAxis);
        //Wraps YAxis
        public GraphAxis YAxis => new GraphAxis(((IXYGraphSettings)Instance).YAxis);
        //Wraps LegendVisible
        public bool LegendVisible
        {
            // The IXYGraphSettings group runs from XAxis through GetDataIndex, with the same
            // per-call cast and InvalidCastException rule as the other groups.
            get => ((IXYGraphSettings)Instance).LegendVisible;
            set => ((IXYGraphSettings)Instance).LegendVisible = value;
        }
        //Wraps ShowMarkers
        public bool ShowMarkers
        {
            get => ((IXYGraphSettings)Instance).ShowMarkers;
            set => ((IXYGraphSettings)Instance).ShowMarkers = value;
        }
        //Wraps ShowXLabels
        public bool ShowXLabels
        {
            get => ((IXYGraphSettings)Instance).ShowXLabels;
            set => ((IXYGraphSettings)Instance).ShowXLabels = value;
        }
        //Wraps ShowYLabels
        public bool ShowYLabels
        {
            get => ((IXYGraphSettings)Instance).ShowYLabels;
            set => ((IXYGraphSettings)Instance).ShowYLabels = value;
        }
        //Wraps ShowIndicators
        public ShowIndicatorsType ShowIndicators
        {
            get => (ShowIndicatorsType)((IXYGraphSettings)Instance).ShowIndicators;
            set => ((IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
        }
        //Wraps AcquisitionCount
        public int AcquisitionCount => ((IXYGraphSettings)Instance).AcquisitionCount;
        //Wraps NumberOfDataPoints
        public NumberOfGraphPoints NumberOfDataPoints
        {
            // This wrapper does not link NumberOfDataPoints and NumberOfDataPointsCount. Each
            // forwards on its own, so any relation between them is kept only by the underlying
            // object.
            get => (NumberOfGraphPoints)((IXYGraphSettings)Instance).NumberOfDataPoints;
            set => ((IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
        }
        //Wraps NumberOfDataPointsCount
        public int NumberOfDataPointsCount
        {
            get => ((IXYGraphSettings)Instance).NumberOfDataPointsCount;
            set => ((IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
        }
        //Wraps ChannelCount
        public int ChannelCount => ((IXYGraphSettings)Instance).ChannelCount;
        //Wraps ChannelNames
        public string[] ChannelNames => ((IXYGraphSettings)Instance).ChannelNames;
        //Wraps FitDataToView()
        public void FitDataToView()
        {
            ((IXYGraphSettings)Instance).FitDataToView();
        }
        //Wraps GetTraceStyles(dataType, dataIndex, axis)
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The returned style collection is wrapped in a new XYTraceStyleCollection on every
            // call; dataIndex is passed through without checks.
            return new XYTraceStyleCollection(((IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }
        //Wraps ClearData(index)
        public void ClearData(int index)
        {
            ((IXYGraphSettings)Instance).ClearData(index);
        }
        //Wraps ClearData(dataType, index)
        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        }
        //Wraps GetDataType(index)
        public SourceDataType GetDataType(int index)
        {
            // GetDataType and GetDataIndex take the same index but read it in separate underlying
            // calls, so the two answers come from two reads of the underlying object.
            return (SourceDataType)((IXYGraphSettings)Instance).GetDataType(index);
        }
        //Wraps GetDataIndex(index)
        public int GetDataIndex(int index)
        {
            return ((IXYGraphSettings)Instance).GetDataIndex(index);
        }
        //Wraps IsVisible
        public bool IsVisible => ((IGraph)Instance).IsVisible;
        //Wraps Title
        public GraphTitle Title => new GraphTitle(((IGraph)Instance).Title);
        //Wraps Result
        public DynamicResultGraph Result => new DynamicResultGraph(((IGraph)Instance).Result);
        //Wraps Input
        public TelviRixInputSelection Input => (TelviRixInputSelection)((IGraph)Instance).Input;
        //Wraps DerivedResultTypes
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Each read builds a new array, so a caller that changes the returned array does
                // not touch the underlying object, and an empty source gives an empty array.
                System.Collections.Generic.List<MeasurementResultTypeEnum> items = new System.Collections.Generic.List<MeasurementResultTypeEnum>();
                // Each underlying value is converted through the ToEnum extension and kept in
                // source order. For example, a source with three types yields a three-element
                // array in the same order.
                foreach (var value in ((IGraph)Instance).DerivedResultTypes) { items.Add(value.ToEnum()); }
                return items.ToArray();
            }
        }
        //Wraps DerivedResultTypeNames
        public string[] DerivedResultTypeNames => ((IGraph)Instance).DerivedResultTypeNames;
        //Wraps TimeStamp
        public DateTime TimeStamp => ((IGraph)Instance).TimeStamp;
        //Wraps Message
        public string Message => ((IGraph)Instance).Message;
        //Wraps Show()
        public void Show()
        {
            ((IGraph)Instance).Show();
        }
        //Wraps Save(filename, type)
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }
        //Wraps Save(filename, type, width, height)
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }
        //Wraps SaveReport(fileName, format)
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }
        //Wraps CopyToClipboard()
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }
        //Wraps AddDerivedResult(derivedResultType)
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The derived result comes back as a general Graph wrapper, not as a
            // StatisticsXYResult, around whatever the underlying call returns.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }
        //Wraps AddDerivedResult(derivedResultTypeName)
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // The name is passed through unchanged; matching it to a result type is left to the
            // underlying object.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        //Wraps SetZoomPanToOriginal()
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }
        //Wraps Name
        public string Name
        {
            // The ISequenceResultGraph group covers Name through IsDerived; the Dock members that
            // follow cast to IDockableWindowBase.
            get => ((ISequenceResultGraph)Instance).Name;
            set => ((ISequenceResultGraph)Instance).Name = value;
        }
        //Wraps IsValid
        public bool IsValid => ((ISequenceResultGraph)Instance).IsValid;
        //Wraps ViewType
        public MeasurementResultTypeEnum ViewType => ((ISequenceResultGraph)Instance).ViewType.ToEnum();
        //Wraps Checked
        public bool Checked
        {
            get => ((ISequenceResultGraph)Instance).Checked;
            set => ((ISequenceResultGraph)Instance).Checked = value;
        }
        //Wraps IsSource
        public bool IsSource => ((ISequenceResultGraph)Instance).IsSource;
        //Wraps IsDerived
        public bool IsDerived => ((ISequenceResultGraph)Instance).IsDerived;
        //Wraps IsDocked
        public bool IsDocked => ((IDockableWindowBase)Instance).IsDocked;
        //Wraps Dock()
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }
        //Wraps Undock()
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
        //Wraps ExportDataSpecifications
        public string[] ExportDataSpecifications => ((IXYGraphExport)Instance).ExportDataSpecifications;
        //Wraps ExportSpecification
        public string ExportSpecification
        {
            get => ((IXYGraphExport)Instance).ExportSpecification;
            set => ((IXYGraphExport)Instance).ExportSpecification = value;
        }
        //Wraps CreateExportSpecification()
        public XyDataExportSpecification CreateExportSpecification()
        {
            // The IXYGraphExport group starts here. A new XyDataExportSpecification wrapper is
            // built around each specification the underlying object creates.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).CreateExportSpecification());
        }
        //Wraps ExportData(fileName, xUnit, yUnit)
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }
        //Wraps ExportData(fileName, xUnit, yUnit, dataType, dataIndex)
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        //Wraps ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis)
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps ExportData(fileName, xUnit, yUnit, dataType, dataIndex, axis_, append)
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        //Wraps LoadExportSpecification(fileName, replaceIfExists)
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // replaceIfExists is forwarded as given, and the loaded specification is wrapped in a
            // new XyDataExportSpecification.
            return new XyDataExportSpecification(((IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }
        //Wraps ExportData(fileName, exportSpecification)
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }
        //Wraps CreateImportDataObject(xUnit, yUnit)
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // The IXYGraphDataImport group wraps the created object in XYImportData.
            // ImportData(XYImportData) reads its Instance, so a wrapper from here can be passed
            // back, but a null argument throws NullReferenceException before the underlying call.
            return new XYImportData(((IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }
        //Wraps ImportData(importData)
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }
        //Wraps ImportData(fileName, axis)
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
        //Wraps Source
        public Graph Source => new Graph(((IDerivedResult)Instance).Source);
    }
}
