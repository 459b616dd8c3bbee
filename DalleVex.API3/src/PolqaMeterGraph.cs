using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;


namespace DalleVex.API3
{
    //Class that represents Meter type graphs.
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PolqaMeterGraph
    {
        /// <summary>
        /// Members from the IGraph and ISequenceResultGraph regions cast this object when they are
        /// used, and throw InvalidCastException if it lacks that interface.
        /// </summary>
        internal IPolqaMeterGraph Instance { get; }

        internal PolqaMeterGraph(
            IPolqaMeterGraph instance)
        {
            this.Instance = instance;
        }

        #region IMeterGraph implementation
        //Returns axis settings for the meter graph
        public GraphAxis Axis
        {
            get { return new GraphAxis(this.Instance.Axis); }
        }
        //Returns the limit settings for the meter graph 
        public MeterLimits Limits
        {
            get { return new MeterLimits(this.Instance.Limits); }
        }
        //Gets the number of channels in the meter graph
        public int ChannelCount
        {
            get { return this.Instance.ChannelCount; }
        }
        // Gets the names of the channels in the meter graph
        public string[] ChannelNames
        {
            get { return this.Instance.ChannelNames; }
        }
        // Gets the numeric values for the meter graph. The meter's unit is used.
        public double[] GetValues()
        {
            return this.Instance.GetValues();
        }
        // Gets the numeric values for the meter graph for a user specified unit. If the reading can not be converted to the unit, then double.Nan ("Not a Number") is returned.
        public double[] GetValues(string Unit)
        {
            return this.Instance.GetValues(Unit);
        }
        // Gets the text values for the meter graph. The meter's unit is used.
        public string[] GetText()
        {
            return this.Instance.GetText();
        }
        // Gets the text values for the meter graph for a user specified unit. If the  specified unit does not exist, then an empty string is returned.
        public string[] GetText(string Unit)
        {
            return this.Instance.GetText(Unit);
        }
        // Exports numeric values to file. All rows with data in them will be exported. Empty rows will be skipped.
        public void ExportData(string fileName, string unit)
        {
            this.Instance.ExportData(fileName, unit);
        }
        // Export data from specific channels.
        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels)
        {
            // The array is taken by ref with [In] for the COM signature, but this method only
            // reads it; no change is copied back to the caller.
            this.Instance.ExportData(fileName, unit, selectedChannels);
        }
        // Export data from specific channels. Specify whether to append the row or overwrite a single export value.
        public void ExportData(string fileName, string unit, [In] ref bool[] selectedChannels, bool append)
        {
            this.Instance.ExportData(fileName, unit, selectedChannels, append);
        }
        // Returns the trace name for a given trace index, where TraceIndex can range from 0 to ChannelCount-1.
        public string GetTraceName(int traceIndex)
        {
            return this.Instance.GetTraceName(traceIndex);
        }
        // Sets the trace name for a given trace index, where TraceIndex can range from 0 to ChannelCount-1.
        public void SetTraceName(int traceIndex, string name)
        {
            this.Instance.SetTraceName(traceIndex, name);
        }
        // Gets the trace color for a given trace index, where TraceIndex can range from 0 to ChannelCount-1.
        public APColor GetTraceColor(int traceIndex)
        {
            // The colour type from the wrapped graph is converted to APColor through ToAP, and
            // SetTraceColor converts back through ToColor, so both directions use the same pair of
            // conversions.
            return this.Instance.GetTraceColor(traceIndex).ToAP();
        }
        // Sets the trace color for a given trace index, where TraceIndex can range from 0 to ChannelCount-1.
        public void SetTraceColor(int traceIndex, APColor color)
        {
            this.Instance.SetTraceColor(traceIndex, color.ToColor());
        }
        // Resets the trace name and color back to the defaults for a given trace index, where TraceIndex can range from 0 to ChannelCount-1.
        public void ResetTraceStyle(int traceIndex)
        {
            this.Instance.ResetTraceStyle(traceIndex);
        }
        // Resets the meter's full scale value back to the original value.
        public void FitDataToView()
        {
            this.Instance.FitDataToView();
        }
        #endregion

