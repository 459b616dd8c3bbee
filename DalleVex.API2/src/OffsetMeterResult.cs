using System;

namespace DalleVex.API
{
    using System.Drawing;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class OffsetMeterResult
    {
        internal readonly IOffsetMeterResult Instance;

        internal OffsetMeterResult(IOffsetMeterResult instance) {
            Instance = instance;
        }
        
        public DoubleSetting Offset {
            get {
                return new DoubleSetting(Instance.Offset);
            }
        }
        
        public OffsetResultType OffsetType {
            get {
                return Instance.OffsetType;
            }
        }
        
        public GraphAxis Axis {
            get {
                return new GraphAxis(((IMeterGraph)Instance).Axis);
            }
        }
        
        public MeterLimits Limits {
            get {
                return new MeterLimits(((IMeterGraph)Instance).Limits);
            }
        }

        public int ChannelCount
        {
            get
            {
                return ((IMeterGraph)Instance).ChannelCount;
            }
        }

        public string[] ChannelNames
        {
            get
            {
                return ((IMeterGraph)Instance).ChannelNames;
            }
        }

        /// <summary>
        /// Returns all numerical values for all traces on the graph.
        /// X and Y can be expressed in the following units, based on the particular graph type:
        /// V: volts
        /// mV: millivolts
        /// ÂµV: microvolts
        /// dBV: Power relative to 1V (10*log), or level relative to 1V amplitude (20*log)
        /// dBu: Power relative to 0.774596669241483V (10*log), or level relative to 0.774596669241483V amplitude (20*log)
        /// dBm600: Power relative to 0.001W when impedance is 600 &#8486; (10*log), or relative to 0.775V amplitude when impedance is 600 &#8486; (20*log)
        /// W: Watts
        /// mW: Power relative to 0.001W (10*log)
        /// Hz: Hertz
        /// kHz: kilohertz
        /// s: seconds
        /// ms: milliseconds
        /// Âµs: microseconds
        /// Bits: Calculates number of bits where 1.0E-004 % (-180 dB) is 16 bits and 0.0015625 % (-176 dB) is 20 bits
        /// % (FS): percentage of full scale
        /// % (XrmsFS): percentage of full scale, relative to overall RMS result
        /// % (XvrmsFS): percentage of full scale, relative to overall volts RMS result
        /// FS: full scale
        /// Vout: volts
        ///
        /// Arbitrary damping factors:
        /// R8
        /// R33
        /// R40
        /// R600
        /// 6dB/Oct
        /// 8dB/Oct
        /// 10dB/Oct
        ///
        /// Arbitrary ratio in square brackets:
        /// [value1/value2]
        /// </summary>
        /// <overloads>
        /// <summary>
        /// Retrieves the value of the meter's measurement.
        /// </summary>
        /// <remarks>
        /// This overload retrieves the result value in the meter's default units.
        /// </remarks>
        /// </overloads>
        public double[] GetValues() {
            return ((IMeterGraph)Instance).GetValues();
        }
        
        /// <param name="Unit">Specifies the unit type.</param>
        /// <overloads>
        /// <summary>
        /// Retrieves the value of the meter's measurement.
        /// </summary>
        /// <remarks>
        /// This overload retrieves the result value in the meter's default units.
        /// </remarks>
        /// </overloads>
        public double[] GetValues(string Unit) {
            return ((IMeterGraph)Instance).GetValues(Unit);
        }
        
        /// <overloads>
        /// <summary>
        /// Returns the meter's result as a string.
        /// </summary>
        /// </overloads>
        public string[] GetText() {
            return ((IMeterGraph)Instance).GetText();
        }
        
        /// <param name="Unit">Specifies the unit type.</param>
        /// <overloads>
        /// <summary>
        /// Returns the meter's result as a string.
        /// </summary>
        /// </overloads>
        public string[] GetText(string Unit) {
            return ((IMeterGraph)Instance).GetText(Unit);
        }
		
        public void ExportData(string fileName, string unit) {
            ((IMeterGraph)Instance).ExportData(fileName, unit);
        }
        
        public void ExportData(string fileName, string unit, bool[] selectedChannels) {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels);
        }
        
