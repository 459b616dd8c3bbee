namespace DalleVex.API3
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Container for one value on each of one or more traces, acquired at a particular X axis
    ///value. The traces are associated with one or more channels. 
    ///</summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SpecifySingleDataPointResult
    {

        /// <summary>
        /// The wrapped COM object; every member below forwards to it, and no state is kept on this
        /// side.
        /// </summary>
        internal DalleVex.API.ISpecifySingleDataPointResult Instance { get; }
        /// <summary>
        /// Internal so that only this library builds wrappers; no null check is made on the
        /// instance.
        /// </summary>
        internal SpecifySingleDataPointResult(DalleVex.API.ISpecifySingleDataPointResult instance)
        {
            // Stored once and never replaced.
            this.Instance = instance;
        }
        ///<summary>
        ///The value along the X axis at which the values were acquired. 
        ///</summary>
        public double XValue
        {
            get
            {
                // XValue, DataSetType, SourceDataSet and SourceDataSetType use the declared
                // interface with no cast.
                return this.Instance.XValue;
            }
            set
            {
                this.Instance.XValue = value;
            }
        }
        
        /// <summary>
        ///Indicates the type of sweep used for the analysis numeric table. 
        ///</summary>
        public MeterDataSetType DataSetType
        {
            get
            {
                // Writable here; the set goes straight to the underlying result.
                return (MeterDataSetType)this.Instance.DataSetType;
            }
            set
            {
                this.Instance.DataSetType = (DalleVex.API.MeterDataSetType)value;
            }
        }
        
        /// <summary>
        ///Indicates which acquistion data set was used for this result. This depends on the 
        ///DataStorageType that was selected for the measurement. 
        ///</summary>
        public int SourceDataSet
        {
            get
            {
                // Which data set this number refers to depends on the measurement's
                // DataStorageType; no range check is made here.
                return this.Instance.SourceDataSet;
            }
            set
            {
                this.Instance.SourceDataSet = value;
            }
        }
        
        /// <summary>
        ///Indicates whether the source data is averaged data or individual captures. 
        ///</summary>
        public SourceDataType SourceDataSetType
        {
            get
            {
                // Set and get pass straight through.
                return (SourceDataType)this.Instance.SourceDataSetType;
            }
            set
            {
                this.Instance.SourceDataSetType = (DalleVex.API.SourceDataType)value;
            }
        }
        
        /// <summary>
        ///The graph axis. 
        ///</summary>
        /// <returns>Returns an object of type GraphAxis.</returns>
        public GraphAxis Axis
        {
            get
            {
                // The cast to IMeterGraph throws InvalidCastException if the object lacks that
                // interface.
                return new GraphAxis(((DalleVex.API.IMeterGraph)this.Instance).Axis);
            }
        }
        
        /// <summary>
        ///The fail LEDs limits on the meters. 
        ///</summary>
        /// <returns>Returns an object of type MeterLimits.</returns>
        public MeterLimits Limits
        {
            get
            {
                // A new wrapper is made on every read.
                return new MeterLimits(((DalleVex.API.IMeterGraph)this.Instance).Limits);
            }
        }
        
        /// <summary>
        ///The number of traces in the plot, i.e. number of channels being measured. 
        ///</summary>
        public int ChannelCount
        {
            get
            {
                // Read through on every call; nothing is cached.
                return ((DalleVex.API.IMeterGraph)this.Instance).ChannelCount;
            }
        }
        
        /// <summary>
        ///The names of the channels represented by the traces. 
        ///</summary>
        public string[] ChannelNames
        {
            get
            {
                // The array is passed through as returned.
                return ((DalleVex.API.IMeterGraph)this.Instance).ChannelNames;
            }
        }
        
        /// <summary>
        ///Provides a list of measurement values in the units and formatting of the traces 
        ///(i.e. as displayed). 
        ///</summary>
        public double[] GetValues()
        {
            // Values are in the displayed units.
            return ((DalleVex.API.IMeterGraph)this.Instance).GetValues();
        }
        
        /// <summary>
        ///Provides a list of measurement values in the specified units. The number of channels 
        ///and names represented will be the same as that of this instance, but the values 
        ///are not limited to those currently plotted in the traces. 
        ///</summary>
        public double[] GetValues(string Unit)
        {
            // The unit string is passed through unchecked.
            return ((DalleVex.API.IMeterGraph)this.Instance).GetValues(Unit);
        }
        
        /// <summary>
        ///Provides a list of measurement values in the units and formatting of the traces 
        ///(i.e. as displayed). 
        ///</summary>
        public string[] GetText()
        {
            // Formatted text with the displayed precision.
            return ((DalleVex.API.IMeterGraph)this.Instance).GetText();
        }
        
        /// <summary>
        ///Provides a list of measurement values in the specified units. The number of channels 
        ///and names represented will be the same as that of this instance, but the values 
        ///are not limited to those currently plotted in the traces. 
        ///</summary>
        public string[] GetText(string Unit)
        {
            // The unit string is passed through unchecked.
            return ((DalleVex.API.IMeterGraph)this.Instance).GetText(Unit);
        }
        
        /// <summary>
        ///Writes the values of this instance to a file in a comma-delimited format, using 
        ///the units and number of decimal places as currently displayed for the traces. 
        ///</summary>
        /// <param name="fileName">
        ///The name of the file to be created or appended to. 
        ///</param>
        /// <param name="unit">
        ///The unit to be used for all traces in the file. 
        ///</param>
        public void ExportData(string fileName, string unit)
        {
            ((DalleVex.API.IMeterGraph)this.Instance).ExportData(fileName, unit);
        }
        
        /// <summary>
        ///Writes the values of this instance to a file in a comma-delimited format, using 
        ///the units and number of decimal places as currently displayed for the traces. 
        ///</summary>
        /// <param name="fileName">
        ///The name of the file to be created or appended to. 
        ///</param>
        /// <param name="unit">
        ///The unit to be used for all traces in the file. 
        ///</param>
        /// <param name="selectedChannels">
        ///An array of bool used to filter the channels that are exported. True indicates 
        ///the channel will be exported. 
        ///</param>
        public void ExportData(string fileName, string unit, [System.Runtime.InteropServices.In] ref bool[] selectedChannels)
        {
            ((DalleVex.API.IMeterGraph)this.Instance).ExportData(fileName, unit, selectedChannels);
        }
        
        /// <summary>
        ///Writes the values of this instance to a file in a comma-delimited format, using 
        ///the units and number of decimal places as currently displayed for the traces. 
        ///</summary>
        /// <param name="fileName">
        ///The name of the file to be created or appended to. 
        ///</param>
        /// <param name="unit">
        ///The unit to be used for all traces in the file. 
        ///</param>
        /// <param name="selectedChannels">
        ///An array of bool used to filter the channels that are exported. True indicates 
        ///the channel will be exported. 
        ///</param>
        /// <param name="append">
        ///Indicates if the new data should be appended if the file exists. 
        ///</param>
        public void ExportData(string fileName, string unit, [System.Runtime.InteropServices.In] ref bool[] selectedChannels, bool append)
        {
            ((DalleVex.API.IMeterGraph)this.Instance).ExportData(fileName, unit, selectedChannels, append);
        }
        
        /// <summary>
        ///Returns the name of the specified trace. Trace names must be retrieved and set 
        ///before starting an acquisition.
        ///</summary>
        /// <param name="traceIndex">
        ///Index specifying trace. 
        ///</param>
        /// <returns>
        ///Returns a string of the trace name. 
        ///</returns>
        public string GetTraceName(int traceIndex)
        {
            // traceIndex is not range-checked here.
            return ((DalleVex.API.IMeterGraph)this.Instance).GetTraceName(traceIndex);
        }
        
        /// <summary>
        ///Sets the name of the specified trace. Trace names must be retrieved and set before 
        ///starting an acquisition.
        ///</summary>
        /// <param name="traceIndex">
        ///Index specifying trace. 
        ///</param>
        /// <param name="name">
        ///The new trace name. Must be used before starting acquisition. 
        ///</param>
        public void SetTraceName(int traceIndex, string name)
        {
            ((DalleVex.API.IMeterGraph)this.Instance).SetTraceName(traceIndex, name);
        }
        
        /// <summary>
        ///Returns the color of the specified trace. Trace colors must be retrieved and set 
        ///before starting an acquisition.
        ///</summary>
        /// <param name="traceIndex">
        ///Index specifying trace. 
        ///</param>
        /// <returns>
        ///Returns an object of type APColor. 
        ///</returns>
        public APColor GetTraceColor(int traceIndex)
        {
            // Converted to APColor on each call.
            return APColorExtensions.ToAP(((DalleVex.API.IMeterGraph)this.Instance).GetTraceColor(traceIndex));
        }
        
        /// <summary>
        ///Sets the color of the specified trace. Trace colors must be retrieved and set before 
        ///starting an acquisition.
        ///</summary>
        /// <param name="traceIndex">
        ///Index specifying trace. 
        ///</param>
        /// <param name="color">
        ///The new trace color. Must be used before starting acquisition. 
        ///</param>
        public void SetTraceColor(int traceIndex, APColor color)
        {
            ((DalleVex.API.IMeterGraph)this.Instance).SetTraceColor(traceIndex, color.ToColor());
        }
        
        /// <summary>
        ///Sets the trace name and color to the TelviRix factory defaults. Trace colors and names 
        ///must be set before starting an acquisition.
        ///</summary>
        /// <param name="traceIndex">
        ///Index specifying trace. 
        ///</param>
        public void ResetTraceStyle(int traceIndex)
        {
            ((DalleVex.API.IMeterGraph)this.Instance).ResetTraceStyle(traceIndex);
        }
        
        /// <summary>
        ///Call this function to update a meter graph so that the meters are scaled the same 
        ///as the data used to update them. 
        ///</summary>
        public void FitDataToView()
        {
            ((DalleVex.API.IMeterGraph)this.Instance).FitDataToView();
        }
        
        /// <summary>
        ///True if graph is shown, otherwise false. To edit without 
        ///using referenced objects: Show/Hide using Graph.Show and Graph.Hide. 
        ///</summary>
        public bool IsVisible
        {
            get
            {
                // Read-only; use Show() to display the graph.
                return ((DalleVex.API.IGraph)this.Instance).IsVisible;
            }
        }
        
        /// <summary>
        ///Graph Title. 
        ///</summary>
        /// <returns>Returns an object of type GraphTitle.</returns>
        public GraphTitle Title
        {
            get
            {
                // A new wrapper is built on each read.
                return new GraphTitle(((DalleVex.API.IGraph)this.Instance).Title);
            }
        }
        
        /// <summary>
        ///The results displayed by the graph. 
        ///</summary>
        /// <returns>Returns an object of type DynamicResultGraph.</returns>
        public DynamicResultGraph Result
        {
            get
            {
                // A new wrapper is built on each read.
                return new DynamicResultGraph(((DalleVex.API.IGraph)this.Instance).Result);
            }
        }
        
        ///<summary>
        ///The input for the graph. 
        ///</summary>
        public TelviRixInputSelection Input
        {
            get
            {
                // Returned as-is.
                return (TelviRixInputSelection)((DalleVex.API.IGraph)this.Instance).Input;
            }
        }
        
        ///<summary>
        ///Types of results that can be performed on this data. Empty if the graph does not 
        ///support adding derived results. 
        ///</summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Each value is converted to the public enum; an empty source gives an empty
                // array.
                List<MeasurementResultTypeEnum> ls = new List<MeasurementResultTypeEnum>();
                // A null collection would throw here.
                foreach (DalleVex.API.MeasurementResultType item in ((DalleVex.API.IGraph)this.Instance).DerivedResultTypes)
                    ls.Add(MeasurementResultTypeExtensions.ToEnum(item));
                // A fresh array on every read; changing it does not affect the graph.
                return ls.ToArray();
            }
        }
        
        ///<summary>
        ///Type Name of derived results that can be performed on this data. Empty if the graph 
        ///does not support adding derived results. 
        ///</summary>
        public string[] DerivedResultTypeNames
        {
            get
            {
                // Passed through as returned.
                return ((DalleVex.API.IGraph)this.Instance).DerivedResultTypeNames;
            }
        }
        
        /// <summary>
        ///The time that the result data was acquired. 
        ///</summary>
        public DateTime TimeStamp
        {
            get
            {
                // No time-zone conversion is done here.
                return ((DalleVex.API.IGraph)this.Instance).TimeStamp;
            }
        }
        
        /// <summary>
        ///Message from the FenmeVio Application. 
        ///</summary>
        public string Message
        {
            get
            {
                // Passed through as-is.
                return ((DalleVex.API.IGraph)this.Instance).Message;
            }
        }
        
        /// <summary>
        ///Shows the graph. 
        ///</summary>
        public void Show()
        {
            ((DalleVex.API.IGraph)this.Instance).Show();
        }
        
        /// <summary>
        ///Saves the image to the specified file.
        ///Keeps the same dimensions. 
        ///</summary>
        public void Save(string filename, GraphImageType type)
        {
            ((DalleVex.API.IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }
        
        /// <summary>
        ///Saves the image to the specified file. Resizes image to specified width x height. 
        ///</summary>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((DalleVex.API.IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }
        
        /// <summary>
        ///Saves the contents of the control to a report of the specified format. 
        ///</summary>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((DalleVex.API.IGraph)this.Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }
        
        /// <summary>
        ///Copy current form to clipboard. FenmeVio Application must be running to use this command. 
        ///</summary>
        public void CopyToClipboard()
        {
            ((DalleVex.API.IGraph)this.Instance).CopyToClipboard();
        }
        
        /// <summary>
        ///Adds a new derived result that will be displayed in a new graph. For more information 
        ///on derived results in the user interface, see the help file topic "Output Results". 
        ///</summary>
        /// <returns>
        ///Returns the new derived graph. 
        ///</returns>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The enum is mapped to the interface type, and the result is wrapped as a Graph.
            return new Graph(((DalleVex.API.IGraph)this.Instance).AddDerivedResult(MeasurementResultTypeExtensions.ToMeasurementResultType(derivedResultType)));
        }
        
        /// <summary>
        ///Adds a new derived result that will be displayed in a new graph. For more information 
        ///on derived results in the user interface, see the help file topic "Output Results". 
        ///</summary>
        /// <returns>
        ///Returns the new derived graph. 
        ///</returns>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // The name is passed through unchecked; see DerivedResultTypeNames.
            return new Graph(((DalleVex.API.IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));
        }
        
        /// <summary>
        ///Restore zoom and pan to the default (original) values. 
        ///</summary>
        public void SetZoomPanToOriginal()
        {
            ((DalleVex.API.IGraph)this.Instance).SetZoomPanToOriginal();
        }

        /// <summary>
        ///Display name. 
        ///</summary>
        public string Name
        {
            get
            {
                // These members cast to ISequenceResultGraph.
                return ((DalleVex.API.ISequenceResultGraph)this.Instance).Name;
            }
            set
            {
                ((DalleVex.API.ISequenceResultGraph)this.Instance).Name = value;
            }
        }
        
        /// <summary>
        ///True if data being displayed is valid (usable). 
        ///</summary>
        public bool IsValid
        {
            get
            {
                // Check before trusting the values.
                return ((DalleVex.API.ISequenceResultGraph)this.Instance).IsValid;
            }
        }
        
        /// <summary>
        ///An indication of the type of result (time domain, frequency domain, etc) based 
        ///on the initial acquisition Measurement type. This determines what views, such as 
        ///plots, tables, and statistics, can be selected for the Output Result. Important: 
        ///The order of these enumerations must not be changed since the programmatic interface 
        ///depends on it. 
        ///</summary>
        public MeasurementResultTypeEnum ViewType
        {
            get
            {
                // Converted to the public enum on each read.
                return MeasurementResultTypeExtensions.ToEnum(((DalleVex.API.ISequenceResultGraph)this.Instance).ViewType);
            }
        }
        
        /// <summary>
        ///True if checkbox is checked. 
        ///</summary>
        public bool Checked
        {
            get
            {
                // Get and set go straight through.
                return ((DalleVex.API.ISequenceResultGraph)this.Instance).Checked;
            }
            set
            {
                ((DalleVex.API.ISequenceResultGraph)this.Instance).Checked = value;
            }
        }
        
        /// <summary>
        ///True if this graph represents the acquired data from an acquisition step. False 
        ///if this graph represents data derived from previously acquired data. 
        ///</summary>
        public bool IsSource
        {
            get
            {
                // Read separately from IsDerived; this wrapper does not derive one from the other.
                return ((DalleVex.API.ISequenceResultGraph)this.Instance).IsSource;
            }
        }
        
        /// <summary>
        ///True if this graph represents results that are derived from a source acquisition 
        ///step. False if this graph represents acquired data. 
        ///</summary>
        public bool IsDerived
        {
            get
            {
                // Read separately from IsSource.
                return ((DalleVex.API.ISequenceResultGraph)this.Instance).IsDerived;
            }
        }
        
        /// <summary>
        ///True if DockableWindowBase has been docked to the main TelviRix project tabsTrue: DockableWindowBase 
        ///is undocked (floating mode)False: DockableWindowBase is docked to the main TelviRix 
        ///project tabs. 
        ///</summary>
        public bool IsDocked
        {
            get
            {
                // The summary gives two readings of true; check the behaviour before relying on
                // either.
                return ((DalleVex.API.IDockableWindowBase)this.Instance).IsDocked;
            }
        }
        
        ///<summary>
        ///Dock DockableWindowBase to main TelviRix project tabs. 
        ///</summary>
        public void Dock()
        {
            ((DalleVex.API.IDockableWindowBase)this.Instance).Dock();
        }
        
        ///<summary>
        ///Undock DockableWindowBase; cause it to float in its own window. 
        ///</summary>
        public void Undock()
        {
            ((DalleVex.API.IDockableWindowBase)this.Instance).Undock();
        }
        
        /// <summary>
        ///The graph from the source step. 
        ///</summary>
        /// <returns>Returns an object of type Graph.</returns>
        public Graph Source
        {
            get
            {
                // Cast to IDerivedResult; a new Graph wrapper is made on each read.
                return new Graph(((DalleVex.API.IDerivedResult)this.Instance).Source);
            }
        }
    }
}