        #region IGraph implementation
        // True if the graph is visible.
        public bool IsVisible
        {
            get
            {
                return ((IGraph)Instance).IsVisible;
            }
        }
        // Returns the title settings for the result graph.
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(((IGraph)Instance).Title);
            }
        }
        // Returns the source Result for the result graph.
        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(((IGraph)Instance).Result);
            }
        }
        // Returns the source input for the result graph.
        public TelviRixInputSelection Input
        {
            get
            {
                return (TelviRixInputSelection)((IGraph)Instance).Input;
            }
        }
        // The list of the measurement result type that can be derived. Use with the AddDerivedResult methods.
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Each MeasurementResultType is mapped through ToEnum into a new array, so the
                // order of the wrapped sequence is kept. An empty sequence gives an empty array,
                // not null.
                List<MeasurementResultTypeEnum> result = new List<MeasurementResultTypeEnum>();
                foreach (MeasurementResultType r in ((IGraph)Instance).DerivedResultTypes)
                {
                    result.Add(r.ToEnum());
                }
                return result.ToArray();
            }
        }
        // Returns a list of the names of the measurement results types that can be derived.
        public string[] DerivedResultTypeNames
        {
            get
            {
                return ((IGraph)Instance).DerivedResultTypeNames;
            }
        }
        // The time of when the graph results data was acquired by the TelviRix analyzer.
        public DateTime TimeStamp
        {
            get
            {
                return ((IGraph)Instance).TimeStamp;
            }
        }
        // The error "Message" when the acquired result has failed. This method typically returned an empty string (""); 
        // otherwise is may set contain warnings or error messages about the acquired data.
        public String Message
        {
            get
            {
                return ((IGraph)Instance).Message;
            }
        }
        // Finds the graph in the Graph dockable window and brings the graph to the front. 
        // Use the DockPanelVisibleEnumeration property AllMeasurementGraphs, to change visiablity.
        public void Show()
        {
            ((IGraph)Instance).Show();
        }
        // Save the graph as an image file.
        public void Save(String filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }
        // Save the graph as an image file.
        public void Save(String filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }
        // Saves the graph results into a report in PDF or HTML format, depending on the file extension: “filename.pdf” or “filename.htm”.
        public void SaveReport(String fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }
        // Copies the selected graph to the Windows clipboard.
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }
        // Add derived result graph using the DerivedResultType enumeration.
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The enum is converted with ToMeasurementResultType before the call. The string
            // overload passes the name through unchanged.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }
        // Add derived result graph using a specific name.
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }
        // Sets the zoom level to its original setting.
        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }
        #endregion
        #region ISequenceResultGraph implementation
        // Returns the source name of the result graph.
        public string Name
        {
            get { return ((ISequenceResultGraph)Instance).Name; }
            set { ((ISequenceResultGraph)Instance).Name = value; }
        }
        // True if the measurement results are valid.
        public bool IsValid
        {
            get { return ((ISequenceResultGraph)Instance).IsValid; }
        }
        // Provide a locking mechanism in the variable view described by the operator.
        public MeasurementResultTypeEnum ViewType
        {
            // The wrapped ViewType is converted with ToEnum on every read. It is read-only here.
            get { return ((ISequenceResultGraph)Instance).ViewType.ToEnum(); }
        }
        // True to include the result in Sequence Variable view.
        public bool Checked
        {
            get { return ((ISequenceResultGraph)Instance).Checked; }
            set { ((ISequenceResultGraph)Instance).Checked = value; }
        }
        // True if this is a source result from an test; False if it's a derived graph.
        public bool IsSource
        {
            get { return ((ISequenceResultGraph)Instance).IsSource; }
        }
        // True if this is a derived graph (not a source like a THD graph); False if it's a source graph.
        public bool IsDerived
        {
            get { return ((ISequenceResultGraph)Instance).IsDerived; }
        }
        #endregion
        #region IDockableWindowBase implementation
        // Gets if the docking Window is currently visible.
        public bool IsDocked
        {
            get
            {
                // IsDocked, Dock and Undock are called on IPolqaMeterGraph directly without a
                // cast, so that interface carries the dockable-window members.
                return Instance.IsDocked;
            }
        }
        //Controls if the docking Window is visible in the app screen
        public void Dock()
        {
            Instance.Dock();
        }

        //Controls if the docking Window is visible in the app screen
        public void Undock()
        {
            Instance.Undock();
        }

        #endregion
    }
}
