namespace DalleVex.API {
    /// <summary>
    /// Thiele Small Parameters result.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class ThieleSmallResult {
        /// <summary>
        /// The members up to ExportData are declared on IThieleSmallResult itself. The rest are
        /// reached by casting to IGraph, ISequenceResultGraph or IDockableWindowBase.
        /// </summary>
        internal readonly global::DalleVex.API.IThieleSmallResult Instance;
        /// <summary>
        /// Only this assembly can construct it. A null instance fails at the first member access.
        /// </summary>
        internal ThieleSmallResult(global::DalleVex.API.IThieleSmallResult instance) {
            // The field is readonly and set once here.
            this.Instance = instance;
        }
        /// <summary>
        /// Gets a specific Thiele Small's parameter value.
        /// </summary>
        public double GetValue(global::DalleVex.API.ThieleSmallParameter parameter) {
            // The overload without driverIndex leaves the choice of driver to the instance.
            return this.Instance.GetValue(parameter);
        }
        /// <summary>
        /// Gets a specific Thiele Small's parameter value for the given driver.
        /// </summary>
        public double GetValue(int driverIndex, global::DalleVex.API.ThieleSmallParameter parameter) {
            // driverIndex is forwarded without a range check.
            return this.Instance.GetValue(driverIndex, parameter);
        }
        /// <summary>
        /// Returns an array for one parameter straight from the instance, unlike the single-value
        /// GetValue overloads.
        /// </summary>
        public double[] GetValues(global::DalleVex.API.ThieleSmallParameter parameter) {
            // The array is returned as given, with no copying or conversion in the wrapper.
            return this.Instance.GetValues(parameter);
        }
        /// <summary>
        /// Gets Thiele Small's parameter formatted value.
        /// </summary>
        public string GetText(global::DalleVex.API.ThieleSmallParameter parameter, bool withUnitString) {
            // withUnitString is forwarded as is. The wrapper never appends a unit itself.
            return this.Instance.GetText(parameter, withUnitString);
        }
        /// <summary>
        /// Gets Thiele Small's parameter formatted value for the given driver.
        /// </summary>
        public string GetText(int driverIndex, global::DalleVex.API.ThieleSmallParameter parameter, bool withUnitString) {
            // The per-driver form of GetText. driverIndex is not range-checked here.
            return this.Instance.GetText(driverIndex, parameter, withUnitString);
        }
        /// <summary>
        /// The text counterpart of GetValues, returning one string per entry from the instance.
        /// </summary>
        public string[] GetTextValues(global::DalleVex.API.ThieleSmallParameter parameter, bool withUnitString) {
            // The array comes straight from the instance.
            return this.Instance.GetTextValues(parameter, withUnitString);
        }
        /// <summary>
        /// Gets the current lower limit for the specified thiele small parameter.
        /// </summary>
        public double GetLowerLimit(global::DalleVex.API.ThieleSmallParameter parameter) {
            // The limit getters and setters take no driverIndex, while the pass checks below have
            // per-driver overloads.
            return this.Instance.GetLowerLimit(parameter);
        }
        /// <summary>
        /// Sets the lower limit of the measured Thiele Small parameter. If the calculated value is lower
        /// than the lower limit, the measurement will be considered a failure when Pass/Fail limt are enabled.
        /// </summary>
        public void SetLowerLimit(global::DalleVex.API.ThieleSmallParameter parameter, double limit) {
            // The limit is forwarded as given. The wrapper does not check it against the current
            // upper limit.
            this.Instance.SetLowerLimit(parameter, limit);
        }
        /// <summary>
        /// Gets the current upper limit for the specified thiele small parameter.
        /// </summary>
        public double GetUpperLimit(global::DalleVex.API.ThieleSmallParameter parameter) {
            // Returns the stored upper limit for the parameter as the instance reports it.
            return this.Instance.GetUpperLimit(parameter);
        }
        /// <summary>
        /// Sets the upper limit of the measured thiele small Parameter. If the calculated value is higher
        /// than the upper limit, the measurement will be considered a failure when Pass/Fail limt are enabled.
        /// </summary>
        public void SetUpperLimit(global::DalleVex.API.ThieleSmallParameter parameter, double limit) {
            // The limit is forwarded as given, with no comparison against the lower limit.
            this.Instance.SetUpperLimit(parameter, limit);
        }
        /// <summary>
        /// Determines whether the given parameter currently passes the lower limit.
        /// </summary>
        public bool PassedLowerLimit(global::DalleVex.API.ThieleSmallParameter parameter) {
            // The pass checks are read from the instance. They are not recomputed here from
            // GetValue and GetLowerLimit.
            return this.Instance.PassedLowerLimit(parameter);
        }
        /// <summary>
        /// Determines whether the given parameter currently passes the lower limit.
        /// </summary>
        public bool PassedLowerLimit(int driverIndex, global::DalleVex.API.ThieleSmallParameter parameter) {
            // The per-driver form of PassedLowerLimit. driverIndex is forwarded unchecked.
            return this.Instance.PassedLowerLimit(driverIndex, parameter);
        }
        /// <summary>
        /// Determines whether the given parameter currently passes the upper limit.
        /// </summary>
        public bool PassedUpperLimit(global::DalleVex.API.ThieleSmallParameter parameter) {
            // Read from the instance, not computed from GetUpperLimit.
            return this.Instance.PassedUpperLimit(parameter);
        }
        /// <summary>
        /// Determines whether the given parameter currently passes the upper limit.
        /// </summary>
        public bool PassedUpperLimit(int driverIndex, global::DalleVex.API.ThieleSmallParameter parameter) {
            // The per-driver form of PassedUpperLimit. driverIndex is forwarded unchecked.
            return this.Instance.PassedUpperLimit(driverIndex, parameter);
        }
        /// <summary>
        /// Exports the result data to the specified file.
        /// </summary>
        public void ExportData(string fileName) {
            // fileName is passed through unchanged. There is no export specification or unit
            // argument on this result type.
            this.Instance.ExportData(fileName);
        }
        /// <summary>
        /// Gets a value indicating whether the view type is displayed or not.
        /// </summary>
        public bool IsVisible {
            get {
                // The members from here to SetZoomPanToOriginal go through the IGraph cast.
                return ((global::DalleVex.API.IGraph)this.Instance).IsVisible;
            }
        }
        /// <summary>
        /// Provides access to the graphs title settings.
        /// </summary>
        public global::DalleVex.API.GraphTitle Title {
            get {
                // A new GraphTitle is built on every read.
                return new global::DalleVex.API.GraphTitle(((global::DalleVex.API.IGraph)this.Instance).Title);
            }
        }
        /// <summary>
        /// Gets the current result for this sequence view type.
        /// </summary>
        public global::DalleVex.API.DynamicResultGraph Result {
            get {
                // A new DynamicResultGraph is built on every read.
                return new global::DalleVex.API.DynamicResultGraph(((global::DalleVex.API.IGraph)this.Instance).Result);
            }
        }
        /// <summary>
        /// Gets the selected input for the graph to calculate the result. An
        /// invalid TelviRixInputSelection is returned if there are no outputs or
        /// if this sequence view type represents a data-type.
        /// </summary>
        public global::DalleVex.API.TelviRixInputSelection Input {
            // Per the summary, the returned selection can be invalid. Check it before use.
            get {
                return ((global::DalleVex.API.IGraph)this.Instance).Input;
            }
        }
        /// <summary>
        /// Gets an array of all available derived result types.
        /// </summary>
        public global::DalleVex.API.MeasurementResultType[] DerivedResultTypes {
            get {
                return ((global::DalleVex.API.IGraph)this.Instance).DerivedResultTypes;
            }
        }
        /// <summary>
        /// Gets an array of all available derived result names.
        /// </summary>
        public string[] DerivedResultTypeNames {
            get {
                return ((global::DalleVex.API.IGraph)this.Instance).DerivedResultTypeNames;
            }
        }
        /// <summary>
        /// Gets the time that the last measurement was performed.
        /// </summary>
        public global::System.DateTime TimeStamp {
            get {
                return ((global::DalleVex.API.IGraph)this.Instance).TimeStamp;
            }
        }
        /// <summary>
        /// Gets the last message for this sequence view type.
        /// </summary>
        public string Message {
            get {
                return ((global::DalleVex.API.IGraph)this.Instance).Message;
            }
        }
        /// <summary>
        /// Activates the docked window corresponding to this result. This action closes the sequence fullscreen window if it is currently open and selects the window tab corresponding to this result.
        /// </summary>
        /// <remarks>In order to call this function, the graph window must be docked.</remarks>
        public void Show() {
            ((global::DalleVex.API.IGraph)this.Instance).Show();
        }
        /// <summary>
        /// Saves an image of the graph to the specified file.
        /// </summary>
        /// <remarks>
        /// The following file formats are supported:
        /// - Bmp
        /// - Emf (Enhanced Metafile)
        /// - Png
        /// - Jpeg
        /// - Tiff
        /// </remarks>
        /// <param name="filename">The name of the file to save the graph image to.</param>
        /// <param name="type">The type of image file to save the graph as.</param>
        public void Save(string filename, global::DalleVex.API.GraphImageType type) {
            ((global::DalleVex.API.IGraph)this.Instance).Save(filename, type);
        }
        /// <summary>
        /// Saves an image of the graph to the specified file with the provided size.
        /// </summary>
        /// <remarks>
        /// The following file formats are supported:
        /// - Bmp
        /// - Emf (Enhanced Metafile)
        /// - Png
        /// - Jpeg
        /// - Tiff
        /// </remarks>
        /// <param name="filename">The name of the file to save the graph image to.</param>
        /// <param name="type">The type of image file to save the graph as.</param>
        /// <param name="width">The width size, in pixels, of the output graph image.</param>
        /// <param name="height">The height size, in pixels, of the output graph image.</param>
        public void Save(string filename, global::DalleVex.API.GraphImageType type, int width, int height) {
            ((global::DalleVex.API.IGraph)this.Instance).Save(filename, type, width, height);
        }
        /// <summary>
        /// Exports the view type to a report within the specified file name.
        /// </summary>
        /// <remarks>
        /// The following file formats are supported:
        /// HTML - "graph.htm"
        /// MHT - "graph.mht"
        /// </remarks>
        /// <param name="fileName">The name of the file to export the report data to.</param>
        /// <param name="format">The file format to export the result object data to.</param>
        public void SaveReport(string fileName, global::DalleVex.API.ReportExportFormat format) {
            ((global::DalleVex.API.IGraph)this.Instance).SaveReport(fileName, format);
        }
        /// <summary>
        /// Copies an image of the graph to the system clipboard.
        /// </summary>
        public void CopyToClipboard() {
            ((global::DalleVex.API.IGraph)this.Instance).CopyToClipboard();
        }
        /// <summary>
        /// Adds a derived result to the sequence in FenmeVio, prior to measurement. Derived results are automatically calculated only when data for the result's parent is measured successfully.
        /// </summary>
        public global::DalleVex.API.Graph AddDerivedResult(global::DalleVex.API.MeasurementResultType derivedResultType) {
            // The result is wrapped as a general Graph, not a ThieleSmallResult.
            return new global::DalleVex.API.Graph(((global::DalleVex.API.IGraph)this.Instance).AddDerivedResult(derivedResultType));
        }
        /// <summary>
        /// Adds a derived result to the sequence in FenmeVio, prior to measurement. Derived results are automatically calculated only when data for the result's parent is measured successfully.
        /// </summary>
        public global::DalleVex.API.Graph AddDerivedResult(string derivedResultTypeName) {
            // The name form of the overload above. The string is forwarded unchecked.
            return new global::DalleVex.API.Graph(((global::DalleVex.API.IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));
        }
        /// <summary>
        /// Sets the zoom and pan on all axis to their original settings
        /// </summary>
        public void SetZoomPanToOriginal() {
            ((global::DalleVex.API.IGraph)this.Instance).SetZoomPanToOriginal();
        }
        /// <summary>
        /// Gets or sets the unique identifying name of this sequence result.
        /// </summary>
        public string Name {
            get {
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).Name;
            }
            // The name is forwarded unchanged to ISequenceResultGraph.
            set {
                ((global::DalleVex.API.ISequenceResultGraph)this.Instance).Name = value;
            }
        }
        /// <summary>
        /// Determines whether this is a valid item that is able to reside within a sequence.
        /// </summary>
        public bool IsValid {
            get {
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).IsValid;
            }
        }
        /// <summary>
        /// Gets the MeasurementResultType for this sequence view type.
        /// </summary>
        public global::DalleVex.API.MeasurementResultType ViewType {
            get {
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).ViewType;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the result should be used to calculate sequence failures.
        /// </summary>
        public bool Checked {
            get {
                // Per the summary, this flag decides whether the result counts toward sequence
                // failures.
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).Checked;
            }
            set {
                ((global::DalleVex.API.ISequenceResultGraph)this.Instance).Checked = value;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this result is a source result.
        /// </summary>
        public bool IsSource {
            get {
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).IsSource;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this result is a derived result.
        /// </summary>
        public bool IsDerived {
            get {
                return ((global::DalleVex.API.ISequenceResultGraph)this.Instance).IsDerived;
            }
        }
        /// <summary>
        /// Determines whether the view is currently docked.
        /// </summary>
        public bool IsDocked {
            get {
                // Show requires a docked window, per its remarks, so check this flag or call Dock
                // first.
                return ((global::DalleVex.API.IDockableWindowBase)this.Instance).IsDocked;
            }
        }
        /// <summary>
        /// Docks the view.
        /// </summary>
        public void Dock() {
            ((global::DalleVex.API.IDockableWindowBase)this.Instance).Dock();
        }
        /// <summary>
        /// Undocks the view.
        /// </summary>
        public void Undock() {
            ((global::DalleVex.API.IDockableWindowBase)this.Instance).Undock();
        }
    }
}
