/*
 * Wraps an IMetadataGraph for COM clients: a graph of field traces over a series of readings, with
 * a timestamp per reading and values returned as strings. Most members forward directly. Enums are
 * cast by number between this namespace and DalleVex.API, colors pass through ToColor and ToAP,
 * and child objects (title, result and added derived graphs) come back in newly built wrappers on
 * each call. Besides the data access, the graph can be exported, saved as an image or report,
 * copied, shown, docked and undocked, all through the wrapped object.
 */
using DalleVex.API;
using System.Linq;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class MetadataGraph
    {
        internal IMetadataGraph Instance { get; }
        internal MetadataGraph(IMetadataGraph instance)
        {
            Instance = instance;
        }

        public int FieldTraceCount
        {
            get
            {
                return Instance.FieldTraceCount;
            }
        }
        public int NumberOfReadings
        {
            get
            {
                return Instance.NumberOfReadings;
            }
        }
        public int Transitions
        {
            get
            {
                return Instance.Transitions;
            }
            set
            {
                Instance.Transitions = value;
            }
        }
        public bool AutoScale
        {
            get
            {
                return Instance.AutoScale;
            }
            set
            {
                Instance.AutoScale = value;
            }
        }
        /// <summary>
        /// The MetadataField argument is cast by number to DalleVex.API.MetadataField, and
        /// GetFieldTrace casts back the same way, so both enums must share values for a field to
        /// round-trip through a trace slot.
        /// </summary>
        public void SetFieldTrace(int traceIndex, MetadataField field)
        {
            Instance.SetFieldTrace(traceIndex, (DalleVex.API.MetadataField)field);
        }
        public bool IsFieldTraceValid(int traceIndex)
        {
            return Instance.IsFieldTraceValid(traceIndex);
        }
        public void ClearFieldTrace(int traceIndex)
        {
            Instance.ClearFieldTrace(traceIndex);
        }
        public MetadataField GetFieldTrace(int traceIndex)
        {
            return (MetadataField)Instance.GetFieldTrace(traceIndex);
        }
        public string GetFieldTraceName(int traceIndex)
        {
            return Instance.GetFieldTraceName(traceIndex);
        }
        public double GetTimestamp(int readingIndex)
        {
            return Instance.GetTimestamp(readingIndex);
        }
        /// <summary>
        /// Two overloads read one reading's value: this one selects the field by MetadataField, the
        /// next by field trace index; both return the value as a string.
        /// </summary>
        public string GetFieldTraceValue(int readingIndex, MetadataField field)
        {
            return Instance.GetFieldTraceValue(readingIndex, (DalleVex.API.MetadataField)field);
        }
        public string GetFieldTraceValue(int readingIndex, int fieldTraceIndex)
        {
            return Instance.GetFieldTraceValue(readingIndex, fieldTraceIndex);
        }
        public void ExportData(string fileName)
        {
            Instance.ExportData(fileName);
        }
        public void FitDataToView()
        {
            Instance.FitDataToView();
        }
        /// <summary>
        /// APColor is converted with ToColor on the way in and ToAP on the way out, so COM callers
        /// only ever handle APColor.
        /// </summary>
        public void SetFieldColor(int fieldIndex, APColor color)
        {
            Instance.SetFieldColor(fieldIndex, color.ToColor());
        }
        public APColor GetFieldColor(int fieldIndex)
        {
            return Instance.GetFieldColor(fieldIndex).ToAP();
        }
        public bool IsVisible
        {
            get
            {
                return Instance.IsVisible;
            }
        }
        /// <summary>
        /// Builds a new GraphTitle around the wrapped title on every read, so two reads yield
        /// separate wrapper objects; Result does the same with DynamicResultGraph.
        /// </summary>
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(Instance.Title);
            }
        }
        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(Instance.Result);
            }
        }
        public TelviRixInputSelection Input
        {
            get
            {
                return (TelviRixInputSelection)Instance.Input;
            }
        }
        /// <summary>
        /// Converts each wrapped result type with ToEnum and collects them into a new array on
        /// every read, keeping their order; for example, two derived types give a two-element
        /// array. If the wrapped property returns null, Select throws ArgumentNullException.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {   
                return Instance.DerivedResultTypes.Select(drt => drt.ToEnum()).ToArray();
            }
        }
        public string[] DerivedResultTypeNames
        {
            get
            {
                return Instance.DerivedResultTypeNames;
            }
        }
        public System.DateTime TimeStamp
        {
            get
            {
                return Instance.TimeStamp;
            }
        }
        public string Message
        {
            get
            {
                return Instance.Message;
            }
        }
        public void Show()
        {
            Instance.Show();
        }
        /// <summary>
        /// This overload leaves the image size to the wrapped graph; the next one passes width and
        /// height explicitly.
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
        /// Converts the enum with ToMeasurementResultType, then wraps the returned graph in a new
        /// Graph. The string overload below passes the name through unchanged.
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
            get
            {
                return Instance.IsSource;
            }
        }
        public bool IsDerived
        {
            get
            {
                return Instance.IsDerived;
            }
        }
        public bool IsDocked
        {
            get
            {
                return Instance.IsDocked;
            }
        }
        public void Dock()
        {
            Instance.Dock();
        }
        public void Undock()
        {
            Instance.Undock();
        }
    }
}
