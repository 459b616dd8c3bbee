/*
 * Exposes a residual-graph object from the DalleVex.API layer to COM clients through a sealed
 * wrapper that holds one API.ISoneTracResidualGraph and forwards every member to it. Members are
 * grouped by the API interface they come from, and most calls cast the held object to that
 * interface first. Enum arguments and results are converted by numeric cast to their DalleVex.API
 * counterparts, or by helper for MeasurementResultTypeEnum, and other arguments pass unchanged.
 * API objects come back in new wrappers from this namespace, while arrays, strings, numbers and
 * API.GraphPoint arrays pass through. The wrapper keeps no state besides the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using API = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// ComVisible exposes the class to COM, and AutoDual has the runtime generate a class interface
    /// from all public members in declaration order, so adding, removing or reordering public
    /// members changes what early-bound COM clients were built against. Overloads are exported
    /// under one name plus numeric suffixes in declaration order (GetValues, GetValues_2,
    /// GetValues_3 and so on), so moving an overload renames what COM callers see.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SoneTracResidualGraph
    {
        /// <summary>
        /// Internal, so only code in this assembly can wrap an API object this way. The instance is
        /// stored as given, and every member dereferences it, so a null here only surfaces as
        /// NullReferenceException on the first member call.
        /// </summary>
        internal SoneTracResidualGraph(API.ISoneTracResidualGraph instance) { Instance = instance; }
        /// <summary>
        /// Internal and read-only so code in this assembly can unwrap the object again, and COM
        /// clients never see it. Every forwarding cast below targets this one object, so it must
        /// implement each interface named in the section comments, or that cast throws
        /// InvalidCastException when the member is called.
        /// </summary>
        internal API.ISoneTracResidualGraph Instance { get; }

        // ISoneTracResidualGraph
        public double HpFactor { get => Instance.HpFactor; set => Instance.HpFactor = value; }
        /// <summary>
        /// Each read builds a new DoubleSetting around the current API setting, so two reads give
        /// distinct wrapper objects; compare values, not wrapper references.
        /// </summary>
        public DoubleSetting HpFilterFrequency => new DoubleSetting(Instance.HpFilterFrequency);
        /// <summary>
        /// Same pattern as HpFilterFrequency: nothing is cached, one new wrapper per access.
        /// </summary>
        public DoubleSetting LpFilterFrequency => new DoubleSetting(Instance.LpFilterFrequency);

        // IWaveformDataGraph
        public void ExportWav(string fileName, FileAudioType audioFileType, SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists) => ((API.IWaveformDataGraph)Instance).ExportWav(fileName, (DalleVex.API.FileAudioType)audioFileType, (DalleVex.API.SavedAcquisitionBitDepthType)bitDepth, (DalleVex.API.SourceDataType)dataType, dataIndex, replaceFileIfExists);

        // IXYGraph
        public API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The int overloads pass the channel number straight through, while the InputChannelIndex
        /// overloads cast the enum to DalleVex.API.InputChannelIndex by numeric value, so both enum
        /// types must keep the same numbers for every member.
        /// </summary>
        public API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// The shorter overloads omit xUnit and yUnit and call the matching shorter inner overload,
        /// so no unit is chosen in this wrapper.
        /// </summary>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public API.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// GetText takes the same channel, acquisition and unit arguments as GetValues but returns
        /// the API layer's GraphStringPoint array without any change.
        /// </summary>
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// GetXValues, GetXText, GetYValues and GetYText each return one array per call and accept
        /// only the unit for their own axis, xUnit or yUnit, forwarded unchanged.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis) => ((API.IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis) => ((API.IXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Unlike the array getters, GetData wraps the API result in a new XYValues, so callers
        /// receive a wrapper from this namespace rather than the API object.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex) => new XYValues(((API.IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        /// <summary>
        /// numberOfGraphPoints is cast to the API enum and pointCount is forwarded as is; how the
        /// two combine is decided by the wrapped object.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount) => new XYValues(((API.IXYGraph)Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((API.IXYGraph)Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);

        // IXYGraphWithLimits
        public bool TrackFirstLimitChannel { get => ((API.IXYGraphWithLimits)Instance).TrackFirstLimitChannel; set => ((API.IXYGraphWithLimits)Instance).TrackFirstLimitChannel = value; }
        /// <summary>
        /// No GraphLimit is cached: each read calls into the API again and returns a new wrapper.
        /// </summary>
        public GraphLimit LowerLimit => new GraphLimit(((API.IXYGraphWithLimits)Instance).LowerLimit);
        public GraphLimit UpperLimit => new GraphLimit(((API.IXYGraphWithLimits)Instance).UpperLimit);
        /// <summary>
        /// The Right variants read separate right-axis limits from the API; they are not derived
        /// from the left-axis ones here.
        /// </summary>
        public GraphLimit LowerLimitRight => new GraphLimit(((API.IXYGraphWithLimits)Instance).LowerLimitRight);
        public GraphLimit UpperLimitRight => new GraphLimit(((API.IXYGraphWithLimits)Instance).UpperLimitRight);
        /// <summary>
        /// The cast accepts any numeric value in either direction, including ones with no named
        /// member; any checking is left to the wrapped object.
        /// </summary>
        public FailureConditionType FailureCondition { get => (FailureConditionType)((API.IXYGraphWithLimits)Instance).FailureCondition; set => ((API.IXYGraphWithLimits)Instance).FailureCondition = (DalleVex.API.FailureConditionType)value; }
        public void ClearLimits() => ((API.IXYGraphWithLimits)Instance).ClearLimits();

        // IBaseXYGraph
        public bool ShowCursors { get => ((API.IBaseXYGraph)Instance).ShowCursors; set => ((API.IBaseXYGraph)Instance).ShowCursors = value; }
        /// <summary>
        /// Each cursor property returns a new wrapper per read: DeltaCursor for the delta cursor,
        /// XYCursor for the primary and secondary ones.
        /// </summary>
        public DeltaCursor DeltaCursor => new DeltaCursor(((API.IBaseXYGraph)Instance).DeltaCursor);
        public XYCursor PrimaryCursor => new XYCursor(((API.IBaseXYGraph)Instance).PrimaryCursor);
        public XYCursor SecondaryCursor => new XYCursor(((API.IBaseXYGraph)Instance).SecondaryCursor);
        public GraphAxis LeftAxis => new GraphAxis(((API.IBaseXYGraph)Instance).LeftAxis);
        public GraphAxis RightAxis => new GraphAxis(((API.IBaseXYGraph)Instance).RightAxis);
        /// <summary>
        /// IsRightAxisResultDefined and IsRightAxisResult are two separate flags read from the API
        /// layer; neither is computed here.
        /// </summary>
        public bool IsRightAxisResultDefined => ((API.IBaseXYGraph)Instance).IsRightAxisResultDefined;
        /// <summary>
        /// The wrapper does not consult IsRightAxisResultDefined before wrapping, so a caller that
        /// needs a defined result checks that flag itself.
        /// </summary>
        public DynamicResultGraph RightAxisResult => new DynamicResultGraph(((API.IBaseXYGraph)Instance).RightAxisResult);
        public bool IsRightAxisResult => ((API.IBaseXYGraph)Instance).IsRightAxisResult;
        /// <summary>
        /// The API VerticalAxis result is cast back to this namespace's VerticalAxis, so the same
        /// numeric-value rule holds as for the argument casts.
        /// </summary>
        public VerticalAxis VerticalAxisType => (VerticalAxis)((API.IBaseXYGraph)Instance).VerticalAxisType;
        /// <summary>
        /// These IBaseXYGraph overloads have no acquisitionNumber and call the inner overloads
        /// without one; for COM they follow the IXYGraph versions above in the suffix numbering.
        /// </summary>
        public API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public API.GraphPoint[] GetValues(int ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        public API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public API.GraphStringPoint[] GetText(int ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(int ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// Here the single unit parameter is named unit and applies to whichever axis the method
        /// returns.
        /// </summary>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(int ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(int ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(int ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// GetAllXValues and GetAllYValues call their own inner methods, not GetXValues or
        /// GetYValues, so any difference in which points are returned comes from the wrapped
        /// object.
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(int ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        /// <summary>
        /// selectedChannels is [In] ref only in this signature; the inner call receives the array
        /// reference by value, so this call never replaces the caller's variable.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex) => ((API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        /// <summary>
        /// Each longer ExportData overload adds one argument, axis and then append, and calls the
        /// inner overload of the same length; nothing is defaulted here.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => ((API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        /// <summary>
        /// The enum overload casts the channel and the int overload passes it straight, and both
        /// reach the same wrapped object.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible) => ((API.IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        public void SetChannelVisible(int ch, bool visible) => ((API.IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        public bool GetChannelVisible(InputChannelIndex ch) => ((API.IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        public bool GetChannelVisible(int ch) => ((API.IBaseXYGraph)Instance).GetChannelVisible(ch);
        /// <summary>
        /// MeasurementResultTypeEnum is converted by the ToMeasurementResultType helper rather than
        /// a cast, so these calls rely on that helper covering every value a caller can pass.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType) => ((API.IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input) => ((API.IBaseXYGraph)Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        public void ClearRightAxisResult() => ((API.IBaseXYGraph)Instance).ClearRightAxisResult();
        /// <summary>
        /// Source and derived result types are converted separately through the same helper and
        /// keep their order in the inner call.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType) => ((API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        /// <summary>
        /// The input selection is cast by numeric value and placed between the two converted result
        /// types, matching the inner signature.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType) => ((API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());

        // IXYGraphSettings
        public GraphAxis XAxis => new GraphAxis(((API.IXYGraphSettings)Instance).XAxis);
        /// <summary>
        /// XAxis and YAxis come from IXYGraphSettings, while LeftAxis and RightAxis come from
        /// IBaseXYGraph; they are different API properties, and each read yields a new GraphAxis.
        /// </summary>
        public GraphAxis YAxis => new GraphAxis(((API.IXYGraphSettings)Instance).YAxis);
        public bool LegendVisible { get => ((API.IXYGraphSettings)Instance).LegendVisible; set => ((API.IXYGraphSettings)Instance).LegendVisible = value; }
        public bool ShowMarkers { get => ((API.IXYGraphSettings)Instance).ShowMarkers; set => ((API.IXYGraphSettings)Instance).ShowMarkers = value; }
        public bool ShowXLabels { get => ((API.IXYGraphSettings)Instance).ShowXLabels; set => ((API.IXYGraphSettings)Instance).ShowXLabels = value; }
        public bool ShowYLabels { get => ((API.IXYGraphSettings)Instance).ShowYLabels; set => ((API.IXYGraphSettings)Instance).ShowYLabels = value; }
        public ShowIndicatorsType ShowIndicators { get => (ShowIndicatorsType)((API.IXYGraphSettings)Instance).ShowIndicators; set => ((API.IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        public int AcquisitionCount => ((API.IXYGraphSettings)Instance).AcquisitionCount;
        public NumberOfGraphPoints NumberOfDataPoints { get => (NumberOfGraphPoints)((API.IXYGraphSettings)Instance).NumberOfDataPoints; set => ((API.IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        public int NumberOfDataPointsCount { get => ((API.IXYGraphSettings)Instance).NumberOfDataPointsCount; set => ((API.IXYGraphSettings)Instance).NumberOfDataPointsCount = value; }
        public int ChannelCount => ((API.IXYGraphSettings)Instance).ChannelCount;
        public string[] ChannelNames => ((API.IXYGraphSettings)Instance).ChannelNames;
        public void FitDataToView() => ((API.IXYGraphSettings)Instance).FitDataToView();
        /// <summary>
        /// GetTraceStyles wraps the API collection in a new XYTraceStyleCollection on every call.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis) => new XYTraceStyleCollection(((API.IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        /// <summary>
        /// The one-argument ClearData passes only the index, while the two-argument form also casts
        /// a SourceDataType; they reach different inner overloads.
        /// </summary>
        public void ClearData(int index) => ((API.IXYGraphSettings)Instance).ClearData(index);
        public void ClearData(SourceDataType dataType, int index) => ((API.IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        public SourceDataType GetDataType(int index) => (SourceDataType)((API.IXYGraphSettings)Instance).GetDataType(index);
        public int GetDataIndex(int index) => ((API.IXYGraphSettings)Instance).GetDataIndex(index);

        // IGraph
        public bool IsVisible => ((API.IGraph)Instance).IsVisible;
        /// <summary>
        /// Title and Result each wrap their API object in a new wrapper per read.
        /// </summary>
        public GraphTitle Title => new GraphTitle(((API.IGraph)Instance).Title);
        public DynamicResultGraph Result => new DynamicResultGraph(((API.IGraph)Instance).Result);
        public TelviRixInputSelection Input => (TelviRixInputSelection)((API.IGraph)Instance).Input;
        /// <summary>
        /// Builds the array on each read: each API.MeasurementResultType in the inner collection is
        /// converted with ToEnum and added in enumeration order, so an empty inner collection gives
        /// an empty array and every read returns a new array.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes { get { var values = new List<MeasurementResultTypeEnum>(); foreach (API.MeasurementResultType value in ((API.IGraph)Instance).DerivedResultTypes) values.Add(value.ToEnum()); return values.ToArray(); } }
        public string[] DerivedResultTypeNames => ((API.IGraph)Instance).DerivedResultTypeNames;
        public DateTime TimeStamp => ((API.IGraph)Instance).TimeStamp;
        public string Message => ((API.IGraph)Instance).Message;
        public void Show() => ((API.IGraph)Instance).Show();
        /// <summary>
        /// The two Save overloads differ only by width and height, which are forwarded unchanged;
        /// the image type is cast to the API enum.
        /// </summary>
        public void Save(string filename, GraphImageType type) => ((API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        public void Save(string filename, GraphImageType type, int width, int height) => ((API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        public void SaveReport(string fileName, ReportExportFormat format) => ((API.IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        public void CopyToClipboard() => ((API.IGraph)Instance).CopyToClipboard();
        /// <summary>
        /// The derived result comes back wrapped as a Graph, not as a SoneTracResidualGraph; the
        /// string overload forwards the name unchanged.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType) => new Graph(((API.IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        public Graph AddDerivedResult(string derivedResultTypeName) => new Graph(((API.IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        public void SetZoomPanToOriginal() => ((API.IGraph)Instance).SetZoomPanToOriginal();

        // ISequenceResultGraph
        public string Name { get => ((API.ISequenceResultGraph)Instance).Name; set => ((API.ISequenceResultGraph)Instance).Name = value; }
        public bool IsValid => ((API.ISequenceResultGraph)Instance).IsValid;
        /// <summary>
        /// ViewType converts with ToEnum, the reverse of the ToMeasurementResultType helper used
        /// for arguments, so the two helpers must stay in step.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => ((API.ISequenceResultGraph)Instance).ViewType.ToEnum();
        public bool Checked { get => ((API.ISequenceResultGraph)Instance).Checked; set => ((API.ISequenceResultGraph)Instance).Checked = value; }
        public bool IsSource => ((API.ISequenceResultGraph)Instance).IsSource;
        public bool IsDerived => ((API.ISequenceResultGraph)Instance).IsDerived;
        // IDockableWindowBase
        public bool IsDocked => ((API.IDockableWindowBase)Instance).IsDocked;
        /// <summary>
        /// Dock and Undock forward directly; IsDocked reads the state back from the wrapped object,
        /// as this wrapper keeps no copy of it.
        /// </summary>
        public void Dock() => ((API.IDockableWindowBase)Instance).Dock();
        public void Undock() => ((API.IDockableWindowBase)Instance).Undock();

        // IXYGraphExport
        public string[] ExportDataSpecifications => ((API.IXYGraphExport)Instance).ExportDataSpecifications;
        /// <summary>
        /// ExportSpecification is read and written on the wrapped object; this wrapper holds no
        /// copy of it.
        /// </summary>
        public string ExportSpecification { get => ((API.IXYGraphExport)Instance).ExportSpecification; set => ((API.IXYGraphExport)Instance).ExportSpecification = value; }
        /// <summary>
        /// The created or loaded specification is wrapped in a new XyDataExportSpecification.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification() => new XyDataExportSpecification(((API.IXYGraphExport)Instance).CreateExportSpecification());
        /// <summary>
        /// These overloads take unit strings and no selectedChannels array, which keeps them apart
        /// from the IBaseXYGraph ExportData overloads above during overload resolution.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit) => ((API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex) => ((API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis) => ((API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append) => ((API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists) => new XyDataExportSpecification(((API.IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        /// <summary>
        /// In this two-string overload the second string is an export specification, not a unit,
        /// and it goes to a different inner overload than the three-string form.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification) => ((API.IXYGraphExport)Instance).ExportData(fileName, exportSpecification);

        // IXYGraphDataImport
        public XYImportData CreateImportDataObject(string xUnit, string yUnit) => new XYImportData(((API.IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        /// <summary>
        /// importData is unwrapped through its Instance property before forwarding, so it must not
        /// be null: a null argument throws NullReferenceException here before the API is reached.
        /// </summary>
        public void ImportData(XYImportData importData) => ((API.IXYGraphDataImport)Instance).ImportData(importData.Instance);
        public void ImportData(string fileName, VerticalAxis axis) => ((API.IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
    }
}
