/*
 * Exposes a PESQ average XY graph to COM clients by wrapping an IPesqAverageXYGraph held in
 * Instance and forwarding every member to it. Most enum arguments and results cross between this
 * namespace and DalleVex.API by plain casts. Measurement result types are converted through
 * ToMeasurementResultType and ToEnum instead. Returned API objects are put into a newly
 * constructed wrapper on each read. Overload sets differ only in whether the channel is an
 * InputChannelIndex or a raw int, whether an acquisition number is given, and whether unit strings
 * are passed. The wrapper holds no state besides Instance, so every read and write reaches the
 * underlying graph directly.
 */
using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// ComVisible with ClassInterfaceType.AutoDual makes the runtime generate a dual class
    /// interface from the public members in declaration order. Inserting, removing or reordering
    /// members therefore shifts the layout that early-bound clients were built against. COM has no
    /// overloading, so when a type library is exported, overloads after the first get numbered name
    /// suffixes in declaration order; moving an overload changes which exported name reaches it.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class PesqAverageXYGraph
    {
        /// <summary>
        /// The wrapped API graph, set once in the constructor. Each member below reads or writes
        /// through it, so nothing is cached here and every value reflects the API object at the
        /// moment of the call.
        /// </summary>
        internal IPesqAverageXYGraph Instance { get; }

        /// <summary>
        /// Internal, so only code in this assembly can build the wrapper around an existing API
        /// graph; COM clients cannot create one themselves. The argument is stored without a null
        /// check, so a null only shows up as a NullReferenceException on the first member access.
        /// </summary>
        internal PesqAverageXYGraph( IPesqAverageXYGraph instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Both directions cast between two distinct enum types, which maps by underlying integer
        /// and never throws. A number with no counterpart passes through as an undefined value, so
        /// the member numbers of PesqAnalysisRegion here and in DalleVex.API must stay aligned. The
        /// same holds for every plain enum cast in this class.
        /// </summary>
        public PesqAnalysisRegion AnalysisRegion { get => (PesqAnalysisRegion)Instance.AnalysisRegion; set => Instance.AnalysisRegion = (DalleVex.API.PesqAnalysisRegion)value; }
        /// <summary>
        /// Channel overloads come in pairs: the InputChannelIndex form casts the enum to the API
        /// enum, while the int form passes the number unchanged. Both call the matching API
        /// overload with acquisitionNumber, the unit strings and the cast axis in the same order.
        /// The GraphPoint arrays are the API type returned as is, not wrapped.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Leaving out the units calls the API's unit-less overload rather than passing null or
        /// empty strings, so the API graph decides which units apply.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Same four-way pattern as GetValues, returning the API's GraphStringPoint arrays
        /// unchanged.
        /// </summary>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The per-axis X accessors use the same overload scheme, but here the int form is declared
        /// before the InputChannelIndex form, the reverse of GetValues. That order decides the
        /// exported overload names described on the class.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// String counterparts of GetXValues; the unit string, when given, is forwarded as the only
        /// unit argument.
        /// </summary>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Y counterparts of the X accessors, taking a yUnit instead of an xUnit.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Constructs a new XYValues around the API result on every call, so two calls give
        /// separate wrapper objects. The longer overload adds the point-count mode, cast between
        /// enums, and forwards pointCount unchanged.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex) => new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) => new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        /// <summary>
        /// Forwards the data type and index, both addressing the data source, together with the
        /// cast axis, and returns the API's answer directly.
        /// </summary>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) => Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        public bool TrackFirstLimitChannel { get => Instance.TrackFirstLimitChannel; set => Instance.TrackFirstLimitChannel = value; }
        /// <summary>
        /// Each limit getter constructs a fresh GraphLimit around whatever the API returns at that
        /// read. Two reads therefore never compare equal by reference, even if the API hands back
        /// the same limit object.
        /// </summary>
        public GraphLimit LowerLimit { get => new GraphLimit(Instance.LowerLimit); }
        public GraphLimit UpperLimit { get => new GraphLimit(Instance.UpperLimit); }
        public GraphLimit LowerLimitRight { get => new GraphLimit(Instance.LowerLimitRight); }
        public GraphLimit UpperLimitRight { get => new GraphLimit(Instance.UpperLimitRight); }
        /// <summary>
        /// The failure condition enum is cast both ways, so it is bound by the same numbering rule
        /// as AnalysisRegion.
        /// </summary>
        public FailureConditionType FailureCondition { get => (FailureConditionType)Instance.FailureCondition; set => Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; }
        /// <summary>
        /// Forwards directly; any effect on the four limit wrappers above depends only on the API,
        /// since they hold no copies.
        /// </summary>
        public void ClearLimits() => Instance.ClearLimits();
        public bool ShowCursors { get => Instance.ShowCursors; set => Instance.ShowCursors = value; }
        /// <summary>
        /// Cursor getters follow the fresh-wrapper rule: DeltaCursor and each XYCursor are rebuilt
        /// on every read.
        /// </summary>
        public DeltaCursor DeltaCursor { get => new DeltaCursor(Instance.DeltaCursor); }
        public XYCursor PrimaryCursor { get => new XYCursor(Instance.PrimaryCursor); }
        public XYCursor SecondaryCursor { get => new XYCursor(Instance.SecondaryCursor); }
        /// <summary>
        /// Left and right axes are wrapped anew per read, like XAxis and YAxis further down.
        /// </summary>
        public GraphAxis LeftAxis { get => new GraphAxis(Instance.LeftAxis); }
        public GraphAxis RightAxis { get => new GraphAxis(Instance.RightAxis); }
        /// <summary>
        /// Reports the API flag only. The RightAxisResult getter below does not consult it and
        /// wraps whatever the API returns, whether or not a right-axis result is defined.
        /// </summary>
        public bool IsRightAxisResultDefined { get => Instance.IsRightAxisResultDefined; }
        public DynamicResultGraph RightAxisResult { get => new DynamicResultGraph(Instance.RightAxisResult); }
        public bool IsRightAxisResult { get => Instance.IsRightAxisResult; }
        /// <summary>
        /// Read-only and cast from the API enum; there is no setter in this wrapper.
        /// </summary>
        public VerticalAxis VerticalAxisType => (VerticalAxis)Instance.VerticalAxisType;
        /// <summary>
        /// This second set of GetValues/GetText overloads has no acquisitionNumber and maps to the
        /// API overloads without it. Which acquisition they read is left to the API graph.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis) => Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) => Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) => Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis) => Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Acquisition-free X accessors; the int and InputChannelIndex forms are otherwise
        /// identical.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis) => Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(int ch, string unit, VerticalAxis axis) => Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, VerticalAxis axis) => Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, string unit, VerticalAxis axis) => Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) => Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Acquisition-free Y accessors, forwarded in the same way as the X set above.
        /// </summary>
        public double[] GetYValues(int ch, VerticalAxis axis) => Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, string unit, VerticalAxis axis) => Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, VerticalAxis axis) => Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, string unit, VerticalAxis axis) => Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Forwarded to the API's GetAllXValues overloads, which take no acquisition number. The
        /// result array is returned as the API produced it.
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis) => Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) => Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Y counterpart of GetAllXValues, with the same int and InputChannelIndex pairing.
        /// </summary>
        public double[] GetAllYValues(int ch, VerticalAxis axis) => Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) => Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) => Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// selectedChannels is declared [In] ref so COM clients can pass their array by reference.
        /// [In] tells the marshaler not to copy changes back to the caller. The array is forwarded
        /// with the data type cast and dataIndex unchanged.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref Boolean[] selectedChannels, SourceDataType dataType, int dataIndex) => Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        /// <summary>
        /// Adds the vertical axis, cast to the API enum, after dataIndex.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref Boolean[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) => Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Adds append as the last argument, forwarded unchanged.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref Boolean[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        /// <summary>
        /// Visibility is set per channel, with the usual enum-cast and raw-int pair.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible) => Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        public void SetChannelVisible(int ch, bool visible) => Instance.SetChannelVisible(ch, visible);
        /// <summary>
        /// Reads the API flag back per channel and holds no copy, so it reflects the latest
        /// SetChannelVisible call.
        /// </summary>
        public Boolean GetChannelVisible(InputChannelIndex ch) => Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        public Boolean GetChannelVisible(int ch) => Instance.GetChannelVisible(ch);
        /// <summary>
        /// Result types go through ToMeasurementResultType instead of a cast, while the input
        /// selection is still a plain enum cast subject to the numbering rule.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) => Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) => Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        /// <summary>
        /// Forwards directly; IsRightAxisResultDefined reports the API state afterwards.
        /// </summary>
        public void ClearRightAxisResult() => Instance.ClearRightAxisResult();
        /// <summary>
        /// The source type is converted before the derived type and both are passed in that order.
        /// The overload with an input selection places it between them, as the API signature
        /// expects.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) => Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) => Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        /// <summary>
        /// Fresh GraphAxis wrappers per read, separate from LeftAxis and RightAxis above.
        /// </summary>
        public GraphAxis XAxis => new GraphAxis(Instance.XAxis);
        public GraphAxis YAxis => new GraphAxis(Instance.YAxis);
        /// <summary>
        /// Display flags pass straight through as bool, with no conversion.
        /// </summary>
        public Boolean LegendVisible { get => Instance.LegendVisible; set => Instance.LegendVisible = value; }
        public Boolean ShowMarkers { get => Instance.ShowMarkers; set => Instance.ShowMarkers = value; }
        public Boolean ShowXLabels { get => Instance.ShowXLabels; set => Instance.ShowXLabels = value; }
        public Boolean ShowYLabels { get => Instance.ShowYLabels; set => Instance.ShowYLabels = value; }
        /// <summary>
        /// Cast both ways between the local and API ShowIndicatorsType enums.
        /// </summary>
        public ShowIndicatorsType ShowIndicators { get => (ShowIndicatorsType)Instance.ShowIndicators; set => Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        /// <summary>
        /// Read-only count, forwarded on each read.
        /// </summary>
        public int AcquisitionCount => Instance.AcquisitionCount;
        /// <summary>
        /// Mode and count are forwarded as two independent properties, and setting one does not
        /// touch the other here. They mirror the numberOfGraphPoints and pointCount arguments of
        /// the longer GetData overload.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get => (NumberOfGraphPoints)Instance.NumberOfDataPoints; set => Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        public int NumberOfDataPointsCount { get => Instance.NumberOfDataPointsCount; set => Instance.NumberOfDataPointsCount = value; }
        /// <summary>
        /// ChannelCount and ChannelNames come straight from the API, and the names array is
        /// returned without copying in this wrapper.
        /// </summary>
        public int ChannelCount => Instance.ChannelCount;
        public String[] ChannelNames => Instance.ChannelNames;
        /// <summary>
        /// Forwarded with no arguments; the view change happens entirely in the API graph.
        /// </summary>
        public void FitDataToView() => Instance.FitDataToView();
        /// <summary>
        /// Wraps the API trace style collection in a new XYTraceStyleCollection on each call.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) => new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        /// <summary>
        /// The index-only overload leaves out the data type; the two-argument overload casts it
        /// before forwarding.
        /// </summary>
        public void ClearData(int index) => Instance.ClearData(index);
        public void ClearData(SourceDataType dataType, int index) => Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
        /// <summary>
        /// GetDataType and GetDataIndex take the same index and return a SourceDataType and an int.
        /// These are the types of the dataType and dataIndex parameters used by GetData,
        /// GetTraceStyles and ExportData.
        /// </summary>
        public SourceDataType GetDataType(Int32 index) => (SourceDataType)Instance.GetDataType(index);
        public Int32 GetDataIndex(Int32 index) => Instance.GetDataIndex(index);
        public Boolean IsVisible { get => Instance.IsVisible; }
        /// <summary>
        /// Title and Result are wrapped anew per read, like the other object-valued properties.
        /// </summary>
        public GraphTitle Title { get => new GraphTitle(Instance.Title); }
        public DynamicResultGraph Result { get => new DynamicResultGraph(Instance.Result); }
        /// <summary>
        /// Read-only cast from the API input selection enum.
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;
        /// <summary>
        /// Builds a new array on every read by converting each API item with ToEnum, keeping the
        /// source order. For example, three API result types give a three-element array in the same
        /// order, and an empty API sequence gives an empty array.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                var list = new List<MeasurementResultTypeEnum>();
                foreach (var item in Instance.DerivedResultTypes)
                    list.Add(item.ToEnum());
                return list.ToArray();
            }
        }
        /// <summary>
        /// Names come through unconverted, unlike DerivedResultTypes, which converts each entry.
        /// </summary>
        public String[] DerivedResultTypeNames => Instance.DerivedResultTypeNames;
        /// <summary>
        /// TimeStamp and Message are read straight from the API with no conversion.
        /// </summary>
        public DateTime TimeStamp => Instance.TimeStamp;
        public String Message => Instance.Message;
        /// <summary>
        /// Forwarded with no arguments.
        /// </summary>
        public void Show() => Instance.Show();
        /// <summary>
        /// Only the longer overload passes width and height; the shorter one leaves image sizing to
        /// the API.
        /// </summary>
        public void Save(String filename, GraphImageType type) => Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        public void Save(String filename, GraphImageType type, Int32 width, Int32 height) => Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        /// <summary>
        /// Casts the report format to the API enum and forwards it with the file name.
        /// </summary>
        public void SaveReport(String fileName, ReportExportFormat format) => Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        /// <summary>
        /// Forwarded with no arguments.
        /// </summary>
        public void CopyToClipboard() => Instance.CopyToClipboard();
        /// <summary>
        /// Returns a general Graph wrapper around the API's new derived result, not a
        /// PesqAverageXYGraph. The enum overload converts through ToMeasurementResultType, and the
        /// string overload passes the name unchanged.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) => new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        public Graph AddDerivedResult(String derivedResultTypeName) => new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        /// <summary>
        /// Forwarded with no arguments.
        /// </summary>
        public void SetZoomPanToOriginal() => Instance.SetZoomPanToOriginal();
        /// <summary>
        /// Name and Checked are read-write passthroughs; IsValid, IsSource and IsDerived are
        /// read-only.
        /// </summary>
        public String Name { get => Instance.Name; set => Instance.Name = value; }
        public Boolean IsValid => Instance.IsValid;
        /// <summary>
        /// Converted with ToEnum, the same conversion DerivedResultTypes applies per item.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => Instance.ViewType.ToEnum();
        public Boolean Checked { get => Instance.Checked; set => Instance.Checked = value; }
        public Boolean IsSource => Instance.IsSource;
        public Boolean IsDerived => Instance.IsDerived;
        /// <summary>
        /// IsDocked is read from the API, and Dock and Undock forward with no arguments.
        /// </summary>
        public Boolean IsDocked => Instance.IsDocked;
        public void Dock() => Instance.Dock();
        public void Undock() => Instance.Undock();
        /// <summary>
        /// The list of specification names and the current ExportSpecification are passed through
        /// as plain strings.
        /// </summary>
        public String[] ExportDataSpecifications => Instance.ExportDataSpecifications;
        public String ExportSpecification { get => Instance.ExportSpecification; set => Instance.ExportSpecification = value; }
        /// <summary>
        /// Wraps the newly created API specification in an XyDataExportSpecification.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification(Instance.CreateExportSpecification());
        /// <summary>
        /// These overloads take explicit x and y units instead of a specification name and a
        /// channel mask. Each longer form adds, in order, the data type and index, then the axis,
        /// then append.
        /// </summary>
        public void ExportData(String fileName, String xUnit, String yUnit) => Instance.ExportData(fileName, xUnit, yUnit);
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        public void ExportData(String fileName, String xUnit, String yUnit, SourceDataType dataType, Int32 dataIndex, VerticalAxis axis, Boolean append) => Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        /// <summary>
        /// replaceIfExists is forwarded unchanged and the loaded specification comes back wrapped.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(String fileName, Boolean replaceIfExists) => new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
        /// <summary>
        /// Shortest specification-based overload, with only the file name and specification name.
        /// </summary>
        public void ExportData(String fileName, String exportSpecification) => Instance.ExportData(fileName, exportSpecification);
        /// <summary>
        /// The unit strings are forwarded as given, and the API import object is wrapped in a new
        /// XYImportData.
        /// </summary>
        public XYImportData CreateImportDataObject(String xUnit, String yUnit) => new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
        /// <summary>
        /// Unwraps the argument through its Instance property before forwarding, so a null argument
        /// throws NullReferenceException here before the API is called.
        /// </summary>
        public void ImportData(XYImportData importData) => Instance.ImportData(importData.Instance);
        /// <summary>
        /// File-based import onto the given vertical axis, cast to the API enum.
        /// </summary>
        public void ImportData(String fileName, VerticalAxis axis) => Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
    }
}
