/*
 * Exposes a distortion graph from the DalleVex.API layer to COM clients by wrapping an
 * IXYDistortionGraph and forwarding every member to it. The class keeps no state beyond that one
 * reference. Enum arguments are recast to their DalleVex.API counterparts on the way in, and enum
 * results are recast back on the way out. Object results are wrapped in new API3 wrapper objects
 * on each access. Members from IsVisible onward reach the same inner object through IGraph,
 * ISequenceResultGraph and IDockableWindowBase by explicit cast, so the inner object must
 * implement those interfaces as well.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual exports a dual class interface whose layout follows the order of the public
    /// members, so reordering, inserting or removing them changes what early-bound COM clients bind
    /// to. Overloaded methods reach COM under the first name plus numbered suffixes in declaration
    /// order, so moving an overload can silently rename it for those clients.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class XYDistortionGraph
    {
        /// <summary>
        /// The only state the class holds. It is internal, so only code in this assembly can
        /// construct a wrapper or reach the inner graph, and every member reads it afresh on each
        /// call rather than caching anything.
        /// </summary>
        internal IXYDistortionGraph Instance { get; }

        /// <summary>
        /// There is no null check here, so a null instance is stored and every member then throws
        /// NullReferenceException on first use rather than at construction.
        /// </summary>
        internal XYDistortionGraph(IXYDistortionGraph instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Each read builds a new GraphAxis around whatever the inner graph returns, so two reads
        /// give two distinct wrapper objects and reference comparison between them is always false.
        /// </summary>
        public GraphAxis XAxis => new GraphAxis(Instance.XAxis);

        /// <summary>
        /// Same pattern as XAxis: a fresh wrapper on every read.
        /// </summary>
        public GraphAxis YAxis => new GraphAxis(Instance.YAxis);

        public bool LegendVisible { get => Instance.LegendVisible; set => Instance.LegendVisible = value; }

        public int ChannelCount => Instance.ChannelCount;

        public string[] ChannelNames => Instance.ChannelNames;

        public int AcquisitionCount => Instance.AcquisitionCount;

        /// <summary>
        /// Both get and set go straight to the inner graph; nothing here checks the value against
        /// AcquisitionCount.
        /// </summary>
        public int ActiveAcquisition { get => Instance.ActiveAcquisition; set => Instance.ActiveAcquisition = value; }

        public bool ShowCursors { get => Instance.ShowCursors; set => Instance.ShowCursors = value; }

        /// <summary>
        /// Like the axes, the cursor is wrapped anew on each read.
        /// </summary>
        public DeltaCursor DeltaCursor => new DeltaCursor(Instance.DeltaCursor);

        /// <summary>
        /// PrimaryCursor and SecondaryCursor each wrap the inner cursor in a new CursorHarmonic per
        /// read.
        /// </summary>
        public CursorHarmonic PrimaryCursor => new CursorHarmonic(Instance.PrimaryCursor);

        public CursorHarmonic SecondaryCursor => new CursorHarmonic(Instance.SecondaryCursor);

        /// <summary>
        /// The value is converted in both directions by numeric enum cast between the API3 and
        /// DalleVex.API NumberOfGraphPoints types. A C# enum cast does no validation, so the two
        /// enums must keep matching underlying values, or a setting maps to a different member or
        /// to an unnamed number.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints { get => (NumberOfGraphPoints)Instance.NumberOfDataPoints; set => Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value; }

        /// <summary>
        /// The value is passed through unchanged; any link between this count and
        /// NumberOfDataPoints is kept by the inner graph, not here.
        /// </summary>
        public int NumberOfDataPointsCount { get => Instance.NumberOfDataPointsCount; set => Instance.NumberOfDataPointsCount = value; }

        public string ExportSpecification { get => Instance.ExportSpecification; set => Instance.ExportSpecification = value; }

        /// <summary>
        /// Only the data type is converted. File name, unit strings and index go through as given,
        /// so an empty or null unit is handled or rejected by the inner graph.
        /// </summary>
        public void ExportData(string fileName,string xUnit, string yUnit,SourceDataType dataType, int dataIndex)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// There are two SetHarmonicVisible overloads. This enum overload casts both indices to the
        /// DalleVex.API enums, while the int overload below passes raw numbers to a separate inner
        /// overload, so how the same number is treated on each path is decided by the inner graph.
        /// </summary>
        public void SetHarmonicVisible(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, bool visible)
        {
            Instance.SetHarmonicVisible((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, visible);
        }

        /// <summary>
        /// Channel and harmonic are raw numbers with no conversion or range check.
        /// </summary>
        public void SetHarmonicVisible(int channel, int harmonicIndex, bool visible)
        {
            Instance.SetHarmonicVisible(channel, harmonicIndex, visible);
        }

        /// <summary>
        /// Reading mirrors SetHarmonicVisible: the enum overload casts both indices and the int
        /// overload passes them through.
        /// </summary>
        public bool GetHarmonicVisible(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.GetHarmonicVisible((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public bool GetHarmonicVisible(int channel, int harmonicIndex)
        {
            return Instance.GetHarmonicVisible(channel, harmonicIndex);
        }

        /// <summary>
        /// GetHarmonicXValues has eight overloads: int or enum indices, each with or without a unit
        /// string, and with or without an acquisition number. The forms without an acquisition
        /// number leave the choice of data set to the inner overload they call.
        /// </summary>
        public double[] GetHarmonicXValues(int channel, int harmonicIndex)
        {
            return Instance.GetHarmonicXValues(channel, harmonicIndex);
        }

        /// <summary>
        /// Overload resolution picks this form when the third argument is a string and the
        /// acquisition form further down when it is an int. A null literal binds here, since null
        /// cannot convert to int.
        /// </summary>
        public double[] GetHarmonicXValues(int channel, int harmonicIndex, string unit)
        {
            return Instance.GetHarmonicXValues(channel, harmonicIndex, unit);
        }

        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.GetHarmonicXValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return Instance.GetHarmonicXValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, unit);
        }

        /// <summary>
        /// These are the text counterparts of the value getters, with the same overload pattern and
        /// the same unchanged passing of the unit string.
        /// </summary>
        public string[] GetHarmonicXText(int channel, int harmonicIndex)
        {
            return Instance.GetHarmonicXText(channel, harmonicIndex);
        }

        public string[] GetHarmonicXText(int channel, int harmonicIndex, string unit)
        {
            return Instance.GetHarmonicXText(channel, harmonicIndex, unit);
        }

        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.GetHarmonicXText((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return Instance.GetHarmonicXText((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, unit);
        }

        /// <summary>
        /// The Y-value getters follow the same four-way split as the X getters.
        /// </summary>
        public double[] GetHarmonicYValues(int channel, int harmonicIndex)
        {
            return Instance.GetHarmonicYValues(channel, harmonicIndex);
        }

        public double[] GetHarmonicYValues(int channel, int harmonicIndex, string unit)
        {
            return Instance.GetHarmonicYValues(channel, harmonicIndex, unit);
        }

        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.GetHarmonicYValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return Instance.GetHarmonicYValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex,unit);
        }

        /// <summary>
        /// The Y-text getters complete the set, again forwarding unit strings untouched.
        /// </summary>
        public string[] GetHarmonicYText(int channel, int harmonicIndex)
        {
            return Instance.GetHarmonicYText(channel, harmonicIndex);
        }

        public string[] GetHarmonicYText(int channel, int harmonicIndex, string unit)
        {
            return Instance.GetHarmonicYText(channel, harmonicIndex, unit);
        }

        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.GetHarmonicYText((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return Instance.GetHarmonicYText((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, unit);
        }

        /// <summary>
        /// GetAllHarmonicXValues mirrors the four non-acquisition overloads of GetHarmonicXValues
        /// but calls the inner GetAll method, which decides which data the result spans.
        /// </summary>
        public double[] GetAllHarmonicXValues(int channel, int harmonicIndex)
        {
            return Instance.GetAllHarmonicXValues(channel, harmonicIndex);
        }

        public double[] GetAllHarmonicXValues(int channel, int harmonicIndex, string unit)
        {
            return Instance.GetAllHarmonicXValues(channel, harmonicIndex, unit); 
        }

        public double[] GetAllHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.GetAllHarmonicXValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public double[] GetAllHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return Instance.GetAllHarmonicXValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, unit);
        }

        /// <summary>
        /// The Y counterpart of GetAllHarmonicXValues, with the same four overloads.
        /// </summary>
        public double[] GetAllHarmonicYValues(int channel, int harmonicIndex)
        {
            return Instance.GetAllHarmonicYValues(channel, harmonicIndex);
        }

        public double[] GetAllHarmonicYValues(int channel, int harmonicIndex, string unit)
        {
            return Instance.GetAllHarmonicYValues(channel, harmonicIndex, unit);
        }

        public double[] GetAllHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return Instance.GetAllHarmonicYValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex);
        }

        public double[] GetAllHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return Instance.GetAllHarmonicYValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex,unit);
        }

        /// <summary>
        /// The acquisition-numbered overloads start here. acquisitionNumber is not checked against
        /// AcquisitionCount, so an out-of-range number is left to the inner graph.
        /// </summary>
        public double[] GetHarmonicXValues(int channel, int harmonicIndex, int acquisitionNumber)
        {
            return Instance.GetHarmonicXValues(channel, harmonicIndex, acquisitionNumber);
        }

        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber)
        {
            return Instance.GetHarmonicXValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, acquisitionNumber);
        }

        /// <summary>
        /// The four-argument form takes the acquisition number and then the unit. For example,
        /// GetHarmonicXValues(0, 2, 1, "Hz") asks the inner graph for channel 0, harmonic 2,
        /// acquisition 1, with "Hz" passed as the unit string.
        /// </summary>
        public double[] GetHarmonicXValues(int channel, int harmonicIndex, int acquisitionNumber, string xUnit)
        {
            return Instance.GetHarmonicXValues(channel, harmonicIndex, acquisitionNumber, xUnit);
        }

        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string xUnit)
        {
            return Instance.GetHarmonicXValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, acquisitionNumber, xUnit);
        }

        public string[] GetHarmonicXText(int channel, int harmonicIndex, int acquisitionNumber)
        {
            return Instance.GetHarmonicXText(channel, harmonicIndex, acquisitionNumber);
        }

        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber)
        {
            return Instance.GetHarmonicXText((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, acquisitionNumber);
        }

        public string[] GetHarmonicXText(int channel, int harmonicIndex, int acquisitionNumber, string xUnit)
        {
            return Instance.GetHarmonicXText(channel, harmonicIndex, acquisitionNumber, xUnit);
        }

        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string xUnit)
        {
            return Instance.GetHarmonicXText((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, acquisitionNumber, xUnit);
        }

        /// <summary>
        /// Y values by acquisition number follow the same pattern as the X forms above.
        /// </summary>
        public double[] GetHarmonicYValues(int channel, int harmonicIndex, int acquisitionNumber)
        {
            return Instance.GetHarmonicYValues(channel, harmonicIndex, acquisitionNumber);
        }

        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber)
        {
            return Instance.GetHarmonicYValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, acquisitionNumber);
        }

        public double[] GetHarmonicYValues(int channel, int harmonicIndex, int acquisitionNumber, string yUnit)
        {
            return Instance.GetHarmonicYValues(channel, harmonicIndex, acquisitionNumber,yUnit);
        }

        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string yUnit)
        {
            return Instance.GetHarmonicYValues((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, acquisitionNumber, yUnit);
        }

        /// <summary>
        /// Y text by acquisition number, with and without a unit.
        /// </summary>
        public string[] GetHarmonicYText(int channel, int harmonicIndex, int acquisitionNumber)
        {
            return Instance.GetHarmonicYText(channel, harmonicIndex, acquisitionNumber);
        }

        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber)
        {
            return Instance.GetHarmonicYText((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, acquisitionNumber);
        }

        public string[] GetHarmonicYText(int channel, int harmonicIndex, int acquisitionNumber, string yUnit)
        {
            return Instance.GetHarmonicYText(channel, harmonicIndex, acquisitionNumber,yUnit);
        }

        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string yUnit)
        {
            return Instance.GetHarmonicYText((DalleVex.API.InputChannelIndex)channel, (DalleVex.API.DistortionHarmonicIndex)harmonicIndex, acquisitionNumber, yUnit);
        }

        /// <summary>
        /// Sets the active acquisition from a data type and an index together, unlike the
        /// ActiveAcquisition property, which takes a single number. The type is recast to the
        /// DalleVex.API enum.
        /// </summary>
        public void SetActiveAcquisition(SourceDataType dataType, int index)
        {
            Instance.SetActiveAcquisition((DalleVex.API.SourceDataType)dataType, index);
        }

        /// <summary>
        /// ClearData(int) and ClearData(SourceDataType, int) reach different inner overloads; this
        /// int form passes a single index with no data type.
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
        /// GetDataType and GetDataIndex take the same index and return a SourceDataType and an int.
        /// That is the same pair of types that ClearData, SetActiveAcquisition, GetValues and
        /// GetTraceStyles accept.
        /// </summary>
        public SourceDataType GetDataType(int index)
        {
            // The inner enum is converted back by numeric cast, so an inner value with no API3
            // counterpart comes back as an unnamed number rather than failing.
            return (SourceDataType)Instance.GetDataType(index);
        }

        public int GetDataIndex(int index)
        {
            return Instance.GetDataIndex(index);
        }

        /// <summary>
        /// Each call wraps the inner result in a new XyDistortionValues.
        /// </summary>
        public XyDistortionValues GetValues(SourceDataType dataType, int dataIndex)
        {
            return new XyDistortionValues(Instance.GetValues((DalleVex.API.SourceDataType)dataType, dataIndex));
        }

        /// <summary>
        /// This overload also passes a NumberOfGraphPoints choice and a pointCount. Both go through
        /// unchanged apart from the enum cast.
        /// </summary>
        public XyDistortionValues GetValues(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            return new XyDistortionValues(Instance.GetValues((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }

        /// <summary>
        /// Each call returns a fresh XYDistortionTraceStyleCollection wrapper. Edits made through
        /// it go to whatever collection object the inner graph returned.
        /// </summary>
        public XYDistortionTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex)
        {
            return new XYDistortionTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex));
        }

        /// <summary>
        /// The axis is recast to DalleVex.API.VerticalAxis; reading and parsing the file happen
        /// entirely in the inner graph.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }

        public void FitDataToView()
        {
            Instance.FitDataToView();
        }

        /// <summary>
        /// From here on, members cast Instance to other interfaces at each call. If the inner
        /// object does not implement IGraph, ISequenceResultGraph or IDockableWindowBase, the
        /// matching member throws InvalidCastException when used, not at construction.
        /// </summary>
        public bool IsVisible => ((IGraph)Instance).IsVisible;

        public GraphTitle Title => new GraphTitle(((IGraph)Instance).Title);

        public DynamicResultGraph Result => new DynamicResultGraph(((IGraph)Instance).Result);

        /// <summary>
        /// Unlike Title and Result, Input is not wrapped. The inner result is cast directly to
        /// TelviRixInputSelection, which throws InvalidCastException if the returned object is of
        /// any other type.
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)((IGraph)Instance).Input;

        /// <summary>
        /// Converts each inner MeasurementResultType with ToEnum, keeping the inner order. An empty
        /// sequence yields an empty array, and a new array is built on every read.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                List<MeasurementResultTypeEnum> enumInstances = new List<MeasurementResultTypeEnum>();
                foreach (MeasurementResultType type in ((IGraph)Instance).DerivedResultTypes)
                {
                    enumInstances.Add(type.ToEnum());
                }
                return enumInstances.ToArray();
            }
        }

        /// <summary>
        /// The names pass through unconverted as strings, the type that AddDerivedResult(string)
        /// takes, while DerivedResultTypes yields the enum that the other overload takes.
        /// </summary>
        public string[] DerivedResultTypeNames => ((IGraph)Instance).DerivedResultTypeNames;

        public DateTime TimeStamp => ((IGraph)Instance).TimeStamp;

        public string Message => ((IGraph)Instance).Message;

        public void Show()
        {
            ((IGraph)Instance).Show();
        }

        /// <summary>
        /// Save has a size-less overload and this one with width and height; both only recast the
        /// image type and forward the file name.
        /// </summary>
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
        /// The result is a generic Graph wrapper rather than a typed one, built around whatever
        /// graph the inner call returns. The enum is turned back into a MeasurementResultType with
        /// ToMeasurementResultType before the call.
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
        /// Name and Checked are the only read-write members reached through ISequenceResultGraph;
        /// the rest of that group is read-only.
        /// </summary>
        public string Name { get => ((ISequenceResultGraph)Instance).Name; set=>((ISequenceResultGraph)Instance).Name = value; }

        public bool IsValid => ((ISequenceResultGraph)Instance).IsValid;

        /// <summary>
        /// The value is converted with ToEnum, the same mapping DerivedResultTypes uses, so the two
        /// report results in the same enum.
        /// </summary>
        public MeasurementResultTypeEnum ViewType => ((ISequenceResultGraph)Instance).ViewType.ToEnum();

        public bool Checked { get => ((ISequenceResultGraph)Instance).Checked; set => ((ISequenceResultGraph)Instance).Checked = value; }

        public bool IsSource => ((ISequenceResultGraph)Instance).IsSource;

        public bool IsDerived => ((ISequenceResultGraph)Instance).IsDerived;

        /// <summary>
        /// The docking members go through IDockableWindowBase. IsDocked is read from the inner
        /// window on each access, so it reflects Dock and Undock only as that window reports them.
        /// </summary>
        public bool IsDocked => ((IDockableWindowBase)Instance).IsDocked;

        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }

        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
    }
}
