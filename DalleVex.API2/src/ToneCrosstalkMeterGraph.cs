namespace DalleVex.API;

// Generated Code

using System;
using System.Drawing;
using System.CodeDom.Compiler;

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class ToneCrosstalkMeterGraph
{
    internal readonly IToneCrosstalkMeterGraph Instance;

    internal ToneCrosstalkMeterGraph(IToneCrosstalkMeterGraph instance)
    {
        Instance = instance;
    }

    /// <summary>
    ///  Gets the number of crosstalk tones supported by the meter.
    /// </summary>
    public int CrosstalkToneCount { get => Instance.CrosstalkToneCount; }

    /// <summary>
    ///  Gets or sets the current tone based on the index.
    /// </summary>
    public int CrosstalkToneIndex { get => Instance.CrosstalkToneIndex; set => Instance.CrosstalkToneIndex = value; }

    /// <summary>
    ///  Gets the currently enabled tones that the meter will measure.
    /// </summary>
    public string[] Tones { get => Instance.Tones; }

    /// <summary>
    ///  Gets the graph axis settings.
    /// </summary>
    public GraphAxis Axis { get => new(((IMeterGraph)Instance).Axis); }

    /// <summary>
    ///  Gets the meter limit settings.
    /// </summary>
    public MeterLimits Limits { get => new(((IMeterGraph)Instance).Limits); }

    /// <summary>
    ///  Gets the number of channels.
    /// </summary>
    public int ChannelCount { get => ((IMeterGraph)Instance).ChannelCount; }

    /// <summary>
    ///  Gets a string array of channel names the display.
    /// </summary>
    public string[] ChannelNames { get => ((IMeterGraph)Instance).ChannelNames; }

    /// <summary>
    ///  Gets the values from the graph.
    /// </summary>
    /// <returns>
    ///  A Double array of values from the graph.
    /// </returns>
    public double[] GetValues() =>
        ((IMeterGraph)Instance).GetValues();

    /// <summary>
    ///  Gets the values from the graph.
    /// </summary>
    /// <param name="Unit">The unit to get the values from the graph as.</param>
    /// <returns>
    ///  A Double array of values from the graph with the units specified.
    /// </returns>
    public double[] GetValues(string Unit) =>
        ((IMeterGraph)Instance).GetValues(Unit);

    /// <summary>
    ///  Gets a string array of formatted values from the graph.
    /// </summary>
    /// <returns>
    ///  String array of values from the graph.
    /// </returns>
    public string[] GetText() =>
        ((IMeterGraph)Instance).GetText();

    /// <summary>
    ///  Gets a string array of formatted values from the graph.
    /// </summary>
    /// <param name="Unit">The units to format the text as.</param>
    /// <returns>
    ///  A String array of values from the graph formatted as the specified units.
    /// </returns>
    public string[] GetText(string Unit) =>
        ((IMeterGraph)Instance).GetText(Unit);

    /// <summary>
    ///  Exports the graph to a comma separated value (CSV) file that can be opened by Excel.
    /// </summary>
    /// <param name="fileName">The name of the file to write on.</param>
    /// <param name="unit">Units of dB or Volts.</param>
    public void ExportData(string fileName, string unit) =>
        ((IMeterGraph)Instance).ExportData(fileName, unit);

    /// <summary>
    ///  Exports the graph to a comma separated value (CSV) file that can be opened by Excel.
    /// </summary>
    /// <param name="fileName">The name of the file to write on.</param>
    /// <param name="unit">Units of dB or Volts.</param>
    /// <param name="selectedChannels">An array of booleans that indicate which channel's data should be written. There should be an entry in this array for each channel.</param>
    public void ExportData(string fileName, string unit, bool[] selectedChannels) =>
        ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels);

    /// <summary>
    ///  Exports the graph to a comma separated value (CSV) file that can be opened by Excel.
    /// </summary>
    /// <param name="fileName">The name of the file to write on.</param>
    /// <param name="unit">Units of dB or Volts.</param>
    /// <param name="selectedChannels">An array of booleans that indicate which channel's data should be written. There should be an entry in this array for each channel.</param>
    /// <param name="append">When 'true' the new data is appended to an existing file instead of overwriting this file.</param>
    public void ExportData(string fileName, string unit, bool[] selectedChannels, bool append) =>
        ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append);

    /// <summary>
    ///  Gets the trace name for the specified trace.
    /// </summary>
    /// <param name="traceIndex">The zero based index of the trace to get.</param>
    /// <returns>
    ///  A <see cref="System.String"/> containing the name of the specified trace.
    /// </returns>
    /// <exception cref="ArgumentOutOfRangeException">
    ///  When trace index is not valid.
    /// </exception>
    public string GetTraceName(int traceIndex) =>
        ((IMeterGraph)Instance).GetTraceName(traceIndex);

    /// <summary>
    ///  Sets the custom trace name for the specified trace.
    /// </summary>
    /// <param name="traceIndex">The zero based index of the trace to set.</param>
    /// <param name="name">The name to use for the trace.</param>
    /// <exception cref="ArgumentOutOfRangeException">
    ///  When trace index is not valid.
    /// </exception>
    public void SetTraceName(int traceIndex, string name) =>
        ((IMeterGraph)Instance).SetTraceName(traceIndex, name);

    /// <summary>
    ///  Gets the trace color for the specified trace.
    /// </summary>
    /// <param name="traceIndex">The zero based index of the trace to get.</param>
    /// <returns>
    ///  A <see cref="Color"/> containing the color of the specified trace.
    /// </returns>
    /// <exception cref="ArgumentOutOfRangeException">
    ///  When trace index is not valid.
    /// </exception>
    public Color GetTraceColor(int traceIndex) =>
        ((IMeterGraph)Instance).GetTraceColor(traceIndex);

    /// <summary>
    ///  Sets the color for the specified trace.
    /// </summary>
    /// <param name="traceIndex">The zero based index of the trace to set.</param>
    /// <param name="color">The new color for the trace.</param>
    /// <exception cref="ArgumentOutOfRangeException">
    ///  When trace index is not valid.
    /// </exception>
    public void SetTraceColor(int traceIndex, Color color) =>
        ((IMeterGraph)Instance).SetTraceColor(traceIndex, color);

    /// <summary>
    ///  Resets the color and title for the specified trace.
    /// </summary>
    /// <param name="traceIndex">The zero based index of the trace to reset.</param>
    /// <exception cref="ArgumentOutOfRangeException">
    ///  When trace index is not valid.
    /// </exception>
    public void ResetTraceStyle(int traceIndex) =>
        ((IMeterGraph)Instance).ResetTraceStyle(traceIndex);

    /// <summary>
    ///  Fit the data to display in the current window.
    /// </summary>
    public void FitDataToView() =>
        ((IMeterGraph)Instance).FitDataToView();

    /// <summary>
    ///  Gets a value indicating if a graph is visible or not.
    /// </summary>
    public bool IsVisible { get => ((IGraph)Instance).IsVisible; }

    /// <summary>
    ///  Gets a reference to the title object.
    /// </summary>
    public GraphTitle Title { get => new(((IGraph)Instance).Title); }

    /// <summary>
    ///  Gets a reference to the result associated with this graph.
    /// </summary>
    public DynamicResultGraph Result { get => new(((IGraph)Instance).Result); }

    /// <summary>
    ///  Gets the input of the result associated with this graph.
    /// </summary>
    public TelviRixInputSelection Input { get => ((IGraph)Instance).Input; }

    /// <summary>
    ///  Gets an array of result types that can be derived from this graph. This array will be null if the graph doesn't support derived results.
    /// </summary>
    /// <returns>
    ///  An array of result types that can be derived from this graph if derived results are supported. Null if this graph doesn't support derived results.
    /// </returns>
    /// <example>
    ///  The following code example going through all graphs and print the list of all named results supported on the graphs that supports derived results:
    ///  <code>
    ///  TelviRix.Measurement meas = TelviRix.Sequence.Measurements[0];
    ///  foreach (TelviRix.Graph graph in meas.Graphs)
    ///  {
    ///      string[] DerivedResults = graph.DerivedResultTypeNames;
    ///      if (DerivedResults == null) <![CDATA[continue]]>;
    ///      Console.WriteLine(string.Format("Derived named results for graph: {0}", graph.Title));
    ///      foreach (string name in DerivedResults)
    ///          Console.WriteLine(string.Format("\t{0}\n", name));
    ///  }
    ///  </code>
    /// </example>
    public MeasurementResultType[] DerivedResultTypes { get => ((IGraph)Instance).DerivedResultTypes; }

    /// <summary>
    ///  Gets an array of result type names that can be derived from this graph. This array will be null if the graph doesn't support derived results.
    /// </summary>
    /// <returns>
    ///  An array of result type names that can be derived on this graph if derived results are supported. Null if this graph doesn't support derived results.
    /// </returns>
    /// <example>
    ///  The following code example going through all graphs and print the list of all named results supported on the graphs that supports derived results:
    ///  <code>
    ///  TelviRix.Measurement meas = TelviRix.Sequence.Measurements[0];
    ///  foreach (TelviRix.Graph graph in meas.Graphs)
    ///  {
    ///      string[] DerivedResults = graph.DerivedResultTypeNames;
    ///      if (DerivedResults == null) <![CDATA[continue]]>;
    ///      Console.WriteLine(string.Format("Derived named results for graph: {0}", graph.Title));
    ///      foreach (string name in DerivedResults)
    ///          Console.WriteLine(string.Format("\t{0}\n", name));
    ///  }
    ///  </code>
    /// </example>
    public string[] DerivedResultTypeNames { get => ((IGraph)Instance).DerivedResultTypeNames; }

    /// <summary>
    ///  Gets the timestamp of when this measurement was run in Universal Greenwich time format (in other words, it will be in GMT).
    /// </summary>
    public DateTime TimeStamp { get => ((IGraph)Instance).TimeStamp; }

    /// <summary>
    ///  Gets an analysis message. The message indicates alerts that resulted from the last graph analysis. A graph typically generates an analysis message if a result on a graph did not meet a limit.
    /// </summary>
    public string Message { get => ((IGraph)Instance).Message; }

    /// <summary>
    ///  Shows the graph.
    ///  <para>If <see cref="IDockableWindowBase.IsDocked">IsDocked</see> is <c>true</c>, the graph is docked in the <see cref="TelviRix.DockPane.Result">Result</see> pane.</para>
    ///  <para>If <see cref="IDockableWindowBase.IsDocked">IsDocked</see> is <c>false</c>, the graph is displayed in a separate window.</para>
    /// </summary>
    public void Show() =>
        ((IGraph)Instance).Show();

    /// <summary>
    ///  Saves the graph as an image a file.
    /// </summary>
    /// <param name="filename">The destination path where the graph image is created.</param>
    /// <param name="type">The image type as <c>GraphImageType.PNG</c>, <c>GraphImageType.BMP</c>, <c>GraphImageType.JPG</c>, <c>GraphImageType.GIF</c> or <c>GraphImageType.TIFF</c></param>
    public void Save(string filename, GraphImageType type) =>
        ((IGraph)Instance).Save(filename, type);

    /// <summary>
    ///  Saves the graph as an image a file.
    /// </summary>
    /// <param name="filename">The destination path where the graph image is created.</param>
    /// <param name="type">The image type as <c>GraphImageType.PNG</c>, <c>GraphImageType.BMP</c>, <c>GraphImageType.JPG</c>, <c>GraphImageType.GIF</c> or <c>GraphImageType.TIFF</c></param>
    /// <param name="width">The image width in pixels.</param>
    /// <param name="height">The image height in pixels.</param>
    public void Save(string filename, GraphImageType type, int width, int height) =>
        ((IGraph)Instance).Save(filename, type, width, height);

    /// <summary>
    ///  Saves the results shown on a graph to a file.
    /// </summary>
    /// <param name="fileName">Save the report to this file. This is a required parameter.</param>
    /// <param name="format">The format of the file where the report will be saved. csv for Excel or text for text file.</param>
    public void SaveReport(string fileName, ReportExportFormat format) =>
        ((IGraph)Instance).SaveReport(fileName, format);

    /// <summary>
    ///  Copies a high resolution image of the graph to the system clipboard.
    /// </summary>
    public void CopyToClipboard() =>
        ((IGraph)Instance).CopyToClipboard();

    /// <summary>
    ///  Adds a derived measurement result to this graph based on the type.
    /// </summary>
    /// <param name="derivedResultType">The derived result type to add.</param>
    /// <returns>
    ///  Returns the Graph object for the derived result.
    /// </returns>
    public Graph AddDerivedResult(MeasurementResultType derivedResultType) =>
        new(((IGraph)Instance).AddDerivedResult(derivedResultType));

    /// <summary>
    ///  Adds a derived measurement result to this graph based on the type.
    /// </summary>
    /// <param name="derivedResultTypeName">The name of the derived result type to add.</param>
    /// <returns>
    ///  Returns the Graph object for the derived result.
    /// </returns>
    public Graph AddDerivedResult(string derivedResultTypeName) =>
        new(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));

    /// <summary>
    /// Zooms all axes to the original position or view.
    /// </summary>
    /// <remarks>
    /// This method will undo any zoom operation that was performed on the axes of the graph. It will reset the horizontal as well as the vertical axes to their original positions.
    /// </remarks>
    public void SetZoomPanToOriginal() =>
        ((IGraph)Instance).SetZoomPanToOriginal();

    /// <summary>
    ///  Gets or sets the name of the Graph.
    /// </summary>
    public string Name { get => ((ISequenceResultGraph)Instance).Name; set => ((ISequenceResultGraph)Instance).Name = value; }

    /// <summary>
    ///  Gets a value indicating whether graph is empty or not.
    /// </summary>
    /// <value>
    ///  true if the graph is empty, otherwise false.
    /// </value>
    /// <returns>
    ///  True - if the graph is empty, otherwise false indicating that graph has data.
    /// </returns>
    /// <remarks>
    ///  Graph is considered to be empty if the graph has never been updated or show.
    /// </remarks>
    public bool IsValid { get => ((ISequenceResultGraph)Instance).IsValid; }

    /// <summary>
    ///  Gets the type of measurement result that is displayed on the graph..
    /// </summary>
    public MeasurementResultType ViewType { get => ((ISequenceResultGraph)Instance).ViewType; }

    /// <summary>
    ///  Gets or sets a value indicating whether the graph is checked.
    /// </summary>
    /// <value>
    ///  true if the result is checked, otherwise false.
    /// </value>
    public bool Checked { get => ((ISequenceResultGraph)Instance).Checked; set => ((ISequenceResultGraph)Instance).Checked = value; }

    /// <summary>
    ///  Gets a value indicating whether the result is a source or not.
    /// </summary>
    /// <value>
    ///  true if the result is a source, otherwise false.
    /// </value>
    public bool IsSource { get => ((ISequenceResultGraph)Instance).IsSource; }

    /// <summary>
    ///  Gets a value indicating whether the result is derived or not.
    /// </summary>
    /// <value>
    ///  true if the result is derived, otherwise false.
    /// </value>
    public bool IsDerived { get => ((ISequenceResultGraph)Instance).IsDerived; }

    /// <summary>
    ///  Gets a value indicating whether the window is docked.
    /// </summary>
    public bool IsDocked { get => ((IDockableWindowBase)Instance).IsDocked; }

    /// <summary>
    ///  Displays the window docked in its previous docking position.
    /// </summary>
    public void Dock() =>
        ((IDockableWindowBase)Instance).Dock();

    /// <summary>
    ///  Displays the graph undocked. An undocked graph is displayed in its own window.
    /// </summary>
    public void Undock() =>
        ((IDockableWindowBase)Instance).Undock();
}