        public void ExportData(string fileName, string unit, bool[] selectedChannels, bool append) {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append);
        }
        
        public string GetTraceName(int traceIndex) {
            return ((IMeterGraph)Instance).GetTraceName(traceIndex);
        }
        
        public void SetTraceName(int traceIndex, string name) {
            ((IMeterGraph)Instance).SetTraceName(traceIndex, name);
        }
        
        public System.Drawing.Color GetTraceColor(int traceIndex) {
            return ((IMeterGraph)Instance).GetTraceColor(traceIndex);
        }
        
        public void SetTraceColor(int traceIndex, System.Drawing.Color color) {
            ((IMeterGraph)Instance).SetTraceColor(traceIndex, color);
        }
        
        public void ResetTraceStyle(int traceIndex) {
            ((IMeterGraph)Instance).ResetTraceStyle(traceIndex);
        }
        
        public void FitDataToView() {
            ((IMeterGraph)Instance).FitDataToView();
        }
        
        public bool IsVisible {
            get {
                return ((IGraph)Instance).IsVisible;
            }
        }
        
        public GraphTitle Title {
            get {
                return new GraphTitle(((IGraph)Instance).Title);
            }
        }
        
        public DynamicResultGraph Result {
            get {
                return new DynamicResultGraph(((IGraph)Instance).Result);
            }
        }
        
        public TelviRixInputSelection Input {
            get {
                return ((IGraph)Instance).Input;
            }
        }
        
        public MeasurementResultType[] DerivedResultTypes {
            get {
                return ((IGraph)Instance).DerivedResultTypes;
            }
        }
        
        public string[] DerivedResultTypeNames {
            get {
                return ((IGraph)Instance).DerivedResultTypeNames;
            }
        }
        
        public System.DateTime TimeStamp {
            get {
                return ((IGraph)Instance).TimeStamp;
            }
        }
        
        public string Message {
            get {
                return ((IGraph)Instance).Message;
            }
        }
        
        public void Show() {
            ((IGraph)Instance).Show();
        }
        
        public void Save(string filename, GraphImageType type) {
            ((IGraph)Instance).Save(filename, type);
        }
        
        public void Save(string filename, GraphImageType type, int width, int height) {
            ((IGraph)Instance).Save(filename, type, width, height);
        }
        
        public void SaveReport(string fileName, ReportExportFormat format) {
            ((IGraph)Instance).SaveReport(fileName, format);
        }
        
        public void CopyToClipboard() {
            ((IGraph)Instance).CopyToClipboard();
        }
        
        public Graph AddDerivedResult(MeasurementResultType derivedResultType) {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
        }
        
        public Graph AddDerivedResult(string derivedResultTypeName) {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        
        /// <summary>
        /// Sets the zoom and pan level of the graph to the original view (zooms all the way to the right, and pans all the way down).
        /// </summary>
        public void SetZoomPanToOriginal() {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }
        
        public string Name {
            get {
                return ((ISequenceResultGraph)Instance).Name;
            }
            set {
                ((ISequenceResultGraph)Instance).Name = value;
            }
        }
        
        public bool IsValid
        {
            get
            {
                return ((ISequenceResultGraph)Instance).IsValid;
            }
        }

        public MeasurementResultType ViewType {
            get {
                return ((ISequenceResultGraph)Instance).ViewType;
            }
        }
        
        public bool Checked {
            get {
                return ((ISequenceResultGraph)Instance).Checked;
            }
            set {
                ((ISequenceResultGraph)Instance).Checked = value;
            }
        }
        
        public bool IsSource {
            get {
                return ((ISequenceResultGraph)Instance).IsSource;
            }
        }
        
        public bool IsDerived {
            get {
                return ((ISequenceResultGraph)Instance).IsDerived;
            }
        }
        
        public bool IsDocked {
            get {
                return ((IDockableWindowBase)Instance).IsDocked;
            }
        }
        
        public void Dock() {
            ((IDockableWindowBase)Instance).Dock();
        }
        
        public void Undock() {
            ((IDockableWindowBase)Instance).Undock();
        }
        
        public Graph Source {
            get {
                return new Graph(((IDerivedResult)Instance).Source);
            }
        }
    }
}
