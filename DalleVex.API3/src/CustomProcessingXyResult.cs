/*
 * Presents an XY-graph custom-processing result to COM clients. It forwards limits, cursors, axes,
 * per-channel data reads, export, import, display settings and the graph, sequence-result and
 * docking operations to the wrapped ICustomProcessingXyResult. Each member casts its API3 enum
 * arguments by number, or passes them through ToMeasurementResultType, then calls the wrapped
 * instance once. Results come back cast or wrapped, and sub-objects get a new wrapper on every
 * access. Apart from the wrapped instance the class keeps no state, so ordering rules between
 * calls are those of the wrapped object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM interfaces cannot overload, so with AutoDual the many GetValues, GetXValues, ExportData
    /// and similar overloads appear under decorated names in the exported type library. Adding or
    /// reordering members changes those names and the layout that early-bound clients see.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CustomProcessingXyResult
    {
        internal ICustomProcessingXyResult Instance { get; }

        /// <summary>
        /// Only code in this assembly can create the wrapper. The instance is stored unchecked, so
        /// a null here shows up as a NullReferenceException on the first member call.
        /// </summary>
        internal CustomProcessingXyResult(ICustomProcessingXyResult instance)
        {
            Instance = instance;
        }


        /// <summary>
        /// Each read creates a new CustomProcessingProperties around what the wrapped object
        /// returns, so compare values, not wrapper identity.
        /// </summary>
        public CustomProcessingProperties Properties => new CustomProcessingProperties(Instance.Properties);

        // IXYGraphWithLimits
        public bool TrackFirstLimitChannel
        {
            // Both read and write go to the wrapped object, so the getter reports its current
            // value rather than a copy held here.
            get { return Instance.TrackFirstLimitChannel; }
            set { Instance.TrackFirstLimitChannel = value; }
        }
        /// <summary>
        /// Each limit getter builds a new GraphLimit around the wrapped limit. Changes made through
        /// it act on that wrapped limit, not on anything stored in this class.
        /// </summary>
        public GraphLimit LowerLimit
        {
            get { return new GraphLimit(Instance.LowerLimit); }
        }
        public GraphLimit UpperLimit
        {
            get { return new GraphLimit(Instance.UpperLimit); }
        }
        /// <summary>
        /// The Right variants read their own wrapped limits, separate from LowerLimit and
        /// UpperLimit.
        /// </summary>
        public GraphLimit LowerLimitRight
        {
            get { return new GraphLimit(Instance.LowerLimitRight); }
        }
        public GraphLimit UpperLimitRight
        {
            get { return new GraphLimit(Instance.UpperLimitRight); }
        }
        /// <summary>
        /// The getter and setter cast in opposite directions between the API3 and DalleVex.API
        /// FailureConditionType enums. A round trip therefore keeps the numeric value even when no
        /// named member matches it.
        /// </summary>
        public FailureConditionType FailureCondition
        {
            get { return (FailureConditionType)Instance.FailureCondition; }
            set { Instance.FailureCondition = (DalleVex.API.FailureConditionType)value; }
        }
        /// <summary>
        /// GraphLimit wrappers fetched before this call keep the object they were built around.
        /// Reading the limit properties again returns whatever the wrapped result holds afterwards.
        /// </summary>
        public void ClearLimits()
        {
            Instance.ClearLimits();
        }

        // IBaseXYGraph
        public bool ShowCursors
        {
            // Stored only in the wrapped object; this class remembers no value between calls.
            get { return Instance.ShowCursors; }
            set { Instance.ShowCursors = value; }
        }
        /// <summary>
        /// DeltaCursor, PrimaryCursor and SecondaryCursor each return a new wrapper per read around
        /// the matching wrapped cursor.
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get { return new DeltaCursor(Instance.DeltaCursor); }
        }
        public XYCursor PrimaryCursor
        {
            get { return new XYCursor(Instance.PrimaryCursor); }
        }
        public XYCursor SecondaryCursor
        {
            get { return new XYCursor(Instance.SecondaryCursor); }
        }
        /// <summary>
        /// LeftAxis and RightAxis are wrapped afresh on every read, like XAxis and YAxis further
        /// down.
        /// </summary>
        public GraphAxis LeftAxis
        {
            get { return new GraphAxis(Instance.LeftAxis); }
        }
        public GraphAxis RightAxis
        {
            get { return new GraphAxis(Instance.RightAxis); }
        }
        /// <summary>
        /// Check this before reading RightAxisResult. That getter passes whatever
        /// Instance.RightAxisResult returns straight to the DynamicResultGraph constructor, with no
        /// check of its own.
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            get { return Instance.IsRightAxisResultDefined; }
        }
        /// <summary>
        /// A new DynamicResultGraph is built on each read, even if the wrapped object hands back
        /// the same result.
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            get { return new DynamicResultGraph(Instance.RightAxisResult); }
        }
        public bool IsRightAxisResult
        {
            get { return Instance.IsRightAxisResult; }
        }
        /// <summary>
        /// The cast goes from the DalleVex.API enum to the API3 VerticalAxis by number. Other
        /// members here cast VerticalAxis the opposite way.
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            get { return (VerticalAxis)Instance.VerticalAxisType; }
        }
        /// <summary>
        /// Each data-read family below comes in four forms. The channel is given either as
        /// InputChannelIndex, cast by number to the DalleVex.API enum, or as an int passed
        /// unchanged. Each form exists with and without unit strings. A change to one form usually
        /// belongs in all four.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// The int form lets a channel be chosen by number without the enum. No range check against
        /// ChannelCount happens here.
        /// </summary>
        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Without unit strings, the choice of units is left entirely to the wrapped object.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// GetText handles channels, units and axis the same way as GetValues, but returns
        /// GraphStringPoint text points instead of numeric GraphPoint values.
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// GetXValues returns one coordinate as a bare double array instead of GraphPoint pairs. In
        /// the three-argument forms, the single unit string comes between the channel and the axis.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Only one unit string is taken, because only one coordinate is returned.
        /// </summary>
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
        /// GetXText is the text counterpart of GetXValues, with the same four channel and unit
        /// forms.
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
        /// <summary>
        /// GetYValues mirrors GetXValues for the other coordinate, forwarding to the wrapped Y
        /// methods.
        /// </summary>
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
        /// <summary>
        /// GetAllXValues and GetAllYValues forward to their own wrapped methods, separate from
        /// GetXValues and GetYValues. Do not treat the two families as aliases when changing
        /// either.
        /// </summary>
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
        /// selectedChannels is declared [In] ref so COM clients pass the array by reference, and
        /// the [In] marshaling does not copy it back. Only the array itself is forwarded, not the
        /// ref, so the callee cannot replace the caller's array. dataType is cast by number and
        /// dataIndex is passed unchanged.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// The longer overloads add the axis and then the append flag. Each forwards to the wrapped
        /// overload with the same argument list.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }
        /// <summary>
        /// Visibility can be set or read by enum or by int channel. Each pair forwards to separate
        /// wrapped overloads.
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
        /// <summary>
        /// The result type goes through ToMeasurementResultType instead of a cast, unlike the plain
        /// enums in this class. The overload below also casts TelviRixInputSelection by number.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        }
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }
        /// <summary>
        /// Pairs with the Define methods. Whether a right-axis result exists afterwards is reported
        /// by IsRightAxisResultDefined.
        /// </summary>
        public void ClearRightAxisResult()
        {
            Instance.ClearRightAxisResult();
        }
        /// <summary>
        /// Both the source and derived types are converted with ToMeasurementResultType. Arguments
        /// are forwarded in the same order: source, then the optional input, then derived.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }

        // IXYGraphSettings
        public GraphAxis XAxis
        {
            // Each read returns a new GraphAxis around the wrapped axis.
            get { return new GraphAxis(Instance.XAxis); }
        }
        public GraphAxis YAxis
        {
            get { return new GraphAxis(Instance.YAxis); }
        }
        /// <summary>
        /// This and the display toggles below read and write the wrapped object directly. No
        /// setting is remembered here between calls.
        /// </summary>
        public bool LegendVisible
        {
            get { return Instance.LegendVisible; }
            set { Instance.LegendVisible = value; }
        }
        public bool ShowMarkers
        {
            get { return Instance.ShowMarkers; }
            set { Instance.ShowMarkers = value; }
        }
        public bool ShowXLabels
        {
            get { return Instance.ShowXLabels; }
            set { Instance.ShowXLabels = value; }
        }
        public bool ShowYLabels
        {
            get { return Instance.ShowYLabels; }
            set { Instance.ShowYLabels = value; }
        }
        /// <summary>
        /// ShowIndicatorsType is cast by number in both directions, so unmatched values survive a
        /// round trip.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            get { return (ShowIndicatorsType)Instance.ShowIndicators; }
            set { Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        }
        public int AcquisitionCount
        {
            get { return Instance.AcquisitionCount; }
        }
        /// <summary>
        /// NumberOfDataPoints is an enum setting and NumberOfDataPointsCount is a plain int. They
        /// are forwarded separately, and any link between them is kept by the wrapped object.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get { return (NumberOfGraphPoints)Instance.NumberOfDataPoints; }
            set { Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        }
        public int NumberOfDataPointsCount
        {
            get { return Instance.NumberOfDataPointsCount; }
            set { Instance.NumberOfDataPointsCount = value; }
        }
        /// <summary>
        /// ChannelCount and ChannelNames come straight from the wrapped object. The int channel
        /// overloads above are not checked against them.
        /// </summary>
        public int ChannelCount
        {
            get { return Instance.ChannelCount; }
        }
        public string[] ChannelNames
        {
            get { return Instance.ChannelNames; }
        }
        public void FitDataToView()
        {
            Instance.FitDataToView();
        }
        /// <summary>
        /// Each call returns a new XYTraceStyleCollection wrapper. The data type and axis are cast
        /// by number, and dataIndex is passed unchanged.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }
        /// <summary>
        /// The one-argument form forwards the index alone. The other also casts a SourceDataType,
        /// so each maps to its own wrapped overload.
        /// </summary>
        public void ClearData(int index)
        {
            Instance.ClearData(index);
        }
        public void ClearData(SourceDataType dataType, int index)
        {
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
        }
        /// <summary>
        /// GetDataType and GetDataIndex take the same index. Their return types match the dataType
        /// and dataIndex arguments of ExportData and GetTraceStyles.
        /// </summary>
        public SourceDataType GetDataType(int index)
        {
            return (SourceDataType)Instance.GetDataType(index);
        }
        public int GetDataIndex(int index)
        {
            return Instance.GetDataIndex(index);
        }

        // IGRaph
        public bool IsVisible
        {
            get { return Instance.IsVisible; }
        }
        public GraphTitle Title
        {
            get { return new GraphTitle(Instance.Title); }
        }
        public DynamicResultGraph Result
        {
            get { return new DynamicResultGraph(Instance.Result); }
        }
        public TelviRixInputSelection Input
        {
            get { return (TelviRixInputSelection)Instance.Input; }
        }
        /// <summary>
        /// The wrapped types are copied into a new array, converting each with ToEnum. A null
        /// wrapped array makes the foreach throw NullReferenceException.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                var list = new List<MeasurementResultTypeEnum>();
                var mrts = Instance.DerivedResultTypes;
                foreach (var mrt in mrts)
                {
                    list.Add(mrt.ToEnum());
                }
                return list.ToArray();
            }
        }
        public string[] DerivedResultTypeNames
        {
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
        /// <summary>
        /// GraphImageType is cast by number. The overload below passes width and height through
        /// unchanged.
        /// </summary>
        public void Save(string filename, GraphImageType type)
        {
            Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }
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
        /// <summary>
        /// The created derived result is wrapped as a plain Graph, not as another XY
        /// custom-processing result.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        }
        public void SetZoomPanToOriginal()
        {
            Instance.SetZoomPanToOriginal();
        }

        // ISequenceResultGraph
        public string Name
        {
            // Reads and writes the wrapped name directly; no copy is kept here.
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }
        public bool IsValid
        {
            get { return Instance.IsValid; }
        }
        public MeasurementResultTypeEnum ViewType
        {
            get { return Instance.ViewType.ToEnum(); }
        }
        public bool Checked
        {
            get { return Instance.Checked; }
            set { Instance.Checked = value; }
        }
        public bool IsSource
        {
            get { return Instance.IsSource; }
        }
        public bool IsDerived
        {
            get { return Instance.IsDerived; }
        }

        //IDockable
        public bool IsDocked
        {
            get { return Instance.IsDocked; }
        }
        public void Dock()
        {
            Instance.Dock();
        }
        public void Undock()
        {
            Instance.Undock();
        }

        // IXYGraphExport
        public string[] ExportDataSpecifications
        {
            // These entries are strings, so one can be assigned to ExportSpecification or passed
            // as the second argument of ExportData(fileName, exportSpecification).
            get { return Instance.ExportDataSpecifications; }
        }
        public string ExportSpecification
        {
            get { return Instance.ExportSpecification; }
            set { Instance.ExportSpecification = value; }
        }
        /// <summary>
        /// Each call wraps a newly created specification from the wrapped object in its own
        /// XyDataExportSpecification.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(Instance.CreateExportSpecification());
        }
        /// <summary>
        /// In this family the two strings after fileName are x and y units, not an export
        /// specification. The longer forms add a data type cast by number, then a data index, an
        /// axis and an append flag.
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
        /// <summary>
        /// Both arguments pass straight through. Whether an existing specification is replaced is
        /// decided by the wrapped object, and the returned specification is wrapped.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
        }
        /// <summary>
        /// With two strings, the second is an export specification, whereas with three strings they
        /// are units. A COM caller sees these overloads only under decorated names, so the right
        /// one must be chosen.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification)
        {
            Instance.ExportData(fileName, exportSpecification);
        }

        // IXYGraphDataImport
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // The returned XYImportData is meant to be handed back through
            // ImportData(XYImportData), which unwraps it again.
            return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
        }
        public void ImportData(XYImportData importData)
        {
            // Reads importData.Instance to pass on the wrapped object, so a null importData throws
            // NullReferenceException before the wrapped object is called.
            Instance.ImportData(importData.Instance);
        }
        public void ImportData(string fileName, VerticalAxis axis)
        {
            // Imports from a file by name for the given axis, which is cast by number. The file is
            // read by the wrapped object.
            Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
        public Graph Source
        {
            // Every read wraps the source in a new Graph object.
            get { return new Graph(Instance.Source); }
        }
    }
}
