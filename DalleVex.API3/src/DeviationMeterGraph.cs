using System;
using System.Collections.Generic;
using System.Drawing;
using API = DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a Deviation Meter Graph.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DeviationMeterGraph
    {
        /// <summary>
        /// Graph state lives in this inner object; the sub-object properties below build a new
        /// wrapper on every read.
        /// </summary>
        internal API.IDeviationMeterGraph Instance { get; }

        internal DeviationMeterGraph(API.IDeviationMeterGraph instance)
        {
            // The inner graph is stored as given, without a null check.
            Instance = instance;
        }

        /// <summary>Gets a reference to the MinFrequency property.</summary>
        public DoubleSetting MinFrequency => new DoubleSetting(Instance.MinFrequency);

        /// <summary>Gets a reference to the MaxFrequency property.</summary>
        public DoubleSetting MaxFrequency => new DoubleSetting(Instance.MaxFrequency);

        /// <summary>Gets a reference to the graph axis settings.</summary>
        public GraphAxis Axis => new GraphAxis(Instance.Axis);

        /// <summary>Gets a reference represent limits associated with the meter tick limits.</summary>
        public MeterLimits Limits => new MeterLimits(Instance.Limits);

        /// <summary>Gets the number of channels associated with this meter.</summary>
        public int ChannelCount => Instance.ChannelCount;

        /// <summary>Gets the names of channels associated with this meter.</summary>
        public string[] ChannelNames => Instance.ChannelNames;

        /// <summary>
        /// Gets a value for each channel based on the meter type in standard units.
        /// </summary>
        /// <returns>value for each channel based on the meter type in standard units.</returns>
        public double[] GetValues() => Instance.GetValues();

        /// <summary>
        /// Gets a value for each channel based on the meter type in Unit units.
        /// </summary>
        /// <param name="Unit">The unit to retrieve values.</param>
        /// <returns>value for each channel based on the meter type in Unit units.</returns>
        public double[] GetValues(string Unit) => Instance.GetValues(Unit);

        /// <summary>
        /// Gets a formatted string for each channel based on the meter type.
        /// </summary>
        /// <returns>A formatted string for each channel based on the meter type.</returns>
        public string[] GetText() => Instance.GetText();

        /// <summary>
        /// Gets a formatted string for each channel based on the meter type.
        /// </summary>
        /// <param name="Unit">A string representing what unit the values are formatted to.</param>
        /// <returns>A formatted string for each channel.</returns>
        public string[] GetText(string Unit) => Instance.GetText(Unit);

        /// <summary>
        /// Exports the Gauge Results data to a text file.
        /// </summary>
        /// <param name="fileName">The file name of the exported results.</param>
        /// <param name="unit">The Result Unit for the exported values</param>
        public void ExportData(string fileName, string unit) => Instance.ExportData(fileName, unit);

        /// <summary>
        /// Exports the Gauge Results data to a text file.
        /// </summary>
        /// <param name="fileName">The file name of the exported results.</param>
        /// <param name="unit">The Result Unit for the exported values</param>
        /// <param name="selectedChannels">The channels to export</param>
        public void ExportData(string fileName, string unit, [System.Runtime.InteropServices.In] ref bool[] selectedChannels)
        {
            // The array is declared as input only, so the inner export cannot replace the caller's
            // array; each entry marks whether that channel is exported.
            Instance.ExportData(fileName, unit, selectedChannels);
        }

        /// <summary>
        /// Exports the Gauge Results data to a text file.
        /// </summary>
        /// <param name="fileName">The file name of the exported results.</param>
        /// <param name="unit">The Result Unit for the exported values</param>
        /// <param name="selectedChannels">The channels to export</param>
        /// <param name="append">Append to the file if it exists</param>
        public void ExportData(string fileName, string unit, [System.Runtime.InteropServices.In] ref bool[] selectedChannels, bool append)
        {
            // Same as the overload above but with a flag to append instead of overwrite.
            Instance.ExportData(fileName, unit, selectedChannels, append);
        }

        /// <summary>Gets the name of the trace at the specified index or returns an empty string if the index does not exist.\n</summary>
        /// <param name="traceIndex">Index of graph trace whose name is to be retrieved. Because a meter graph consists of only one trace, this index is always 0.</param>
        /// <returns>The name (test) of the specified trace. If the index does not exist the returned string is empty.</returns>
        public string GetTraceName(int traceIndex)
        {
            // A meter graph has one trace, so only index 0 is expected; per the summary, an
            // unknown index returns an empty string.
            return Instance.GetTraceName(traceIndex);
        }

        /// <summary>Sets the name of the trace at the specified index.\n</summary>
        /// <param name="traceIndex">Index of graph trace whose name is to be set. Because a meter graph consists of only one trace, this index is always 0.</param>
        /// <param name="name">Name for trace at the specified index.</param>
        public void SetTraceName(int traceIndex, string name)
        {
            Instance.SetTraceName(traceIndex, name);
        }

        /// <summary>Gets the trace color at the specified index. This method will return transparent color if the index does not exist.</summary>
        /// <param name="traceIndex">Graph trace index. Because a meter graph consists of only one trace, this index is always 0.</param>
        /// <returns>Color of the graph trace at the specified index.</returns>
        public APColor GetTraceColor(int traceIndex)
        {
            // Converts the drawing color to the COM-visible color type; a missing index returns
            // transparent.
            return Instance.GetTraceColor(traceIndex).ToAP();
        }

        /// <summary>Sets the color of the trace at the specified index.</summary>
        /// <param name="traceIndex">Index of trace whose color is to be set. Because a meter graph consists of only one trace, this index is always 0.</param>
        /// <param name="color">Trace color.</param>
        public void SetTraceColor(int traceIndex, APColor color)
        {
            // Converts the COM color back to a drawing color before passing it on.
            Instance.SetTraceColor(traceIndex, color.ToColor());
        }

        /// <summary>Resets the trace styles associated with the trace at the specified index to their default values.</summary>
        /// <param name="traceIndex">Index of the graph trace. Because a meter graph consists of only one trace, this index is always 0.</param>
        public void ResetTraceStyle(int traceIndex)
        {
            Instance.ResetTraceStyle(traceIndex);
        }

        /// <summary>Formats graph to fit all data within view and displays data. This is the same as performing zoom and pan to original task.</summary>
        public void FitDataToView()
        {
            Instance.FitDataToView();
        }

        /// <summary>Determines if the graph is visible.</summary>
        public bool IsVisible => Instance.IsVisible;

        /// <summary>Provide access to the graph title.</summary>
        public GraphTitle Title => new GraphTitle(Instance.Title);

        /// <summary>Gets the parent result.</summary>
        public DynamicResultGraph Result => new DynamicResultGraph(Instance.Result);

        /// <summary>Gets the input selection details.</summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;

        /// <summary>Returns a list of ResultTypes from which you can create derived results.</summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            // The inner result types are internal API values, so each is mapped to the public
            // enumeration for COM clients.
            get
            {
                // A fresh array is built on every read, so changing it has no effect on the graph.
                var lvalu = new List<MeasurementResultTypeEnum>();
                // Order is kept from the inner sequence, and an empty inner list gives an empty
                // array.
                foreach (API.MeasurementResultType item in Instance.DerivedResultTypes)
                    lvalu.Add(item.ToEnum());

                return lvalu.ToArray();
            }
        }

        /// <summary>Returns a list of ResultTypes from which you can create derived results.</summary>
        public string[] DerivedResultTypeNames => Instance.DerivedResultTypeNames;

        /// <summary>Gets the time stamp.</summary>
        public DateTime TimeStamp => Instance.TimeStamp;

        /// <summary>Gets the message. Reports result of analysis. If analysis of parent result fails, this property may contain an error message.</summary>
        public string Message => Instance.Message;

        /// <summary>Shows data files associated with the parent result in the timeline.</summary>
        public void Show() => Instance.Show();

        /// <summary>Save the graph display to an image file.</summary>
        /// <param name="filename">File name and location for the graph export.</param>
        /// <param name="type">Image file format: BMP, JPEG, PNG or TIFF.</param>
        public void Save(string filename, GraphImageType type)
        {
            Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <summary>Save the graph display to an image file.</summary>
        /// <param name="filename">File name and location for the graph export.</param>
        /// <param name="type">Image file format: BMP, JPEG, PNG or TIFF.</param>
        /// <param name="width">The target width of the image, in pixels.</param>
        /// <param name="height">The target height of the image, in pixels.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <summary>Save the graph display to a report file.</summary>
        /// <param name="fileName">File name and location for the graph export.</param>
        /// <param name="format">Report format.</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        /// <summary>Copies the graph to the Microsoft Windows clipboard. Graphs are copied as bitmap images.</summary>
        public void CopyToClipboard()
        {
            Instance.CopyToClipboard();
        }

        /// <summary>Add a derived result to the graph.</summary>
        /// <param name="derivedResultType">The ResultType for the new derivedResult.</param>
        /// <returns>The derived result.</returns>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The public enumeration is converted back to the inner result type before the call.
            return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        /// <summary>Add a derived result to the graph.</summary>
        /// <param name="derivedResultTypeName">The name of the new derivedResult.</param>
        /// <returns>The derived result.</returns>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // The name form suits clients that got names from DerivedResultTypeNames.
            return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        }

        /// <summary>Sets the zoom pan to original on derived graphs of the same result type</summary>
        public void SetZoomPanToOriginal() => Instance.SetZoomPanToOriginal();

        /// <summary>Gets or sets the graph name</summary>
        public string Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }

        /// <summary>Returns whether or not the measurement result is valid.</summary>
        public bool IsValid => Instance.IsValid;

        /// <summary>Reports the active graph view type of the graph, either FrequencyTHDN, Level, Amplitude, BandLevel, OctaveBand, THDN, MultiToneIMD, StereoPhase, LevelDistortion or PerBandTHDN.</summary>
        public MeasurementResultTypeEnum ViewType => Instance.ViewType.ToEnum();

        /// <summary>Determines if the graph is checked. Checked graphs appear in the Results Timeline.</summary>
        public bool Checked
        {
            get => Instance.Checked;
            set => Instance.Checked = value;
        }

        /// <summary>Gets whether or not the measurement result is a source.</summary>
        public bool IsSource => Instance.IsSource;

        /// <summary>Get whether or not a measurement result is derived.</summary>
        public bool IsDerived => Instance.IsDerived;

        /// <summary>Determines whether or not the docked object is docked.</summary>
        public bool IsDocked => Instance.IsDocked;

        /// <summary>Docks the result</summary>
        public void Dock()
        {
            Instance.Dock();
        }

        /// <summary>Undocks the docked object.</summary>
        public void Undock()
        {
            Instance.Undock();
        }
    }
}
