#pragma warning disable 1591

namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    using System.Drawing;
    using global::DalleVex.API;
    
    /// <summary>
    /// Overview:<br/>
    /// Represents the compare meter result instance of the measurement
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CompareMeterResult
    {
        internal readonly ICompareMeterResult Instance;
        
        internal CompareMeterResult(ICompareMeterResult instance)
        {
            Instance = instance;
        }
        
        public CompareMeterReference ReferenceType
        {
            get { return Instance.ReferenceType; }
            set { Instance.ReferenceType = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the DoubleSetting variable for a compare meter result
        /// </summary>
        public DoubleSetting ComparisonValue
        {
            get { return new DoubleSetting(Instance.ComparisonValue); }
        }
        
        public GraphAxis Axis
        {
            get { return new GraphAxis(((IMeterGraph)Instance).Axis); }
        }
        
        public MeterLimits Limits
        {
            get { return new MeterLimits(((IMeterGraph)Instance).Limits); }
        }
        
        public int ChannelCount
        {
            get { return ((IMeterGraph)Instance).ChannelCount; }
        }
        
        public string[] ChannelNames
        {
            get { return ((IMeterGraph)Instance).ChannelNames; }
        }
        
        public double[] GetValues()
        {
            return ((IMeterGraph)Instance).GetValues();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Return a vector of values for all channels based on the unit <i>unit</i> .
        /// <br/>Parameters:<br/>
        ///  unit - specifies the unit for the returned values (e.g. %, dBFS, W). Note: Gets both primary and secondary values, i.e. both Gain and Threshold for Clipping measurement.
        /// <br/>Returns:<br/>
        /// Returns the values for all channels
        /// </summary>
        public double[] GetValues(string Unit)
        {
            return ((IMeterGraph)Instance).GetValues(Unit);
        }
        
        public string[] GetText()
        {
            return ((IMeterGraph)Instance).GetText();
        }
        
        public string[] GetText(string Unit)
        {
            return ((IMeterGraph)Instance).GetText(Unit);
        }
        
        public void ExportData(string fileName, string unit)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit);
        }
        
        public void ExportData(string fileName, string unit, bool[] selectedChannels)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels);
        }
        
        public void ExportData(string fileName, string unit, bool[] selectedChannels, bool append)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append);
        }
        
        public string GetTraceName(int traceIndex)
        {
            return ((IMeterGraph)Instance).GetTraceName(traceIndex);
        }
        
        public void SetTraceName(int traceIndex, string name)
        {
            ((IMeterGraph)Instance).SetTraceName(traceIndex, name);
        }
        
        public Color GetTraceColor(int traceIndex)
        {
            return ((IMeterGraph)Instance).GetTraceColor(traceIndex);
        }
        
        public void SetTraceColor(int traceIndex, Color color)
        {
            ((IMeterGraph)Instance).SetTraceColor(traceIndex, color);
        }
        
        public void ResetTraceStyle(int traceIndex)
        {
            ((IMeterGraph)Instance).ResetTraceStyle(traceIndex);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Fits the data to view
        /// </summary>
        public void FitDataToView()
        {
            ((IMeterGraph)Instance).FitDataToView();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a boolean indicating if the result is visible on the current TelviRix800 display.
        /// </summary>
        public bool IsVisible
        {
            get { return ((IGraph)Instance).IsVisible; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the title of the graph.
        /// </summary>
        public GraphTitle Title
        {
            get { return new GraphTitle(((IGraph)Instance).Title); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the result type instance for the graph.
        /// </summary>
        public DynamicResultGraph Result
        {
            get { return new DynamicResultGraph(((IGraph)Instance).Result); }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the TelviRixInputSelection.
        /// </summary>
        public TelviRixInputSelection Input
        {
            get { return ((IGraph)Instance).Input; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a list containing the types of derived results.
        /// </summary>
        public MeasurementResultType[] DerivedResultTypes
        {
            get { return ((IGraph)Instance).DerivedResultTypes; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a list containing the names of the types of derived results.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            get { return ((IGraph)Instance).DerivedResultTypeNames; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the timestamp for the graph.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return ((IGraph)Instance).TimeStamp; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the message for the graph.
        /// </summary>
        public string Message
        {
            get { return ((IGraph)Instance).Message; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Shows the instance of the graph in the TelviRix application's user interface.
        /// </summary>
        public void Show()
        {
            ((IGraph)Instance).Show();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Saves a copy of the graph as an image file on disk.
        /// </summary>
        /// <param name="filename">Defines the (full qualified) filename and path.</param>
        /// <param name="type">Defines the type of the image.</param>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, type);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Saves a copy of the graph as an image file on disk at a certain size.
        /// <br/>Remarks:<br/>
        /// Use this method to save images files with specified size.
        /// </summary>
        /// <param name="filename">Defines the (full qualified) filename and path.</param>
        /// <param name="type">Defines the type of the image.</param>
        /// <param name="width">Specifies the width of the image in pixels.</param>
        /// <param name="height">Defines the height of the image in pixels.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, type, width, height);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Save a copy of the report as a HTML file on disk.
        /// <br/>Parameters:<br/>
        ///  fileName (String) - The filename and optionally full path of the report file to be saved.
        ///  format (FenmeVio_REPORT_EXPORT_FORMAT) - The report export format.
        /// </summary>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, format);
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Copies the graph to the clipboard.
        /// <br/>Remarks:<br/>
        /// When CopyToClipboard() is called, the current graph is copied to the TelviRix application's Windows clipboard. This works with any
        /// message-based or graph-based result table. If you wish to add additional comments or text to the created image, do so in a
        /// separate action.
        /// <br/>Example:<br/>
        /// The following example adds a derived result to the specified measurement result table. The range limits depend on the measurement result being shown.
        /// Once the data is collected, the images are saved to disk using the Save() method. The user must specify their own fileName for
        /// the save process following the other code.
        /// <br/>VB.NET / C#<br/>Copy Code<br/>obj.CopyToClipboard()
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Add derived result type to a measurement result type.
        /// <br/>Parameters:<br/>
        ///  derivedResultType (MeasurementResultType) - The type of derived result to add.
        /// <br/>Returns:<br/>
        /// Returns the Result of the AddDerivedResult.
        /// </summary>
        public Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Add derived result type to a measurement result type.
        /// <br/>Parameters:<br/>
        ///  derivedResultTypeName (String) - The type of derived result as string, eg "Gain".
        /// <br/>Returns:<br/>
        /// Returns the Result of the AddDerivedResult.
        /// </summary>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Sets the zoom and pan back to the orginal view prior to any zooming panning.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets a string containing the name of the sequence result graph.
        /// </summary>
        /// <remarks>
        ///  This corresponds to the name of the tab in the FenmeVio user interface. If the sequence graph result is valid,
        ///  this is also the name of the measurement result in the project.
        ///  <br/>This name will be unique from all other graph, table, and meter results displayed in the TelviRix application.
        /// </remarks>
        public string Name
        {
            get { return ((ISequenceResultGraph)Instance).Name; }
            set { ((ISequenceResultGraph)Instance).Name = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a boolean indicating if the sequence result graph is valid.
        /// </summary>
        /// <remarks>
        ///  If this property is false, this indicates that the sequence result graph does not exist, either because it
        ///  was deleted manually from the tabs or deleted; or, the graph was never added originally in the sequence.
        ///  The user can also use this property to check before using methods like Show() or Hide() on the sequence result graph.
        /// </remarks>
        public bool IsValid
        {
            get { return ((ISequenceResultGraph)Instance).IsValid; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the type of the measurement result. The following derived results will return the
        /// actual type of the measurement result and not the type of the original measurement result. For example, GetValues
        /// for THD vs Frequency will return THD values and not Amplitude values.
        /// <br/>Parameters:<br/>
        ///  value (MEASUREMENT_RESULT) - The current measurement result in the graph.
        /// </summary>
        public MeasurementResultType ViewType
        {
            get { return ((ISequenceResultGraph)Instance).ViewType; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets or sets a value indicating if the sequence view tab is checked to show
        /// sequence result data in a graph or table.
        /// <br/>true to show the sequence graph result; false to make the graph result hidden.
        /// </summary>
        public bool Checked
        {
            get { return ((ISequenceResultGraph)Instance).Checked; }
            set { ((ISequenceResultGraph)Instance).Checked = value; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a value indicating if the results are based on a selected measurement result.
        /// <br/>true if the data is based on a selected measurement result.
        /// </summary>
        public bool IsSource
        {
            get { return ((ISequenceResultGraph)Instance).IsSource; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a value indicating if the results are based on the parent selected measurement result.
        /// <br/>true if the data is based on the parent selected measurement result.
        /// </summary>
        public bool IsDerived
        {
            get { return ((ISequenceResultGraph)Instance).IsDerived; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets a value indicating if the window of this instance is docked.
        /// </summary>
        public bool IsDocked
        {
            get { return ((IDockableWindowBase)Instance).IsDocked; }
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Docks the window of this instance.
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Undocks the window of this instance.
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
        
        /// <summary>
        /// Overview:<br/>
        /// Gets the source result that this derived result came from.
        /// </summary>
        public Graph Source
        {
            get { return new Graph(((IDerivedResult)Instance).Source); }
        }
    }
}
#pragma warning restore 1591
