using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>A grouping of properties that allow the configuration and viewing of the THDN meter graphical analysis results.</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ReferenceLevelsThdNMeterGraph 
    {
        internal readonly IReferenceLevelsThdNMeterGraph Instance;
        internal ReferenceLevelsThdNMeterGraph(IReferenceLevelsThdNMeterGraph instance) { Instance = instance; }
        /// <summary>Sets the target distortion value. Typically a factor-of-ten above the noise floor level.
        /// Contains the target distortion reference value along with the units in a string expression.</summary>
        public DoubleSetting TargetDistortion
        {
            get
            {
                return new DoubleSetting(Instance.TargetDistortion);
            }
        }
        /// <summary>Gets an object that configures the axis.
        /// the axis</summary>
        public GraphAxis Axis
        {
            get
            {
                return new GraphAxis(((IMeterGraph)Instance).Axis);
            }
        }
        /// <summary>Gets an object that configures the limits.
        /// the limits</summary>
        public MeterLimits Limits
        {
            get
            {
                return new MeterLimits(((IMeterGraph)Instance).Limits);
            }
        }
        /// <summary>Gets the channel count.
        /// the channel count</summary>
        public Int32 ChannelCount
        {
            get
            {
                return ((IMeterGraph)Instance).ChannelCount;
            }
        }
        /// <summary>Gets the channel names.
        /// the channel names</summary>
        public String[] ChannelNames
        {
            get
            {
                return ((IMeterGraph)Instance).ChannelNames;
            }
        }
        /// <summary>Used to get values that the meter contains.
        /// the values</summary>
        public Double[] GetValues()
        {
            return ((IMeterGraph)Instance).GetValues();
        }
        /// <summary>Used to get values contained in the meter using user defined units.
        /// The value indicating the units.
        /// the values</summary>
        public Double[] GetValues(String Unit)
        {
            return ((IMeterGraph)Instance).GetValues(Unit);
        }
        /// <summary>Used to get the text values displayed in the meter.
        /// the text</summary>
        public String[] GetText()
        {
            return ((IMeterGraph)Instance).GetText();
        }
        /// <summary>Used to get the text values displayed in the meter formatted by the units.
        /// The value indicating the units.
        /// the text</summary>
        public String[] GetText(String Unit)
        {
            return ((IMeterGraph)Instance).GetText(Unit);
        }
        /// <summary>Used to export meter data to file.
        /// The value indicating the path to the output file.
        /// The value indicating the units.</summary>
        public void ExportData(String fileName, String unit)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit);
        }
        /// <summary>Used to export meter data, selecting selected channels.
        /// The value indicating the path to the output file.
        /// The value indicating the units.
        /// A set of checkboxes, 1 for each channel, selected in the desktop appliation's meter to export data if array is provided, else exports all</summary>
        public void ExportData(String fileName, String unit, Boolean[] selectedChannels)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels);
        }
        /// <summary>Used to export meter data, selecting selected channels and defining whether output existing output file.
        /// The value indicating the path to the output file.
        /// The value indicating the units.
        /// A set of checkboxes, 1 for each channel, selected in the desktop appliation's meter to export data if array is provided, else exports all
        /// The value indicating whether to append or overwrite the existing file</summary>
        public void ExportData(String fileName, String unit, Boolean[] selectedChannels, Boolean append)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append);
        }
        /// <summary>Gets the trace name.
        /// The value indicating the trace index.
        /// the name</summary>
        public String GetTraceName(Int32 traceIndex)
        {
            return ((IMeterGraph)Instance).GetTraceName(traceIndex);
        }
        /// <summary>Sets the trace name.
        /// The value indicating the trace index.
        /// The value indicating the name.</summary>
        public void SetTraceName(Int32 traceIndex, String name)
        {
            ((IMeterGraph)Instance).SetTraceName(traceIndex, name);
        }
        /// <summary>Gets the trace color.
        /// The value indicating the trace index.
        /// the color</summary>
        public System.Drawing.Color GetTraceColor(Int32 traceIndex)
        {
            return ((IMeterGraph)Instance).GetTraceColor(traceIndex);
        }
        /// <summary>Sets the trace color.
        /// The value indicating the trace index.
        /// The value indicating the color.</summary>
        public void SetTraceColor(Int32 traceIndex, System.Drawing.Color color)
        {
            ((IMeterGraph)Instance).SetTraceColor(traceIndex, color);
        }
        /// <summary>Resets the trace style properties (color and name).
        /// The value indicating the trace index.</summary>
        public void ResetTraceStyle(Int32 traceIndex)
        {
            ((IMeterGraph)Instance).ResetTraceStyle(traceIndex);
        }
        /// <summary>Causes the chart axes to be adjusted to scale all of the existing chart data into the view without panning or zooming.
        /// </summary>
        public void FitDataToView()
        {
            ((IMeterGraph)Instance).FitDataToView();
        }
        /// <summary>Gets a value that indicates whether the graph is visible.
        /// the value that indicates whether the graph is visible</summary>
        public Boolean IsVisible
        {
            get
            {
                return ((IGraph)Instance).IsVisible;
            }
        }
        /// <summary>Gets an object that configures the title.
        /// the title</summary>
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(((IGraph)Instance).Title);
            }
        }
        /// <summary>Gets the dynamic result's result.
        /// the dynamic result graph</summary>
        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(((IGraph)Instance).Result);
            }
        }
        /// <summary>Gets the value that indicates the input associated with the graph.
        /// the value that indicates the input associated with the graph</summary>
        public TelviRixInputSelection Input
        {
            get
            {
                return ((IGraph)Instance).Input;
            }
        }
        /// <summary>Gets the collection of possible <see href="DalleVex.API.MeasurementResultType.htm">derived results</see> from the raw data of this graph.
        /// The derived results are: None for source graphs, Level, and CrestFactor.</summary>
        public MeasurementResultType[] DerivedResultTypes
        {
            get
            {
                return ((IGraph)Instance).DerivedResultTypes;
            }
        }
        /// <summary>Gets the collection of dynamic Derived Result names from various calculations from the raw data of this graph.
        /// For example, "THD+N" for &lt;see cref="IGraph.DerivedResultTypes"&gt;DerivedResultTypes&lt;/see&gt; of Level.</summary>
        public String[] DerivedResultTypeNames
        {
            get
            {
                return ((IGraph)Instance).DerivedResultTypeNames;
            }
        }
        /// <summary>Gets the time when the result was taken.
        /// the time stamp</summary>
        public DateTime TimeStamp
        {
            get
            {
                return ((IGraph)Instance).TimeStamp;
            }
        }
        /// <summary>Gets the message for the graph.
        /// the message.</summary>
        public String Message
        {
            get
            {
                return ((IGraph)Instance).Message;
            }
        }
        /// <summary>Sets the graph's visibility in the desktop application.
        /// <br /><br /><b><i>Note that Show() may not bring the graph to the front
        /// if the application is behind or occluded by another application
        /// window iff Topmost is false and HideWhenNotFocused is false.</i></b></summary>
        public void Show()
        {
            ((IGraph)Instance).Show();
        }
        /// <summary>Saves the graph's image to the specified file name.
        /// The path to the file.
        /// The image file format.</summary>
        public void Save(String filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, type);
        }
        /// <summary>Saves the graph's image to the specified file name with size.
        /// The path to the file.
        /// The image file format.
        /// The width of the saved image in pixels.
        /// The height of the saved image in pixels.</summary>
        public void Save(String filename, GraphImageType type, Int32 width, Int32 height)
        {
            ((IGraph)Instance).Save(filename, type, width, height);
        }
        /// <summary>Saves the graph's report to the specified file name.
        /// The path to the file.
        /// The report file format.</summary>
        public void SaveReport(String fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, format);
        }
        /// <summary>Saves the graph's image to the clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }
        /// <summary>Adds the result associated with the derivedType.
        /// The derived type.
        /// the graph object from the derivation.</summary>
        public Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
        }
        /// <summary>Adds the result associated with the derivedType.
        /// The derived type.
        /// the graph object from the derivation.</summary>
        public Graph AddDerivedResult(String derivedResultTypeName)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        /// <summary>Resets the view to show the original data, not zoomed or panned
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }
        /// <summary>Gets the Name of the result.
        /// The name of the result</summary>
        public String Name
        {
            get
            {
                return ((ISequenceResultGraph)Instance).Name;
            }
            set
            {
                ((ISequenceResultGraph)Instance).Name = value;
            }
        }
        /// <summary>Gets a value indicating whether the graph's results are valid.
        /// value that indicates whether the graph's results are valid or not</summary>
        public Boolean IsValid
        {
            get
            {
                return ((ISequenceResultGraph)Instance).IsValid;
            }
        }
        /// <summary>Gets the result parameter of the graph.
        /// the result parameter of the graph.</summary>
        public MeasurementResultType ViewType
        {
            get
            {
                return ((ISequenceResultGraph)Instance).ViewType;
            }
        }
        /// <summary>Gets/Sets a value that indicating whether the graph is customized to be shown in desktop application.
        /// true if the graph is visible.</summary>
        public Boolean Checked
        {
            get
            {
                return ((ISequenceResultGraph)Instance).Checked;
            }
            set
            {
                ((ISequenceResultGraph)Instance).Checked = value;
            }
        }
        /// <summary>Gets a value indicating whether the graph is a source graph.
        /// value that indicates whether the graph is a source graph</summary>
        public Boolean IsSource
        {
            get
            {
                return ((ISequenceResultGraph)Instance).IsSource;
            }
        }
        /// <summary>Gets a value indicating whether the graph is a derived graph.
        /// value that indicates whether the graph is a derived graph</summary>
        public Boolean IsDerived
        {
            get
            {
                return ((ISequenceResultGraph)Instance).IsDerived;
            }
        }
        /// <summary>Gets a value that indicating whether the graph is docked.
        /// true if the graph is docked.</summary>
        public Boolean IsDocked
        {
            get
            {
                return ((IDockableWindowBase)Instance).IsDocked;
            }
        }
        /// <summary>Sets the graph to dock inside the desktop application.
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }
        /// <summary>Sets the graph to un-dock inside the desktop application.
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
    }
}
