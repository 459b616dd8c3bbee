using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {

    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class TedsTabularResult {
        internal readonly ITedsTabularResult Instance;
        internal TedsTabularResult(ITedsTabularResult instance) {
            this.Instance = instance;
        }

        /// <summary>
        /// Returns a list of the property names which can be passed to the TedsTabularResult.GetValue method. 
        /// </summary>
        public string[] GetProperties { get { return Instance.GetProperties; } }
        /// <summary>
        /// Returns the TEDS data property value. This method returns the property from the microphone TEDS Bundle in a 1451.4 instance and from TEDS Bundle 1 in a 1451.0 instance. 
        /// </summary>
        /// <param name="property">One of the string entries from TedsTabularResult.GetProperties.</param>
        public string GetValue(string property) {
            return Instance.GetValue(property); }

        /// <summary>
        /// Returns the TEDS data value. This overload returns the property from TedsMicrophoneTedsBundle in a 1451.4 instance and from TEDS Bundle 1. 
        /// </summary>
        /// <param name="index">Property index. Index at zero returns the first value in the TedsTabularResult.GetProperties string array, the index 1 returns the second value and so on.</param>
        public string GetValue(int index) {
            return Instance.GetValue(index); }

        /// <summary>
        /// Returns an integer value containing the number of available rows in the TedsTabularResult.GetValue(row,col) method. 
        /// </summary>
        public int RowCount { get { return ((ITabularResult)Instance).RowCount; } }
        /// <summary>
        /// Returns an integer value containing the number of available columns in the TedsTabularResult.GetValue(row,col) method. 
        /// </summary>
        public int ColumnCount { get { return ((ITabularResult)Instance).ColumnCount; } }
        /// <summary>
        /// Returns the measurement result as a string value at a specific row and column. 
        /// </summary>
        /// <param name="row">Row index or -1 for headers.</param>
        /// <param name="col">Column index.</param>
        public string GetValue(int row, int col) {
            return ((ITabularResult)Instance).GetValue(row, col); }

        /// <summary>
        /// Exports the measurement data table to a .csv file.  The data values in the .csv file will match the rows and columns represented in TedsTabularResult.GetValue(row,col). 
        /// </summary>
        /// <param name="fileName">File name.</param>
        public void ExportData(string fileName) {
            ((ITabularResult)Instance).ExportData(fileName);
        }

        /// <summary>
        /// True if the graph currently displayed. 
        /// </summary>
        public bool IsVisible { get { return ((IGraph)Instance).IsVisible; } }
        /// <summary>
        /// Gets the title for the graph results. 
        /// </summary>
        public GraphTitle Title { get { return new GraphTitle(((IGraph)Instance).Title); } }
        /// <summary>
        /// If the graph contains a result, then this will be non-zero. 
        /// </summary>
        public DynamicResultGraph Result { get { return new DynamicResultGraph(((IGraph)Instance).Result); } }
        /// <summary>
        /// Gets the input source that this result belongs to
        /// </summary>
        public TelviRixInputSelection Input { get { return ((IGraph)Instance).Input; } }
        /// <summary>
        /// Returns a list of the values supported by DerivedResultType for the graph. 
        /// </summary>
        public MeasurementResultType[] DerivedResultTypes { get { return ((IGraph)Instance).DerivedResultTypes; } }
        /// <summary>
        /// Returns a list of the values supported by DerivedResultType for the graph, and converts MeasurementResultType enum to a string. 
        /// </summary>
        public string[] DerivedResultTypeNames { get { return ((IGraph)Instance).DerivedResultTypeNames; } }
        /// <summary>
        /// Gets the timestamp for the Result, one for each sequence if available. 
        /// </summary>
        public System.DateTime TimeStamp { get { return ((IGraph)Instance).TimeStamp; } }
        /// <summary>
        /// Gets an optional message associated with the results. 
        /// </summary>
        public string Message { get { return ((IGraph)Instance).Message; } }
        /// <summary>
        /// Display the current graph window on the primary work-space. This only applies the appropriate window when it is docked. 
        /// </summary>
        public void Show() {
            ((IGraph)Instance).Show();
        }

        /// <summary>
        /// Save the graph to an image file. 
        /// </summary>
        /// <param name="filename">Name of the file to save. The file type or extension is parsed and must be a type supported in this API.</param>
        /// <param name="type">Indicates the type of file to save the image in (i.e. jpg, png, gif, etc.)</param>
        public void Save(string filename, GraphImageType type) {
            ((IGraph)Instance).Save(filename, type);
        }

        /// <summary>
        /// Save the graph to an image file. 
        /// </summary>
        /// <param name="filename">Name of the file to save. The file type or extension is parsed and must be a type supported in this API.</param>
        /// <param name="type">Indicates the type of file to save the image in (i.e. jpg, png, gif, etc.)</param>
        /// <param name="width">Width of resultant exported image in pixels.</param>
        /// <param name="height">Height of resultant exported image in pixels.</param>
        public void Save(string filename, GraphImageType type, int width, int height) {
            ((IGraph)Instance).Save(filename, type, width, height);
        }

        /// <summary>
        /// Save the graph to a summary report output to file. 
        /// </summary>
        /// <param name="fileName">Name of the file to save.</param>
        /// <param name="format">File type to save.</param>
        public void SaveReport(string fileName, ReportExportFormat format) {
            ((IGraph)Instance).SaveReport(fileName, format);
        }

        /// <summary>
        /// Copies an image of the current graph to the Windows Clipboard. 
        /// </summary>
        public void CopyToClipboard() {
            ((IGraph)Instance).CopyToClipboard();
        }

        /// <summary>
        /// Adds a derived result to the parent result, and returns the derived graph view. 
        /// </summary>
        /// <param name="derivedResultType">Derived result type to add. Must be one from the DerivedResultType array.</param>
        public Graph AddDerivedResult(MeasurementResultType derivedResultType) {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType)); }

        /// <summary>
        /// Adds a derived result to the parent result, and returns the derived graph view. 
        /// </summary>
        /// <param name="derivedResultTypeName">Derived result type to add. Must be one from the DerivedResultTypeNames array.</param>
        public Graph AddDerivedResult(string derivedResultTypeName) {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName)); }

        /// <summary>
        /// Removes zoom and pan. 
        /// </summary>
        public void SetZoomPanToOriginal() {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }

        /// <summary>
        /// Returns the complete name of the sequence result. This may differ from Result.Name that returns just the base name without parenthesis surrounding
        /// </summary>
        public string Name { get { return ((ISequenceResultGraph)Instance).Name; } set { ((ISequenceResultGraph)Instance).Name = value; } }
        /// <summary>
        /// Returns if there is data actual available to display
        /// </summary>
        public bool IsValid { get { return ((ISequenceResultGraph)Instance).IsValid; } }
        /// <summary>
        /// Returns the view type for the result
        /// </summary>
        public MeasurementResultType ViewType { get { return ((ISequenceResultGraph)Instance).ViewType; } }
        /// <summary>
        /// True, if the specific sequence result is the selected for display in the Graph window
        /// </summary>
        public bool Checked { get { return ((ISequenceResultGraph)Instance).Checked; } set { ((ISequenceResultGraph)Instance).Checked = value; } }
        /// <summary>
        /// Returns if the result is of the source type
        /// </summary>
        public bool IsSource { get { return ((ISequenceResultGraph)Instance).IsSource; } }
        /// <summary>
        /// Returns if the result is a derived result
        /// </summary>
        public bool IsDerived { get { return ((ISequenceResultGraph)Instance).IsDerived; } }
        /// <summary>
        /// true if the window is currently docked within the application 
        /// </summary>
        public bool IsDocked { get { return ((IDockableWindowBase)Instance).IsDocked; } }
        /// <summary>
        /// Dock the specified window. 
        /// </summary>
        public void Dock() {
            ((IDockableWindowBase)Instance).Dock();
        }

        /// <summary>
        /// Undock the specified window. 
        /// </summary>
        public void Undock() {
            ((IDockableWindowBase)Instance).Undock();
        }
    }
}
