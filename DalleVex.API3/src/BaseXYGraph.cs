/*
 * Exposes an XY graph, two batch measurement variants and a batch sine generator to COM clients as
 * thin wrappers. Each class holds one internal interface reference, which its internal constructor
 * sets, and forwards every member to it. Enum arguments and results cross between this namespace's
 * enums and the DalleVex.API ones by numeric casts, while measurement result types go through
 * ToMeasurementResultType and ToEnum. Members that return another object wrap the underlying
 * result in a fresh wrapper on each call, and no state is kept beyond the wrapped reference. The
 * import path needs its calls in order: CreateImportDataObject yields an XYImportData that
 * ImportData later unwraps.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using DalleVex.API;
using System.Security;
using System.Security.Permissions;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual makes the runtime generate a dual class interface from the public members in
    /// declaration order, so early-bound COM clients depend on that layout. Adding, removing or
    /// reordering members here changes it. Overloaded methods reach COM under generated numbered
    /// names, which also follow declaration order, so moving an overload renames it for script
    /// clients.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class BaseXYGraph
    {
        /// <summary>
        /// Every member forwards to this object. The private setter means only the constructor
        /// assigns it. Nothing here checks it for null, so a null given to the constructor shows up
        /// only when a member is first used, as a NullReferenceException.
        /// </summary>
        internal IBaseXYGraph Instance { get; private set; }

        /// <summary>
        /// The constructor is internal, so COM clients can't construct this wrapper themselves;
        /// only code in this assembly creates one around an existing IBaseXYGraph.
        /// </summary>
        internal BaseXYGraph(IBaseXYGraph instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// This is a plain get/set pass-through. The wrapper keeps no copy, so each read reflects
        /// the wrapped graph's current value.
        /// </summary>
        public bool ShowCursors
        {
            get { return this.Instance.ShowCursors; }
            set { this.Instance.ShowCursors = value; }
        }

        /// <summary>
        /// Each read builds a new DeltaCursor around the underlying cursor, so two reads return
        /// different wrapper objects. Compare what the wrappers expose, not the wrapper references.
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get { return new DeltaCursor(this.Instance.DeltaCursor); }
        }

        /// <summary>
        /// The primary and secondary cursors share the XYCursor wrapper type, and each read again
        /// builds a new wrapper.
        /// </summary>
        public XYCursor PrimaryCursor
        {
            get { return new XYCursor(this.Instance.PrimaryCursor); }
        }

        public XYCursor SecondaryCursor
        {
            get { return new XYCursor(this.Instance.SecondaryCursor); }
        }

        /// <summary>
        /// The left, right, X and Y axes are all exposed as GraphAxis wrappers created on each
        /// read.
        /// </summary>
        public GraphAxis LeftAxis
        {
            get { return new GraphAxis(this.Instance.LeftAxis); }
        }

        public GraphAxis RightAxis
        {
            get { return new GraphAxis(this.Instance.RightAxis); }
        }

        /// <summary>
        /// This is read-only in the wrapper. The Define and Clear right-axis methods further down
        /// are the only right-axis mutators this class exposes.
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            get { return this.Instance.IsRightAxisResultDefined; }
        }

        /// <summary>
        /// This wraps whatever the underlying graph returns in a new DynamicResultGraph. It does
        /// not consult IsRightAxisResultDefined first, so callers who care should check that flag
        /// themselves.
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            get { return new DynamicResultGraph(this.Instance.RightAxisResult); }
        }

        public bool IsRightAxisResult
        {
            get { return this.Instance.IsRightAxisResult; }
        }

        /// <summary>
        /// This is a numeric cast from the API enum to this namespace's VerticalAxis, and the cast
        /// does not validate. If the two enums ever disagree on the value of a member, the meaning
        /// shifts silently. The same holds for every enum cast in this file.
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            get { return (VerticalAxis)this.Instance.VerticalAxisType; }
        }

        /// <summary>
        /// There are four GetValues overloads: the channel comes as InputChannelIndex or a plain
        /// int, with or without explicit x and y unit strings. The enum form is cast to the API
        /// enum. The int form goes to the wrapped int overload unchanged, so no range check on the
        /// index happens in this wrapper.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The unitless overloads pass no unit strings, which leaves the unit choice to the wrapped
        /// graph.
        /// </summary>
        public GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return this.Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// GetText follows the same four-way overload pattern as GetValues, in the same order, but
        /// returns GraphStringPoint arrays instead of GraphPoint arrays.
        /// </summary>
        public GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return this.Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return this.Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// The X and Y coordinate accessors take the channel first and the axis last, with the
        /// unit, when given, between them. This differs from GetValues, where both unit strings
        /// come before the axis. These families also list the int overloads before the enum ones,
        /// the reverse of GetValues and GetText.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// These are the string counterparts of GetXValues, with the same argument order and
        /// overload order.
        /// </summary>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// This is the same overload set as GetXValues, for the vertical coordinate, and every axis
        /// argument is cast to the API VerticalAxis.
        /// </summary>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// GetAllXValues and GetAllYValues have the same signatures as GetXValues and GetYValues.
        /// The wrapped graph decides what separates the All form from the plain form; this wrapper
        /// only forwards.
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return this.Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return this.Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return this.Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return this.Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Export raw data from either the source data or the result data to a delimited text file.
        /// </summary>
        /// <param name="fileName">File name and location.</param>
        /// <param name="exportSpecification">Specifies what units to export</param>
        /// <param name="selectedChannels">True for each selected trace to export.</param>
        /// <param name="dataType">Source or Result data.</param>
        /// <param name="dataIndex">The input or output index. For result data, this will be 0.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            // The ref on selectedChannels serves the COM signature. The array reference is handed
            // on as an ordinary argument, so the wrapped call can't reassign the caller's
            // variable.
            this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Export raw data from either the source data or the result data to a delimited text file.
        /// </summary>
        /// <param name="fileName">File name and location</param>
        /// <param name="exportSpecification">Specifies what units to export</param>
        /// <param name="selectedChannels">True for each selected trace to export.</param>
        /// <param name="dataType">Source or Result data.</param>
        /// <param name="dataIndex">The input or output index. For result data, this will be 0.</param>
        /// <param name="axis">For XY source data, Vertical1 or Vertical2 indicates which axis to export. Otherwise use Vertical1.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // None of the longer ExportData overloads calls a shorter one. The wrapped graph
            // therefore chooses the axis and append behaviour when the shorter forms omit them,
            // not this wrapper.
            this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Export raw data from either the source data or the result data to a delimited text file.
        /// </summary>
        /// <param name="fileName">File name and location.</param>
        /// <param name="exportSpecification">Specifies what units to export</param>
        /// <param name="selectedChannels">True for each selected trace to export.</param>
        /// <param name="dataType">Source or Result data.</param>
        /// <param name="dataIndex">The input or output index. For result data, this will be 0.</param>
        /// <param name="axis">For XY source data, Vertical1 or Vertical2 indicates which axis to export. Otherwise use Vertical1.</param>
        /// <param name="append">Appends to the existing file or overwrites the file, depending on what is specified.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // Passing append through is the only difference from the previous overload. Every
            // other argument is converted exactly the same way.
            this.Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }


        /// <summary>
        /// Visibility is set per channel, addressed by an input channel enum or a raw int index.
        /// System.Boolean is the same type as bool.
        /// </summary>
        public void SetChannelVisible(InputChannelIndex ch, System.Boolean visible)
        {
            this.Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }

        public void SetChannelVisible(int ch, System.Boolean visible)
        {
            this.Instance.SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// The getter mirrors SetChannelVisible in both forms, so an index accepted by one is
        /// addressed the same way by the other.
        /// </summary>
        public System.Boolean GetChannelVisible(InputChannelIndex ch)
        {
            return this.Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        public System.Boolean GetChannelVisible(int ch)
        {
            return this.Instance.GetChannelVisible(ch);
        }


        /// <summary>
        /// Result types use the ToMeasurementResultType conversion rather than a numeric cast. Any
        /// change to how MeasurementResultTypeEnum maps onto API result types belongs in that
        /// conversion, not here.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            this.Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        }

        /// <summary>
        /// This overload also names the input the result comes from. The TelviRixInputSelection
        /// value is cast numerically, like the other enums.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            this.Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        /// This takes no arguments and forwards directly. It is the only way this wrapper exposes
        /// to undo either Define method.
        /// </summary>
        public void ClearRightAxisResult()
        {
            this.Instance.ClearRightAxisResult();
        }

        /// <summary>
        /// Source and derived types convert separately, and the source always comes first. In the
        /// three-argument form the input selection sits between the source and the derived type.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            this.Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }

        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            this.Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Like LeftAxis and RightAxis, this returns a new GraphAxis on each read.
        /// </summary>
        public GraphAxis XAxis
        {
            get { return new GraphAxis(this.Instance.XAxis); }
        }

        public GraphAxis YAxis
        {
            get { return new GraphAxis(this.Instance.YAxis); }
        }

        /// <summary>
        /// The display flags below are plain get/set pass-throughs with no local caching.
        /// </summary>
        public bool LegendVisible
        {
            get { return this.Instance.LegendVisible; }
            set { this.Instance.LegendVisible = value; }
        }

        public bool ShowMarkers
        {
            get { return this.Instance.ShowMarkers; }
            set { this.Instance.ShowMarkers = value; }
        }

        public bool ShowXLabels
        {
            get { return this.Instance.ShowXLabels; }
            set { this.Instance.ShowXLabels = value; }
        }

        public bool ShowYLabels
        {
            get { return this.Instance.ShowYLabels; }
            set { this.Instance.ShowYLabels = value; }
        }

        /// <summary>
        /// The enum is cast in both directions. A value a COM client sets outside the defined
        /// members is passed on unchecked.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            get { return (ShowIndicatorsType)this.Instance.ShowIndicators; }
            set { this.Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value; }
        }

        public int AcquisitionCount
        {
            get { return this.Instance.AcquisitionCount; }
        }

        /// <summary>
        /// This enum property and the int count below are separate forwards. The wrapper does not
        /// relate them or derive one from the other, so it imposes no order for setting them.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get { return (NumberOfGraphPoints)this.Instance.NumberOfDataPoints; }
            set { this.Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }
        }

        public int NumberOfDataPointsCount
        {
            get { return this.Instance.NumberOfDataPointsCount; }
            set { this.Instance.NumberOfDataPointsCount = value; }
        }

        /// <summary>
        /// ChannelCount and ChannelNames are read from the wrapped graph independently. The wrapper
        /// does not check that their sizes agree.
        /// </summary>
        public int ChannelCount
        {
            get { return this.Instance.ChannelCount; }
        }

        public string[] ChannelNames
        {
            get { return this.Instance.ChannelNames; }
        }

        /// <summary>
        /// This forwards without arguments. SetZoomPanToOriginal further down is the other
        /// view-reset call exposed here.
        /// </summary>
        public void FitDataToView()
        {
            this.Instance.FitDataToView();
        }

        /// <summary>
        /// This takes the same data type, data index and axis triple as the specification-based
        /// ExportData and wraps the result in a new XYTraceStyleCollection.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return new XYTraceStyleCollection(this.Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }

        /// <summary>
        /// This is the index-only form. The next overload adds a data type, and GetDataType and
        /// GetDataIndex below also take a single int index.
        /// </summary>
        public void ClearData(int index)
        {
            this.Instance.ClearData(index);
        }

        public void ClearData(SourceDataType dataType, int index)
        {
            this.Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
        }

        /// <summary>
        /// The result is cast back from the API SourceDataType, so the same value-matching rule as
        /// the other enum casts applies.
        /// </summary>
        public SourceDataType GetDataType(int index)
        {
            return (SourceDataType)this.Instance.GetDataType(index);
        }

        public int GetDataIndex(int index)
        {
            return this.Instance.GetDataIndex(index);
        }

        public bool IsVisible
        {
            get { return this.Instance.IsVisible; }
        }

        public GraphTitle Title
        {
            get { return new GraphTitle(this.Instance.Title); }
        }

        public DynamicResultGraph Result
        {
            get { return new DynamicResultGraph(this.Instance.Result); }
        }

        public TelviRixInputSelection Input
        {
            get { return (TelviRixInputSelection)this.Instance.Input; }
        }

        /// <summary>
        /// The array is built fresh on each read. Every MeasurementResultType from the wrapped
        /// graph is converted with ToEnum into a list, then copied to an array, keeping order and
        /// count. For example, three derived types give a three-element array in the same order,
        /// and an empty source gives an empty array. An array is returned because generic lists are
        /// not exposed to COM.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                List<MeasurementResultTypeEnum> resultTypes = new List<MeasurementResultTypeEnum>();
                // The foreach loop casts each element to MeasurementResultType, so the wrapped
                // collection's items must be of that type or the loop throws InvalidCastException.
                foreach (MeasurementResultType resultType in this.Instance.DerivedResultTypes)
                {
                    resultTypes.Add(resultType.ToEnum());
                }
                return resultTypes.ToArray();
            }
        }

        /// <summary>
        /// Names are passed through as strings with no conversion, unlike DerivedResultTypes.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            get { return this.Instance.DerivedResultTypeNames; }
        }

        public DateTime TimeStamp
        {
            get { return this.Instance.TimeStamp; }
        }

        public string Message
        {
            get { return this.Instance.Message; }
        }

        public void Show()
        {
            this.Instance.Show();
        }

        /// <summary>
        /// The image type is cast numerically. This shorter overload leaves width and height to the
        /// wrapped graph.
        /// </summary>
        public void Save(string filename, GraphImageType type)
        {
            this.Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }

        public void Save(string filename, GraphImageType type, int width, int height)
        {
            this.Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <summary>
        /// The report format is cast to the API ReportExportFormat, and the file name is forwarded
        /// unchanged.
        /// </summary>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            this.Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        public void CopyToClipboard()
        {
            this.Instance.CopyToClipboard();
        }

        /// <summary>
        /// The new graph comes back wrapped as Graph, not BaseXYGraph. The string overload takes a
        /// name instead of an enum value and skips ToMeasurementResultType.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            return new Graph(this.Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(this.Instance.AddDerivedResult(derivedResultTypeName));
        }

        public void SetZoomPanToOriginal()
        {
            this.Instance.SetZoomPanToOriginal();
        }

        public string Name
        {
            get { return this.Instance.Name; }
            set { this.Instance.Name = value; }
        }

        public bool IsValid
        {
            get { return this.Instance.IsValid; }
        }

        /// <summary>
        /// This uses ToEnum, the reverse direction of ToMeasurementResultType.
        /// </summary>
        public MeasurementResultTypeEnum ViewType
        {
            get { return this.Instance.ViewType.ToEnum(); }
        }

        public bool Checked
        {
            get { return this.Instance.Checked; }
            set { this.Instance.Checked = value; }
        }

        public bool IsSource
        {
            get { return this.Instance.IsSource; }
        }

        public bool IsDerived
        {
            get { return this.Instance.IsDerived; }
        }

        /// <summary>
        /// IsDocked is read-only. Within this wrapper the state changes only through Dock and
        /// Undock.
        /// </summary>
        public bool IsDocked
        {
            get { return this.Instance.IsDocked; }
        }

        public void Dock()
        {
            this.Instance.Dock();
        }

        public void Undock()
        {
            this.Instance.Undock();
        }

        public string[] ExportDataSpecifications
        {
            get { return this.Instance.ExportDataSpecifications; }
        }

        /// <summary>
        /// This is a string pass-through. The wrapper does not check the value against
        /// ExportDataSpecifications.
        /// </summary>
        public string ExportSpecification
        {
            get { return this.Instance.ExportSpecification; }
            set { this.Instance.ExportSpecification = value; }
        }

        /// <summary>
        /// This returns a new XyDataExportSpecification around the created object.
        /// LoadExportSpecification below wraps its result the same way.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(this.Instance.CreateExportSpecification());
        }

        /// <summary>
        /// This ExportData family takes x and y unit strings instead of a specification and a
        /// channel array. Each longer form again adds one trailing argument.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            this.Instance.ExportData(fileName, xUnit, yUnit);
        }

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            this.Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            this.Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            this.Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// replaceIfExists is forwarded untouched, so what counts as existing is decided by the
        /// wrapped graph.
        /// </summary>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            return new XyDataExportSpecification(this.Instance.LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// This is the shortest specification-based export: only a file name and a specification
        /// string are passed.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification)
        {
            this.Instance.ExportData(fileName, exportSpecification);
        }

        /// <summary>
        /// This is the first step of the object import path. It creates import data for the given
        /// units, wrapped as XYImportData, which is then handed to ImportData(XYImportData).
        /// </summary>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            return new XYImportData(this.Instance.CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// The argument is unwrapped through its Instance. A null importData throws
        /// NullReferenceException here, before the wrapped graph is reached.
        /// </summary>
        public void ImportData(XYImportData importData)
        {
            this.Instance.ImportData(importData.Instance);
        }

        /// <summary>
        /// This is the file-based import. The axis is cast like everywhere else, and the file name
        /// is forwarded as given.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            this.Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
    }

    /// <summary>
    /// This wraps IBatchMeasurement with the same forwarding pattern. BatchMeasurementWithAppend
    /// below repeats every member and adds Append without a shared base, so edits to shared members
    /// have to be made in both classes.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class BatchMeasurement
    {
        /// <summary>
        /// As in BaseXYGraph, the constructor is the only place this is set, and nothing here
        /// checks it for null.
        /// </summary>
        internal IBatchMeasurement Instance { get; private set; }

        internal BatchMeasurement(IBatchMeasurement instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// The result is whatever the wrapped measurement reports. The wrapper consults neither
        /// PassedLimitChecks nor IsValid before or after starting.
        /// </summary>
        public bool Start()
        {
            bool result;
            result = this.Instance.Start();
            return result;
        }

        public bool PassedLimitChecks
        {
            get { return this.Instance.PassedLimitChecks; }
        }

        public bool IsValid
        {
            get { return this.Instance.IsValid; }
        }

        /// <summary>
        /// This is cast from the API MeasurementType and is read-only here.
        /// </summary>
        public MeasurementType MeasurementType
        {
            get { return (MeasurementType)this.Instance.MeasurementType; }
        }

        public string Name
        {
            get { return this.Instance.Name; }
            set { this.Instance.Name = value; }
        }

        /// <summary>
        /// A new FileAnalysisSettings wrapper is built on each read.
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(this.Instance.FileAnalysisSettings); }
        }

        public bool SelectorVisible
        {
            get { return this.Instance.SelectorVisible; } 
            set { this.Instance.SelectorVisible = value; }
        }

        public bool DataSetsGridVisible
        {
            get { return this.Instance.DataSetsGridVisible; } 
            set { this.Instance.DataSetsGridVisible = value; }
        }

        /// <summary>
        /// This is built through the static SequenceMeasurement.Wrap instead of a constructor,
        /// unlike the other wrapped members. How a null underlying value is handled is up to Wrap.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(this.Instance.SequenceMeasurement); }
        }
        public bool AnalyzeFiles()
        {
            return this.Instance.AnalyzeFiles();
        }

        /// <summary>
        /// A new GraphCollection wrapper is built on each read.
        /// </summary>
        public GraphCollection Graphs
        {
            get { return new GraphCollection(this.Instance.Graphs); }
        }

        /// <summary>
        /// Graphs can be shown by position or by name. Neither form is checked by the wrapper.
        /// </summary>
        public void ShowGraph(int index)
        {
            this.Instance.ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            this.Instance.ShowGraph(name);
        }

        /// <summary>
        /// Data sets are addressed by a data type and index pair. The notes, timestamp and
        /// two-argument ClearData members below use the same pair.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show)
        {
            this.Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        public bool GetDataVisible(SourceDataType dataType, Int32 dataIndex)
        {
            return this.Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes)
        {
            this.Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        public string GetDataNotes(SourceDataType dataType, Int32 dataIndex)
        {
            return this.Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex)
        {
            return this.Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            this.Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// This parameterless form names no data set. The two-argument overload targets one.
        /// </summary>
        public void ClearData()
        {
            this.Instance.ClearData();
        }

        /// <summary>
        /// There are three export routes: a point-count mode with an append flag, the same with an
        /// explicit pointCount, or settings from CreateExportSettings.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// The settings are unwrapped through their Instance, so a null settings throws
        /// NullReferenceException in the wrapper.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            this.Instance.ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// This returns a new wrapper, meant to be passed back to ExportData(string,
        /// MeasurementExportSettings).
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(this.Instance.CreateExportSettings());
        }
    }

    /// <summary>
    /// This class has the same members as BatchMeasurement, over IBatchMeasurementWithAppend, plus
    /// the Append flag.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class BatchMeasurementWithAppend
    {
        internal IBatchMeasurementWithAppend Instance { get; private set; }

        internal BatchMeasurementWithAppend(IBatchMeasurementWithAppend instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// This is a plain pass-through. It is separate from the appendIfExists argument of
        /// ExportData, which is given on each call.
        /// </summary>
        public bool Append
        {
            get { return this.Instance.Append; }
            set { this.Instance.Append = value; }
        }

        /// <summary>
        /// As in BatchMeasurement, the result is the wrapped Start result, unchanged.
        /// </summary>
        public bool Start()
        {
            bool result;
            result = this.Instance.Start();
            return result;
        }

        public bool PassedLimitChecks
        {
            get { return this.Instance.PassedLimitChecks; }
        }

        public bool IsValid
        {
            get { return this.Instance.IsValid; }
        }

        public MeasurementType MeasurementType
        {
            get { return (MeasurementType)this.Instance.MeasurementType; }
        }

        public string Name
        {
            get { return this.Instance.Name; }
            set { this.Instance.Name = value; }
        }

        public FileAnalysisSettings FileAnalysisSettings
        {
            get { return new FileAnalysisSettings(this.Instance.FileAnalysisSettings); }
        }

        public bool SelectorVisible
        {
            get { return this.Instance.SelectorVisible; } 
            set { this.Instance.SelectorVisible = value; }
        }

        public bool DataSetsGridVisible
        {
            get { return this.Instance.DataSetsGridVisible; } 
            set { this.Instance.DataSetsGridVisible = value; }
        }

        /// <summary>
        /// As in BatchMeasurement, this goes through SequenceMeasurement.Wrap rather than a
        /// constructor.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get { return SequenceMeasurement.Wrap(this.Instance.SequenceMeasurement); }
        }
        public bool AnalyzeFiles()
        {
            return this.Instance.AnalyzeFiles();
        }

        public GraphCollection Graphs
        {
            get { return new GraphCollection(this.Instance.Graphs); }
        }

        public void ShowGraph(int index)
        {
            this.Instance.ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            this.Instance.ShowGraph(name);
        }

        public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show)
        {
            this.Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        public bool GetDataVisible(SourceDataType dataType, Int32 dataIndex)
        {
            return this.Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes)
        {
            this.Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        public string GetDataNotes(SourceDataType dataType, Int32 dataIndex)
        {
            return this.Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex)
        {
            return this.Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            this.Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData()
        {
            this.Instance.ClearData();
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            this.Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// As in BatchMeasurement, a null settings throws NullReferenceException when Instance is
        /// read.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            this.Instance.ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(this.Instance.CreateExportSettings());
        }
    }

    /// <summary>
    /// This wraps IBatchSineGenerator for frequency, analog mode, precision tuning, levels and
    /// per-channel enable state.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class BatchSineGenerator
    {
        internal IBatchSineGenerator Instance { get; private set; }

        internal BatchSineGenerator(IBatchSineGenerator instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// The frequency is returned as a DoubleSetting wrapper built on each read rather than as a
        /// plain double.
        /// </summary>
        public DoubleSetting Frequency
        {
            get { return new DoubleSetting(this.Instance.Frequency); }
        }

        /// <summary>
        /// The mode is cast numerically in both directions, with no range check.
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get { return (AnalogSineGeneratorMode)this.Instance.AnalogSineMode; }
            set { this.Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }
        }

        public bool PrecisionTune
        {
            get { return this.Instance.PrecisionTune; }
            set { this.Instance.PrecisionTune = value; }
        }


        /// <summary>
        /// A new GeneratorLevels wrapper is built on each read.
        /// </summary>
        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(this.Instance.Levels); }
        }

        /// <summary>
        /// Output channels use OutputChannelIndex, unlike the graph's InputChannelIndex. The int
        /// overload forwards the number unchanged.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, System.Boolean enabled)
        {
            this.Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        public void SetChannelEnabled(int ch, System.Boolean enabled)
        {
            this.Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// The getter mirrors SetChannelEnabled in both the enum form and the int form.
        /// </summary>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return this.Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        public bool GetChannelEnabled(int ch)
        {
            return this.Instance.GetChannelEnabled(ch);
        }
    }
}
