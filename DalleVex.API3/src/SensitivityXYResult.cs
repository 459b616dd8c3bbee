/*
 * Exposes a sensitivity XY graph result to COM clients by wrapping an ISensitivityXYResult held in
 * Instance and routing each member to it. The wrapper holds no other state: setters write to the
 * inner object and getters read from it on each call. Enum values cross between the DalleVex.API3
 * and DalleVex.API types by numeric cast, while measurement result types go through the
 * ToMeasurementResultType and ToEnum conversions. Sub-objects such as limits, cursors, axes,
 * traces and graphs come back as new wrappers built around whatever the inner object returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// With AutoDual, the COM class interface is generated from this class's public members in
    /// declaration order, so adding, removing, reordering or changing the signature of a public
    /// member changes the interface that early-bound COM clients were built against.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SensitivityXYResult
    {
        /// <summary>
        /// The object every member reads from and writes to; it is assigned only by the
        /// constructor, and the internal getter lets code in this assembly unwrap it.
        /// </summary>
        internal ISensitivityXYResult Instance
        {
            get;
            private set;
        }

        /// <summary>
        /// Internal, so only code in this assembly builds the wrapper; the instance is not checked
        /// for null, so a null argument surfaces as a NullReferenceException at the first member
        /// used rather than here.
        /// </summary>
        internal SensitivityXYResult(ISensitivityXYResult instance)
        {
            Instance = instance;
        }

        public string TargetResultName
        {
            get
            {
                return Instance.TargetResultName;
            }
            set
            {
                Instance.TargetResultName = value;
            }
        }

        /// <summary>
        /// Returns the inner object's array as given; this layer makes no copy of it.
        /// </summary>
        public string[] TargetResultNames
        {
            get
            {
                return Instance.TargetResultNames;
            }
        }

        /// <summary>
        /// A new CompareXYDataTraceCollection wrapper is built on every read, so two reads never
        /// return the same wrapper object; compare contents rather than references.
        /// </summary>
        public CompareXYDataTraceCollection Traces
        {
            get
            {
                return new CompareXYDataTraceCollection(Instance.Traces);
            }
        }

        public bool TrackFirstLimitChannel
        {
            get
            {
                return Instance.TrackFirstLimitChannel;
            }
            set
            {
                Instance.TrackFirstLimitChannel = value;
            }
        }

        /// <summary>
        /// LowerLimit, UpperLimit and their Right counterparts each build a new GraphLimit on every
        /// read; the properties have no setters, so changes go through the returned wrapper and act
        /// on whatever the inner getter returned.
        /// </summary>
        public GraphLimit LowerLimit
        {
            get
            {
                return new GraphLimit(Instance.LowerLimit);
            }
        }

        public GraphLimit UpperLimit
        {
            get
            {
                return new GraphLimit(Instance.UpperLimit);
            }
        }

        public GraphLimit LowerLimitRight
        {
            get
            {
                // Read from the inner LowerLimitRight, a separate member from LowerLimit; this
                // layer does not tie it to either axis.
                return new GraphLimit(Instance.LowerLimitRight);
            }
        }

        public GraphLimit UpperLimitRight
        {
            get
            {
                return new GraphLimit(Instance.UpperLimitRight);
            }
        }

        public FailureConditionType FailureCondition
        {
            get
            {
                // The cast keeps the numeric value, so both FailureConditionType enums must give
                // each member the same underlying number; a number with no named member still
                // passes through unchanged in either direction.
                return (FailureConditionType)Instance.FailureCondition;
            }
            set
            {
                Instance.FailureCondition = (DalleVex.API.FailureConditionType)value;
            }
        }

        public void ClearLimits()
        {
            // Nothing is cached in this wrapper, so limit getters called after this read the inner
            // object's state after the clear.
            Instance.ClearLimits();
        }

        // Cursors

        public bool ShowCursors
        {
            get
            {
                return Instance.ShowCursors;
            }
            set
            {
                Instance.ShowCursors = value;
            }
        }

        /// <summary>
        /// DeltaCursor, PrimaryCursor and SecondaryCursor each wrap the inner cursor anew on every
        /// read.
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get
            {
                return new DeltaCursor(Instance.DeltaCursor);
            }
        }

        public XYCursor PrimaryCursor
        {
            get
            {
                return new XYCursor(Instance.PrimaryCursor);
            }
        }

        public XYCursor SecondaryCursor
        {
            get
            {
                return new XYCursor(Instance.SecondaryCursor);
            }
        }

        // Axis

        public GraphAxis LeftAxis
        {
            get
            {
                // LeftAxis and RightAxis build a new GraphAxis per read, as XAxis and YAxis do
                // further down.
                return new GraphAxis(Instance.LeftAxis);
            }
        }

        public GraphAxis RightAxis
        {
            get
            {
                return new GraphAxis(Instance.RightAxis);
            }
        }

        /// <summary>
        /// The RightAxisResult getter does not consult this flag, so callers who need to know
        /// whether a right-axis result exists read this first.
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            get
            {
                return Instance.IsRightAxisResultDefined;
            }
        }

        public DynamicResultGraph RightAxisResult
        {
            get
            {
                // The DynamicResultGraph wrapper is constructed whatever the inner value is, null
                // included; how its members behave then rests on that wrapper and the inner
                // object.
                return new DynamicResultGraph(Instance.RightAxisResult);
            }
        }

        public bool IsRightAxisResult
        {
            get
            {
                return Instance.IsRightAxisResult;
            }
        }

        public VerticalAxis VerticalAxisType
        {
            // Cast by numeric value from the inner VerticalAxis, as with the other enums in this
            // class.
            get { return (VerticalAxis)Instance.VerticalAxisType; }
        }

        /// <summary>
        /// Each GetValues overload takes the channel either as an InputChannelIndex, cast by number
        /// to the inner enum, or as a raw int passed unchanged; unit strings, when given, are
        /// forwarded as they are, and the GraphPoint array comes back as the inner type, not
        /// wrapped.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// No range check on the int channel in this layer; whatever the inner GetValues does with
        /// an out-of-range index is what the caller sees.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Only used for result of type Number.
        /// </summary>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // Same channel and axis conversions as GetValues; the GraphStringPoint array is
            // returned from the inner result without wrapping.
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Only used for result of type Number.
        /// </summary>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Only used for result of type Number.
        /// </summary>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Only used for result of type Number.
        /// </summary>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// GetXValues, GetYValues, GetAllXValues and GetAllYValues share one pattern: int channels
        /// pass straight through, InputChannelIndex and VerticalAxis are cast by number, and the
        /// optional unit string is forwarded; which points the All variants include beyond the
        /// plain ones is decided by the inner result.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// GetXText and GetYText return string arrays from the inner result under the same channel,
        /// unit and axis handling as the numeric getters.
        /// </summary>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// ref with [In] shapes the COM signature so the channel array is marshaled from caller to
        /// callee only; the wrapper never replaces the reference and hands the same array to the
        /// inner ExportData.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Adds the vertical axis; SourceDataType and VerticalAxis are each cast by number before
        /// the inner call.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // append is forwarded as given; what it does to an existing file is up to the inner
            // ExportData.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Visibility can be set or read by InputChannelIndex or by raw int; both reach the same
        /// inner methods, the enum after a numeric cast.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }

        public void SetChannelVisible(int ch, bool visible)
        {
            Instance.SetChannelVisible(ch, visible);
        }

        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        public bool GetChannelVisible(int ch)
        {
            return Instance.GetChannelVisible(ch);
        }

        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            // The API3 MeasurementResultTypeEnum is mapped to the inner MeasurementResultType
            // through the ToMeasurementResultType extension, not by a cast.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        }

        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            // The input selection is cast by number to the inner TelviRixInputSelection before the
            // call.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }

        public void ClearRightAxisResult()
        {
            Instance.ClearRightAxisResult();
        }

        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            // Both types go through ToMeasurementResultType and reach the inner method in the same
            // order: source first, then derived.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }

        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            // The source input sits between the two result types, matching the order of the inner
            // method's parameters.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }

        public GraphAxis XAxis
        {
            get
            {
                return new GraphAxis(Instance.XAxis);
            }
        }

        public GraphAxis YAxis
        {
            get
            {
                return new GraphAxis(Instance.YAxis);
            }
        }

        public bool LegendVisible
        {
            get
            {
                return Instance.LegendVisible;
            }
            set
            {
                Instance.LegendVisible = value;
            }
        }

        public bool ShowMarkers
        {
            get
            {
                return Instance.ShowMarkers;
            }
            set
            {
                Instance.ShowMarkers = value;
            }
        }

        public bool ShowXLabels
        {
            get
            {
                return Instance.ShowXLabels;
            }
            set
            {
                Instance.ShowXLabels = value;
            }
        }

        public bool ShowYLabels
        {
            get
            {
                return Instance.ShowYLabels;
            }
            set
            {
                Instance.ShowYLabels = value;
            }
        }

        public ShowIndicatorsType ShowIndicators
        {
            get
            {
                // ShowIndicatorsType is cast by numeric value both ways, so both enums must keep
                // matching numbers.
                return (ShowIndicatorsType)Instance.ShowIndicators;
            }
            set
            {
                Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
            }
        }

        public int AcquisitionCount
        {
            get { return Instance.AcquisitionCount; }
        }

        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                // NumberOfDataPoints is an enum and NumberOfDataPointsCount a separate int on the
                // inner object; this layer does not link them, so any relation between the two
                // lies in the inner result.
                return (NumberOfGraphPoints)Instance.NumberOfDataPoints;
            }
            set
            {
                Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
            }
        }

        public int NumberOfDataPointsCount
        {
            get
            {
                return Instance.NumberOfDataPointsCount;
            }
            set
            {
                Instance.NumberOfDataPointsCount = value;
            }
        }

        public int ChannelCount
        {
            get
            {
                return Instance.ChannelCount;
            }
        }

        public string[] ChannelNames
        {
            get { return Instance.ChannelNames; }
        }

        public void FitDataToView()
        {
            Instance.FitDataToView();
        }

        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // A new XYTraceStyleCollection is built per call, holding the styles for one data
            // source chosen by data type, index and vertical axis.
            return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }

        public void ClearData(int index)
        {
            // This overload passes only an index; the overload with SourceDataType also names the
            // data type.
            Instance.ClearData(index);
        }

        public void ClearData(SourceDataType dataType, int index)
        {
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
        }

        public SourceDataType GetDataType(int index)
        {
            // GetDataType and GetDataIndex are read with the same index, and their results have
            // the SourceDataType and int shapes that ClearData, GetTraceStyles and ExportData
            // accept.
            return (SourceDataType)Instance.GetDataType(index);
        }

        public int GetDataIndex(int index)
        {
            return Instance.GetDataIndex(index);
        }

        // Special for IGraph interface

        public bool IsVisible
        {
            get
            {
                return Instance.IsVisible;
            }
        }

        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(Instance.Title);
            }
        }

        /// <summary>
        /// The result driving this graph, if this graph is for an analyzed result.
        /// </summary>
        public DynamicResultGraph Result
        {
            get
            {
                // A new DynamicResultGraph wrapper is built on every read, whatever the inner
                // Result holds.
                return new DynamicResultGraph(Instance.Result);
            }
        }

        public TelviRixInputSelection Input
        {
            get { return (TelviRixInputSelection)Instance.Input; }
        }

        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get 
            {
                // Built fresh on each read: the inner MeasurementResultType values are walked in
                // order, each converted with ToEnum, and the list is copied to an array, so
                // callers get a new array they can change without touching the inner result.
                List<MeasurementResultTypeEnum> enumerations = new List<MeasurementResultTypeEnum>();

                // An empty inner collection yields an empty array, not null; a null inner
                // collection throws NullReferenceException in this foreach.
                foreach (MeasurementResultType resultType in Instance.DerivedResultTypes)
                {
                    enumerations.Add(resultType.ToEnum());
                }

                return enumerations.ToArray();
            }
        }

        /// <summary>
        /// This will return the display names of the result types.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            // Unlike DerivedResultTypes, this array is returned from the inner object as is, with
            // no conversion or copy in this layer.
            get { return Instance.DerivedResultTypeNames; }
        }

        public DateTime TimeStamp
        {
            get { return Instance.TimeStamp; }
        }

        public string Message
        {
            get { return Instance.Message; }
        }

        public void Show()
        {
            Instance.Show();
        }

        public void Save(string filename, GraphImageType type)
        {
            Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <summary>
        /// width and height are forwarded unchanged; this layer sets no size of its own for the
        /// other Save overload.
        /// </summary>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        public void SaveReport(string fileName, ReportExportFormat format)
        {
            Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        public void CopyToClipboard()
        {
            Instance.CopyToClipboard();
        }

        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The new derived result comes back wrapped as a Graph, not as a SensitivityXYResult;
            // this overload converts the type through ToMeasurementResultType, while the string
            // overload passes the name through unchanged.
            return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        }

        /// <summary>
        /// Resets zoom and pan of a graph to fit the data. 
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            Instance.SetZoomPanToOriginal();
        }

        public string Name
        {
            get
            {
                return Instance.Name;
            }
            set
            {
                Instance.Name = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return Instance.IsValid;
            }
        }

        public MeasurementResultTypeEnum ViewType
        {
            get
            {
                // Converted through the ToEnum extension rather than a cast, as DerivedResultTypes
                // does.
                return Instance.ViewType.ToEnum();
            }
        }

        public bool Checked
        {
            get
            {
                return Instance.Checked;
            }
            set
            {
                Instance.Checked = value;
            }
        }

        public bool IsSource
        {
            get { return Instance.IsSource; }
        }

        public bool IsDerived
        {
            get { return Instance.IsDerived; }
        }

        public bool IsDocked
        {
            get { return Instance.IsDocked; }
        }

        /// <summary>
        /// Dock and Undock only forward to the inner object; IsDocked reads its state back and is
        /// not tracked here.
        /// </summary>
        public void Dock()
        {
            Instance.Dock();
        }

        public void Undock()
        {
            Instance.Undock();
        }

        /// <summary>
        /// Gets the export specifications for the graph.
        /// </summary>
        public string[] ExportDataSpecifications
        {
            get { return Instance.ExportDataSpecifications; }
        }

        public string ExportSpecification
        {
            get
            {
                return Instance.ExportSpecification;
            }
            set
            {
                Instance.ExportSpecification = value;
            }
        }

        public XyDataExportSpecification CreateExportSpecification()
        {
            // Builds a new XyDataExportSpecification around the specification the inner object
            // creates.
            return new XyDataExportSpecification(Instance.CreateExportSpecification());
        }

        /// <summary>
        /// These ExportData overloads take x and y unit strings; the two-string overload further
        /// down takes an export specification name instead, so overload choice by argument count
        /// decides whether the second string is a unit or a specification name.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            Instance.ExportData(fileName, xUnit, yUnit);
        }

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // replaceIfExists is forwarded unchanged; the loaded specification comes back as a new
            // XyDataExportSpecification wrapper.
            return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// Exports data for the selected graph with the specified export specification.
        /// </summary>
        /// <param name="fileName">Path and file name of the destination file.</param>
        /// <param name="exportSpecification">The name of the export specification file to use.</param>
        public void ExportData(string fileName, string exportSpecification)
        {
            Instance.ExportData(fileName, exportSpecification);
        }

        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // The unit strings go to the inner factory, and the result is wrapped as XYImportData
            // to be passed back into ImportData.
            return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
        }

        public void ImportData(XYImportData importData)
        {
            // Unwraps importData through its internal Instance; a null importData throws
            // NullReferenceException here, before the inner ImportData runs.
            Instance.ImportData(importData.Instance);
        }

        public void ImportData(string fileName, VerticalAxis axis)
        {
            // Imports from a file onto the vertical axis given, cast by number to the inner
            // VerticalAxis.
            Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The graph on which this result is defined. For example in an RC filter, an overlaid 
        /// Impulse response Result will be defined on an XY Graph for the Time domain Filter Response Graph.
        /// </summary>
        public Graph Source
        {
            // A new Graph wrapper around the inner Source is built on every read.
            get { return new Graph(Instance.Source); }
        }
    }
}
