namespace DalleVex.API {
    /// <summary><para>Represents a graph displaying meter (typically FASTTEST) data, processed with statistical functions.</para></summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen","1.0.0.0")]
    public sealed class StatisticsMeterFromMeterResult {
        internal readonly IStatisticsMeterFromMeterResult Instance;
        
        internal StatisticsMeterFromMeterResult(IStatisticsMeterFromMeterResult instance) {
            Instance = instance;
        }
        /// <summary><para>Invokable. Statistical function applied to its meter sources in this derived metergraph</para></summary>
        public MeterStatisticsFunctionType Function {
            get {
                return Instance.Function;
            }
            set {
                Instance.Function = value;
            }
        }
        /// <summary><para>Returns a collection of traces.</para></summary>
        public StatisticsMeterDataTraceCollection Traces {
            get {
                return new DalleVex.API.StatisticsMeterDataTraceCollection(Instance.Traces);
            }
        }
        /// <summary><para>Function. Axis defines the graph's x- or y-axis properties, including units.</para></summary>
        public GraphAxis Axis {
            get {
                return new DalleVex.API.GraphAxis(((DalleVex.API.IMeterGraph)(Instance)).Axis);
            }
        }
        /// <summary><para>Function. Defines the graph limits, including units and upper and lower limits for each section.</para></summary>
        public MeterLimits Limits {
            get {
                return new DalleVex.API.MeterLimits(((DalleVex.API.IMeterGraph)(Instance)).Limits);
            }
        }
        /// <summary><para>Property. Number of channels in the meter graph.</para></summary>
        public int ChannelCount {
            get {
                return ((DalleVex.API.IMeterGraph)(Instance)).ChannelCount;
            }
        }
        /// <summary><para>Property. Names of the channels in the meter graph.</para></summary>
        public string[] ChannelNames {
            get {
                return ((DalleVex.API.IMeterGraph)(Instance)).ChannelNames;
            }
        }
        /// <summary><para>Invokable. Returns actual data values (point) at current channel.</para></summary>
        /// <para>Unit -  	-  	The unit in which the data points shall be returned.  	-</para>
        public double[] GetValues() {
            return ((DalleVex.API.IMeterGraph)(Instance)).GetValues();
        }
        /// <summary><para>Invokable. Returns formatted, text values (point) at current channel.</para></summary>
        /// <para>Unit -  	-  	e.g., "mV", "V"  	-</para>
        public double[] GetValues(string Unit) {
            return ((DalleVex.API.IMeterGraph)(Instance)).GetValues(Unit);
        }
        /// <summary><para>Invokable. Returns text of actual data values (point) at current channel.</para></summary>
        public string[] GetText() {
            return ((DalleVex.API.IMeterGraph)(Instance)).GetText();
        }
        /// <summary><para>Invokable. Returns formatted, text values (point) at current channel.</para></summary>
        /// <para>Unit -  	-  	The unit in which the data points shall be returned.  	-</para>
        public string[] GetText(string Unit) {
            return ((DalleVex.API.IMeterGraph)(Instance)).GetText(Unit);
        }
        /// <summary><para>Invokable. Exports the data to an ASCII/CSV file, in the format defined in General Preferences &gt; File Export Tab</para></summary>
        /// <para>fileName -  	-  	-  	-</para>
        /// <para>unit -  	-  	e.g., "mV", "V"  	-</para>
        public void ExportData(string fileName, string unit) {
            ((DalleVex.API.IMeterGraph)(Instance)).ExportData(fileName, unit);
        }
        /// <param name="selectedChannels"><para>An array which defines whether to export the channel (meter trace) into to the exported CSV files. For channels (traces) with a false value, no data is exported.</para></param>
        public void ExportData(string fileName, string unit, bool[] selectedChannels) {
            ((DalleVex.API.IMeterGraph)(Instance)).ExportData(fileName, unit, selectedChannels);
        }
        /// <param name="selectedChannels"><para>An array which defines whether to export the channel (meter trace) into to the exported CSV files. For channels (traces) with a false value, no data is exported.</para></param>
        /// <param name="append"><para>true to append to the file; false to overwrite it. If the file does not exist, this method creates a file.</para></param>
        public void ExportData(string fileName, string unit, bool[] selectedChannels, bool append) {
            ((DalleVex.API.IMeterGraph)(Instance)).ExportData(fileName, unit, selectedChannels, append);
        }
        /// <summary><para>Invokable. Get name at traceIndex.</para></summary>
        public string GetTraceName(int traceIndex) {
            return ((DalleVex.API.IMeterGraph)(Instance)).GetTraceName(traceIndex);
        }
        /// <summary><para>Invokable. Set name at traceIndex.</para></summary>
        public void SetTraceName(int traceIndex, string name) {
            ((DalleVex.API.IMeterGraph)(Instance)).SetTraceName(traceIndex, name);
        }
        /// <summary><para>Invokable. Get color at traceIndex.</para></summary>
        public System.Drawing.Color GetTraceColor(int traceIndex) {
            return ((DalleVex.API.IMeterGraph)(Instance)).GetTraceColor(traceIndex);
        }
        /// <summary><para>Invokable. Set Color at traceIndex.</para></summary>
        public void SetTraceColor(int traceIndex, System.Drawing.Color color) {
            ((DalleVex.API.IMeterGraph)(Instance)).SetTraceColor(traceIndex, color);
        }
        /// <summary><para>Invokable. Set style to default at traceIndex.</para></summary>
        public void ResetTraceStyle(int traceIndex) {
            ((DalleVex.API.IMeterGraph)(Instance)).ResetTraceStyle(traceIndex);
        }
        /// <summary><para>Invokable. Fit data to view (Zoom to Center)</para></summary>
        public void FitDataToView() {
            ((DalleVex.API.IMeterGraph)(Instance)).FitDataToView();
        }
        /// <summary><para>Property. Returns visibility state of the graph.</para></summary>
        public bool IsVisible {
            get {
                return ((DalleVex.API.IGraph)(Instance)).IsVisible;
            }
        }
        /// <summary><para>Function. Title defines the graph's title, including label and subscripts.</para></summary>
        public GraphTitle Title {
            get {
                return new DalleVex.API.GraphTitle(((DalleVex.API.IGraph)(Instance)).Title);
            }
        }
        /// <summary><para>Invokable. Result defines the graph's associated result(s).</para></summary>
        public DynamicResultGraph Result {
            get {
                return new DalleVex.API.DynamicResultGraph(((DalleVex.API.IGraph)(Instance)).Result);
            }
        }
        /// <summary><para>Obsolete!</para></summary>
        public TelviRixInputSelection Input {
            get {
                return ((DalleVex.API.IGraph)(Instance)).Input;
            }
        }
        /// <summary><para>Invokable. Returns supported derived result types</para></summary>
        public MeasurementResultType[] DerivedResultTypes {
            get {
                return ((DalleVex.API.IGraph)(Instance)).DerivedResultTypes;
            }
        }
        /// <summary><para>Invokable. Returns supported derived graph types</para></summary>
        public string[] DerivedResultTypeNames {
            get {
                return ((DalleVex.API.IGraph)(Instance)).DerivedResultTypeNames;
            }
        }
        /// <summary><para>Return</para></summary>
        public System.DateTime TimeStamp {
            get {
                return ((DalleVex.API.IGraph)(Instance)).TimeStamp;
            }
        }
        /// <summary><para>Error. Specifies a message that occurred when accessing the value of the Graph. If this string is empty, no error occurred.</para></summary>
        public string Message {
            get {
                return ((DalleVex.API.IGraph)(Instance)).Message;
            }
        }
        /// <summary><para>Invokable. Sets Visibility to true.</para></summary>
        public void Show() {
            ((DalleVex.API.IGraph)(Instance)).Show();
        }
        /// <summary><para>Invokable. Saves to local file.</para></summary>
        public void Save(string filename, DalleVex.API.GraphImageType type) {
            ((DalleVex.API.IGraph)(Instance)).Save(filename, type);
        }
        /// <summary><para>Save. Saves to local file with custom width &amp; height.</para></summary>
        public void Save(string filename, DalleVex.API.GraphImageType type, int width, int height) {
            ((DalleVex.API.IGraph)(Instance)).Save(filename, type, width, height);
        }
        /// <summary><para>Invokable. Saves a report supporting HTML, RTF, TXT and MS Excel (XLS) formats.</para></summary>
        public void SaveReport(string fileName, DalleVex.API.ReportExportFormat format) {
            ((DalleVex.API.IGraph)(Instance)).SaveReport(fileName, format);
        }
        /// <summary><para>Invokable. Copy the associated result to the clipboard (HTML table)</para></summary>
        public void CopyToClipboard() {
            ((DalleVex.API.IGraph)(Instance)).CopyToClipboard();
        }
        /// <summary><para>Invokable. Adds new derived result view (graph on top of graph)</para></summary>
        /// <para>derivedResultType -  	-  	-  	-</para>
        public DalleVex.API.Graph AddDerivedResult(DalleVex.API.MeasurementResultType derivedResultType) {
            return new DalleVex.API.Graph(((DalleVex.API.IGraph)(Instance)).AddDerivedResult(derivedResultType));
        }
        /// <summary><para>Invokable. Adds new derived result view (graph on top of graph)</para></summary>
        /// <para>derivedResultTypeName -  	-  	e.g. &quot;THD&quot;, &quot;Level vs. Frequency&quot;, &quot;AC Level&quot;  	-</para>
        public DalleVex.API.Graph AddDerivedResult(string derivedResultTypeName) {
            return new DalleVex.API.Graph(((DalleVex.API.IGraph)(Instance)).AddDerivedResult(derivedResultTypeName));
        }
        /// <summary><para>Invokable. Set zoom and pan to 'original' state.</para></summary>
        public void SetZoomPanToOriginal() {
            ((DalleVex.API.IGraph)(Instance)).SetZoomPanToOriginal();
        }
        /// <summary><para>Property. Name of an object.</para></summary>
        public string Name {
            get {
                return ((DalleVex.API.ISequenceResultGraph)(Instance)).Name;
            }
            set {
                ((DalleVex.API.ISequenceResultGraph)(Instance)).Name = value;
            }
        }
        /// <summary><para>Property. Returns true if this result is valid (graph is not empty). False when e.g., measurement did not detect a signal.</para></summary>
        public bool IsValid {
            get {
                return ((DalleVex.API.ISequenceResultGraph)(Instance)).IsValid;
            }
        }
        /// <summary><para>Property. The MeasurementResultType used to display this graph.</para></summary>
        public DalleVex.API.MeasurementResultType ViewType {
            get {
                return ((DalleVex.API.ISequenceResultGraph)(Instance)).ViewType;
            }
        }
        /// <summary><para>Property. Visual checked state</para></summary>
        public bool Checked {
            get {
                return ((DalleVex.API.ISequenceResultGraph)(Instance)).Checked;
            }
            set {
                ((DalleVex.API.ISequenceResultGraph)(Instance)).Checked = value;
            }
        }
        /// <summary><para>Property. Returns true if this result is a source result (Measurement).</para></summary>
        public bool IsSource {
            get {
                return ((DalleVex.API.ISequenceResultGraph)(Instance)).IsSource;
            }
        }
        /// <summary><para>Property. Returns true if this result is derived from other results (Math).</para></summary>
        public bool IsDerived {
            get {
                return ((DalleVex.API.ISequenceResultGraph)(Instance)).IsDerived;
            }
        }
        /// <summary><para>Property. Docking state</para></summary>
        public bool IsDocked {
            get {
                return ((DalleVex.API.IDockableWindowBase)(Instance)).IsDocked;
            }
        }
        /// <summary><para>Invokable.</para></summary>
        public void Dock() {
            ((DalleVex.API.IDockableWindowBase)(Instance)).Dock();
        }
        /// <summary><para>Invokable.</para></summary>
        public void Undock() {
            ((DalleVex.API.IDockableWindowBase)(Instance)).Undock();
        }
        /// <summary><para>Returns the source result for this derived result</para></summary>
        public DalleVex.API.Graph Source {
            get {
                return new DalleVex.API.Graph(((DalleVex.API.IDerivedResult)(Instance)).Source);
            }
        }
    }
}
