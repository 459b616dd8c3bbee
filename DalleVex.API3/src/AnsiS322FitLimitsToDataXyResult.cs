using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents pass/fail limits based on a set of reference data stored in a tab-delimited text file. 
    /// Each line of this file contains an x,y pair of numbers that define a limit coordinate.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class AnsiS322FitLimitsToDataXyResult
    {
        /// <summary>
        /// Set once by the constructor. The members below cast it to IBaseXYGraph,
        /// IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport,
        /// IXYGraphDataImport and IDerivedResult. The one object must implement all of them, or the
        /// matching members throw InvalidCastException.
        /// </summary>
        internal DalleVex.API.IAnsiS322FitLimitsToDataXyResult Instance { get; }

        /// <summary>
        /// Internal, so scripts get this wrapper only from other objects in this assembly.
        /// </summary>
        internal AnsiS322FitLimitsToDataXyResult(DalleVex.API.IAnsiS322FitLimitsToDataXyResult instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Contains the FitLimitToDataXyDataTrace object for this AnsiS322FitLimitToDataXyResult item.
        /// </summary>
        public FitLimitToDataXyDataTrace Trace
        {
            get
            {
                // A new trace wrapper is built on every read; nothing is cached.
                return new FitLimitToDataXyDataTrace(Instance.Trace);
            }
        }

        /// <summary>
        /// Contains the name and path of the file from which the AnsiS322FitLimitToDataXyResult object's limit data is derived.
        /// </summary>
        public string ReferenceFilePath
        {
            get
            {
                return Instance.ReferenceFilePath;
            }
            set
            {
                // Only forwards the path. This wrapper does not call RefreshReferenceFileData, so
                // whether limits reload after a path change depends on the underlying object.
                Instance.ReferenceFilePath = value;
            }
        }

        /// <summary>
        /// Boolean value indicating whether the reference file contents are valid.
        /// </summary>
        public bool IsReferenceFileValid
        {
            get
            {
                // Read-only here; it reflects the underlying object's check of the reference file.
                return Instance.IsReferenceFileValid;
            }
        }

        /// <summary>
        /// Returns a GraphLimitData object that contains information about 
        /// the upper limit.
        /// </summary>
        public GraphLimitData UpperLimit
        {
            get
            {
                // A new GraphLimitData wrapper is built on every read, so repeated reads give
                // distinct wrappers.
                return new GraphLimitData(Instance.UpperLimit);
            }
        }

        /// <summary>
        /// Returns a GraphLimitData object that contains information about 
        /// the lower limit.
        /// </summary>
        public GraphLimitData LowerLimit
        {
            get
            {
                return new GraphLimitData(Instance.LowerLimit);
            }
        }

        /// <summary>
        /// Method for refreshing the upper and lower limit data from the reference file.
        /// </summary>
        public void RefreshReferenceFileData()
        {
            // Reloads the limit data from the file named by ReferenceFilePath. UpperLimit and
            // LowerLimit wrappers built earlier wrap whatever objects the underlying instance
            // handed out at that time.
            Instance.RefreshReferenceFileData();
        }

        /// <summary>
        /// Specifies whether the graph's cursors are visible.
        /// </summary>
        public bool ShowCursors
        {
            get
            {
                // Cast to IBaseXYGraph; all cursor, axis and value queries down to GetAllYValues
                // depend on it.
                return ((DalleVex.API.IBaseXYGraph)Instance).ShowCursors;
            }
            set
            {
                ((DalleVex.API.IBaseXYGraph)Instance).ShowCursors = value;
            }
        }

        /// <summary>
        /// For dynamic cursor graphs, retrieves an object representing this graph's delta cursors.
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get
            {
                // DeltaCursor, PrimaryCursor and SecondaryCursor each build a new cursor wrapper
                // per read.
                return new DeltaCursor(((DalleVex.API.IBaseXYGraph)Instance).DeltaCursor);
            }
        }

        /// <summary>
        /// For dynamic cursor graphs, retrieves an object representing this graph's primary cursor.
        /// </summary>
        public XYCursor PrimaryCursor
        {
            get
            {
                return new XYCursor(((DalleVex.API.IBaseXYGraph)Instance).PrimaryCursor);
            }
        }

        /// <summary>
        /// For dynamic cursor graphs, retrieves an object representing this graph's secondary cursor.
        /// </summary>
        public XYCursor SecondaryCursor
        {
            get
            {
                return new XYCursor(((DalleVex.API.IBaseXYGraph)Instance).SecondaryCursor);
            }
        }

        /// <summary>
        /// Retrieves an object representing the left axis of this 
        /// graph.
        /// </summary>
        public GraphAxis LeftAxis
        {
            get
            {
                return new GraphAxis(((DalleVex.API.IBaseXYGraph)Instance).LeftAxis);
            }
        }

        /// <summary>
        /// Retrieves an object representing the right axis of this 
        /// graph.
        /// </summary>
        public GraphAxis RightAxis
        {
            get
            {
                return new GraphAxis(((DalleVex.API.IBaseXYGraph)Instance).RightAxis);
            }
        }

        /// <summary>
        /// Boolean value indicating whether or not this graph object has defined
        /// measurements on its right axis.
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            get
            {
                return ((DalleVex.API.IBaseXYGraph)Instance).IsRightAxisResultDefined;
            }
        }

        /// <summary>
        /// Retrieves an object containing the result that the graph object displays 
        /// on its right axis.
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            get
            {
                // Wraps whatever RightAxisResult returns. IsRightAxisResultDefined can be checked
                // first to avoid wrapping an undefined result.
                return new DynamicResultGraph(((DalleVex.API.IBaseXYGraph)Instance).RightAxisResult);
            }
        }

        /// <summary>
        /// Boolean value indicating whether the right axis is defined as an 
        /// independent result, or whether it's just a duplication of the measurement 
        /// currently being displayed by the left axis.
        /// </summary>
        public bool IsRightAxisResult
        {
            get
            {
                return ((DalleVex.API.IBaseXYGraph)Instance).IsRightAxisResult;
            }
        }

        /// <summary>
        /// Queries whether this object's graph is left Y axis or right Y axis data.
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            get
            {
                return (VerticalAxis)((DalleVex.API.IBaseXYGraph)Instance).VerticalAxisType;
            }
        }

        /// <summary>
        /// Queries the absolute X and Y value ranges for each channel of the graph.
        /// </summary>
        /// <param name="ch">An InputChannelIndex value indicating the input channel of the
        /// desired values.</param>
        /// <param name="xUnit">A string indicating the unit for X-axis data (for example, 
        /// "Hz", "V", "ms", etc.)</param>
        /// <param name="yUnit">A string representing the units for Y-axis data 
        /// (for example, "Hz", "V", "ms", etc.)</param>
        /// <param name="axis">A VerticalAxis value indicating the axis (left or right)
        /// for which the data will be returned.</param>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The int and InputChannelIndex overloads forward to matching overloads of the
            // underlying object. This wrapper does no index conversion or range check.
            return ((DalleVex.API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the absolute X and Y value ranges for each channel of the graph.
        /// </summary>
        /// <param name="ch">An integer value indicating the input channel of the
        /// desired values.</param>
        /// <param name="xUnit">A string indicating the unit for X-axis data (for example, 
        /// "Hz", "V", "ms", etc.)</param>
        /// <param name="yUnit">A string representing the units for Y-axis data 
        /// (for example, "Hz", "V", "ms", etc.)</param>
        /// <param name="axis">A VerticalAxis value indicating the axis (left or right)
        /// for which the data will be returned.</param>
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the absolute X and Y value ranges for each channel of the graph.
        /// </summary>
        /// <param name="ch">An InputChannelIndex value indicating the input channel of the
        /// desired values.</param>
        /// <param name="axis">A VerticalAxis value indicating the axis (left or right)
        /// for which the data will be returned.</param>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the absolute X and Y value ranges for each channel of the graph.
        /// </summary>
        /// <param name="ch">An integer value indicating the input channel of the
        /// desired values.</param>
        /// <param name="axis">A VerticalAxis value indicating the axis (left or right)
        /// for which the data will be returned.</param>
        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the absolute X and Y value ranges for each channel of the graph.
        /// </summary>
        /// <param name="ch">An InputChannelIndex value indicating the input channel of the
        /// desired values.</param>
        /// <param name="xUnit">A string indicating the unit for X-axis data (for example, 
        /// "Hz", "V", "ms", etc.)</param>
        /// <param name="yUnit">A string representing the units for Y-axis data 
        /// (for example, "Hz", "V", "ms", etc.)</param>
        /// <param name="axis">A VerticalAxis value indicating the axis (left or right)
        /// for which the data will be returned.</param>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the absolute X and Y value ranges for each channel of the graph.
        /// </summary>
        /// <param name="ch">An integer value indicating the input channel of the
        /// desired values.</param>
        /// <param name="xUnit">A string indicating the unit for X-axis data (for example, 
        /// "Hz", "V", "ms", etc.)</param>
        /// <param name="yUnit">A string representing the units for Y-axis data 
        /// (for example, "Hz", "V", "ms", etc.)</param>
        /// <param name="axis">A VerticalAxis value indicating the axis (left or right)
        /// for which the data will be returned.</param>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the absolute X and Y value ranges for each channel of the graph.
        /// </summary>
        /// <param name="ch">An InputChannelIndex value indicating the input channel of the
        /// desired values.</param>
        /// <param name="axis">A VerticalAxis value indicating the axis (left or right)
        /// for which the data will be returned.</param>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the absolute X and Y value ranges for each channel of the graph.
        /// </summary>
        /// <param name="ch">An integer value indicating the input channel of the
        /// desired values.</param>
        /// <param name="axis">A VerticalAxis value indicating the axis (left or right)
        /// for which the data will be returned.</param>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            // GetXValues, GetXText, GetYValues and GetYText forward unit strings and channel
            // indexes unchecked; unit validation is left to the underlying object.
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel.
        /// </summary>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel.
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel.
        /// </summary>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel.
        /// </summary>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel.
        /// </summary>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel.
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel.
        /// </summary>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel.
        /// </summary>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel.
        /// </summary>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel.
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel.
        /// </summary>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel.
        /// </summary>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel.
        /// </summary>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel.
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel.
        /// </summary>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel, including non-discrete results.
        /// </summary>
        /// <param name="ch">Integer representing the input channel to query.</param>
        /// <param name="axis">VerticalAxis enum value identifying the vertical axis to query.</param>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            // The GetAll variants forward to underlying methods whose summaries include
            // non-discrete results; this wrapper only passes arguments through.
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel, including non-discrete results.
        /// </summary>
        /// <param name="ch">Integer representing the input channel to query.</param>
        /// <param name="unit">String specifying the unit in which to return values.</param>
        /// <param name="axis">VerticalAxis enum value identifying the vertical axis to query.</param>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel, including non-discrete results.
        /// </summary>
        /// <param name="ch">InputChannelIndex enum value representing the input channel to query.</param>
        /// <param name="axis">VerticalAxis enum value identifying the vertical axis to query.</param>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the X absolute axis values for a given Input Channel, including non-discrete results.
        /// </summary>
        /// <param name="ch">InputChannelIndex enum value representing the input channel to query.</param>
        /// <param name="unit">String specifying the unit in which to return values.</param>
        /// <param name="axis">VerticalAxis enum value identifying the vertical axis to query.</param>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel, including non-discrete results.
        /// </summary>
        /// <param name="ch">Integer representing the input channel to query.</param>
        /// <param name="axis">VerticalAxis enum value identifying the vertical axis to query.</param>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel, including non-discrete results.
        /// </summary>
        /// <param name="ch">Integer representing the input channel to query.</param>
        /// <param name="unit">String specifying the unit in which to return values.</param>
        /// <param name="axis">VerticalAxis enum value identifying the vertical axis to query.</param>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel, including non-discrete results.
        /// </summary>
        /// <param name="ch">InputChannelIndex enum value representing the input channel to query.</param>
        /// <param name="axis">VerticalAxis enum value identifying the vertical axis to query.</param>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Queries the Y absolute axis values for a given Input Channel, including non-discrete results.
        /// </summary>
        /// <param name="ch">InputChannelIndex enum value representing the input channel to query.</param>
        /// <param name="unit">String specifying the unit in which to return values.</param>
        /// <param name="axis">VerticalAxis enum value identifying the vertical axis to query.</param>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports the graph's data to a file.
        /// </summary>
        /// <param name="fileName">String containing the full path and name of the file
        /// to export.</param>
        /// <param name="exportSpecification">String representing the path to the export
        /// specification file (XyDataExportSpecification).</param>
        /// <param name="selectedChannels">Reference to an array of Boolean values with as many 
        /// elements as analyzer input channels, in which each item represents the 
        /// selection state of each channel index</param>
        /// <param name="dataType">SourceDataType value representing the source data to export</param>
        /// <param name="dataIndex">Zero-based integer representing the trace (e.g. for a Sweep Sequence, 
        /// Import Data, etc.) index of the data set to export.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Exports the graph's data to a file.
        /// </summary>
        /// <param name="fileName">String containing the full path and name of the file
        /// to export.</param>
        /// <param name="exportSpecification">String representing the path to the export
        /// specification file (XyDataExportSpecification).</param>
        /// <param name="selectedChannels">Reference to an array of Boolean values with as many 
        /// elements as analyzer input channels, in which each item represents the 
        /// selection state of each channel index</param>
        /// <param name="dataType">SourceDataType value representing the source data to export</param>
        /// <param name="dataIndex">Zero-based integer representing the trace (e.g. for a Sweep Sequence, 
        /// Import Data, etc.) index of the data set to export.</param>
        /// <param name="axis">VerticalAxis value representing the axis to export</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports the graph's data to a file.
        /// </summary>
        /// <param name="fileName">String containing the full path and name of the file
        /// to export.</param>
        /// <param name="exportSpecification">String representing the path to the export
        /// specification file (XyDataExportSpecification).</param>
        /// <param name="selectedChannels">Reference to an array of Boolean values with as many 
        /// elements as analyzer input channels, in which each item represents the 
        /// selection state of each channel index</param>
        /// <param name="dataType">SourceDataType value representing the source data to export</param>
        /// <param name="dataIndex">Zero-based integer representing the trace (e.g. for a Sweep Sequence, 
        /// Import Data, etc.) index of the data set to export.</param>
        /// <param name="axis">VerticalAxis value representing the axis to export</param>
        /// <param name="append">Boolean value indicating whether to overwrite the target 
        /// file or to append the data to the end of it.</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Sets the specified channel's visible state to True or False.
        /// </summary>
        /// <param name="ch">InputChannelIndex enum value indicating the input channel 
        /// affected by this setting.</param>
        /// <param name="visible">Boolean value indicating the visibility state of the specified 
        /// input channel for this graph object.</param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }

        /// <summary>
        /// Sets the specified channel's visible state to True or False.
        /// </summary>
        /// <param name="ch">Integer value indicating the input channel (0 for channel one,
        /// 1 for channel two.</param>
        /// <param name="visible">Boolean value indicating the visibility state of the specified 
        /// input channel for this graph object.</param>
        public void SetChannelVisible(int ch, bool visible)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// Returns the specified channel's visible state.
        /// </summary>
        /// <param name="ch">InputChannelIndex enum value indicating the input channel
        /// whose setting is desired.</param>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            // Both GetChannelVisible overloads forward directly. Per the documented mapping, 0 is
            // channel one and 1 is channel two.
            return ((DalleVex.API.IBaseXYGraph)Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// Returns the specified channel's visible state.
        /// </summary>
        /// <param name="ch">Integer value indicating the input channel whose setting is
        /// desired (0 for channel one, 1 for channel two.</param>
        public bool GetChannelVisible(int ch)
        {
            return ((DalleVex.API.IBaseXYGraph)Instance).GetChannelVisible(ch);
        }

        /// <summary>
        /// Defines and displays the specified independent result on the graph object's right axis.
        /// </summary>
        /// <param name="resultType">MeasurementResultType value indicating the result to display on this
        /// graph object's right axis.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).DefineRightAxisResult(MeasurementResultTypeExtensions.ToMeasurementResultType(resultType));
        }

        /// <summary>
        /// Defines and displays the specified independent result associated 
        /// with the specified input on the graph object's right axis.
        /// </summary>
        /// <param name="resultType">MeasurementResultType value indicating the result to display on this
        /// graph object's right axis.</param>
        /// <param name="input">TelviRixInputSelection indicating the input with which the right axis
        /// result is associated.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).DefineRightAxisResult(MeasurementResultTypeExtensions.ToMeasurementResultType(resultType), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        /// Removes the right axis result from display.
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((DalleVex.API.IBaseXYGraph)Instance).ClearRightAxisResult();
        }

        /// <summary>
        /// Derives the desired result from the specified source result.
        /// </summary>
        /// <param name="sourceResultType">MeasurementResultType value indicating the 
        /// measurement result used as the source for the new result.</param>
        /// <param name="derivedResultType">MeasurementResultType value indicating the 
        /// measurement result to derive.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(MeasurementResultTypeExtensions.ToMeasurementResultType(sourceResultType), MeasurementResultTypeExtensions.ToMeasurementResultType(derivedResultType));
        }

        /// <summary>
        /// Defines and displays the specified result derived from the specified input on the graph object's right axis.
        /// </summary>
        /// <param name="sourceResultType">MeasurementResultType value indicating the 
        /// measurement result used as the source for the new result.</param>
        /// <param name="sourceResultInput">TelviRixInputSelection indicating the input with
        /// which the right axis result is associated.</param>
        /// <param name="derivedResultType">MeasurementResultType value indicating the 
        /// measurement result to derive.</param>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            ((DalleVex.API.IBaseXYGraph)Instance).DefineDerivedRightAxisResult(MeasurementResultTypeExtensions.ToMeasurementResultType(sourceResultType), (DalleVex.API.TelviRixInputSelection)sourceResultInput, MeasurementResultTypeExtensions.ToMeasurementResultType(derivedResultType));
        }

        /// <summary>
        /// Contains an object that represents the properties of the X-axis for this graph.
        /// </summary>
        public GraphAxis XAxis
        {
            get
            {
                // XAxis, YAxis and the settings through ChannelNames rely on an IXYGraphSettings
                // cast.
                return new GraphAxis(((DalleVex.API.IXYGraphSettings)Instance).XAxis);
            }
        }

        /// <summary>
        /// Contains an object that represents the properties of the Y-axis for this graph.
        /// </summary>
        public GraphAxis YAxis
        {
            get
            {
                return new GraphAxis(((DalleVex.API.IXYGraphSettings)Instance).YAxis);
            }
        }

        /// <summary>
        /// Controls whether a legend is shown for this graph.
        /// </summary>
        public bool LegendVisible
        {
            get
            {
                return ((DalleVex.API.IXYGraphSettings)Instance).LegendVisible;
            }
            set
            {
                ((DalleVex.API.IXYGraphSettings)Instance).LegendVisible = value;
            }
        }

        /// <summary>
        /// Controls whether markers will display with this graph.
        /// </summary>
        public bool ShowMarkers
        {
            get
            {
                return ((DalleVex.API.IXYGraphSettings)Instance).ShowMarkers;
            }
            set
            {
                ((DalleVex.API.IXYGraphSettings)Instance).ShowMarkers = value;
            }
        }

        /// <summary>
        /// Controls whether inflection point coordinates will show on the X axis. This setting is only
        /// applicable when an FFT result is being displayed.
        /// </summary>
        public bool ShowXLabels
        {
            get
            {
                return ((DalleVex.API.IXYGraphSettings)Instance).ShowXLabels;
            }
            set
            {
                ((DalleVex.API.IXYGraphSettings)Instance).ShowXLabels = value;
            }
        }

        /// <summary>
        /// Controls whether inflection point coordinates will show on the Y axis. This setting is only
        /// applicable when an FFT result is being displayed.
        /// </summary>
        public bool ShowYLabels
        {
            get
            {
                return ((DalleVex.API.IXYGraphSettings)Instance).ShowYLabels;
            }
            set
            {
                ((DalleVex.API.IXYGraphSettings)Instance).ShowYLabels = value;
            }
        }

        /// <summary>
        /// ShowIndicatorsType value indicating the desired display of data markers and 
        /// inflection point labels.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            get
            {
                return (ShowIndicatorsType)((DalleVex.API.IXYGraphSettings)Instance).ShowIndicators;
            }
            set
            {
                ((DalleVex.API.IXYGraphSettings)Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
            }
        }

        /// <summary>
        /// Queries the number of acquisitions in the X-axis data.
        /// </summary>
        public int AcquisitionCount
        {
            get
            {
                return ((DalleVex.API.IXYGraphSettings)Instance).AcquisitionCount;
            }
        }

        /// <summary>
        /// NumberOfGraphPoints enum value representing the preconfigured number of data points to collect.
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return (NumberOfGraphPoints)((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPoints;
            }
            set
            {
                ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
            }
        }

        /// <summary>
        /// Integer value representing the desired number of data points to collect.
        /// </summary>
        public int NumberOfDataPointsCount
        {
            get
            {
                return ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPointsCount;
            }
            set
            {
                ((DalleVex.API.IXYGraphSettings)Instance).NumberOfDataPointsCount = value;
            }
        }

        /// <summary>
        /// Queries the number of channels (results) or sets (traces) in this graph.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return ((DalleVex.API.IXYGraphSettings)Instance).ChannelCount;
            }
        }

        /// <summary>
        /// Returns an array of strings representing the names of the channels 
        /// represented in this graph.
        /// </summary>
        public string[] ChannelNames
        {
            get
            {
                return ((DalleVex.API.IXYGraphSettings)Instance).ChannelNames;
            }
        }

        /// <summary>
        /// Scales the X and Y axes to fit their respective result data range.
        /// </summary>
        public void FitDataToView()
        {
            ((DalleVex.API.IXYGraphSettings)Instance).FitDataToView();
        }

        /// <summary>
        /// Gets a collection of XyDataTraceStyle objects associated with this XyGraph object.
        /// </summary>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // Returns a new collection wrapper per call around the underlying trace styles for the
            // given data type, index and axis.
            return new XYTraceStyleCollection(((DalleVex.API.IXYGraphSettings)Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }

        /// <summary>
        /// Clears the specified sequence test data from the graph.
        /// </summary>
        /// <param name="index">Integer representing the zero-based index of the data
        /// to delete.</param>
        public void ClearData(int index)
        {
            ((DalleVex.API.IXYGraphSettings)Instance).ClearData(index);
        }

        /// <summary>
        /// Clears data from the graph, including results and acquisitions.
        /// </summary>
        /// <param name="dataType">SourceDataType value</param>
        /// <param name="index">Integer value representing the data trace 
        /// element to clear.</param>
        public void ClearData(SourceDataType dataType, int index)
        {
            ((DalleVex.API.IXYGraphSettings)Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        }

        /// <summary>
        /// Gets the source of the specified data set.  This will be
        /// SequenceResult, FFTResult, EffectiveResult, ImportResult, 
        /// or ExternalResult.
        /// </summary>
        /// <param name="index">Integer value representing the 
        /// data trace element to query.</param>
        public SourceDataType GetDataType(int index)
        {
            // GetDataType and GetDataIndex take the same trace position. Together they give the
            // dataType and dataIndex pair that ExportData and ClearData expect.
            return (SourceDataType)((DalleVex.API.IXYGraphSettings)Instance).GetDataType(index);
        }

        /// <summary>
        /// Gets the index of the specified data set within its 
        /// data source object.
        /// </summary>
        /// <param name="index">Integer value representing the 
        /// data trace element to query.</param>
        public int GetDataIndex(int index)
        {
            return ((DalleVex.API.IXYGraphSettings)Instance).GetDataIndex(index);
        }

        /// <summary>
        /// Retrieves the visible state of this graph object.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                // Members from IsVisible through SetZoomPanToOriginal rely on an IGraph cast.
                return ((DalleVex.API.IGraph)Instance).IsVisible;
            }
        }

        /// <summary>
        /// Queries the title object of the graph.
        /// </summary>
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(((DalleVex.API.IGraph)Instance).Title);
            }
        }

        /// <summary>
        /// Queries the visible graph's result.
        /// </summary>
        public DynamicResultGraph Result
        {
            get
            {
                // Builds a new DynamicResultGraph per read.
                return new DynamicResultGraph(((DalleVex.API.IGraph)Instance).Result);
            }
        }

        /// <summary>
        /// Queries the analyzer-input value that the visible graph result
        /// applies to.
        /// </summary>
        public TelviRixInputSelection Input
        {
            get
            {
                return (TelviRixInputSelection)((DalleVex.API.IGraph)Instance).Input;
            }
        }

        /// <summary>
        /// Returns a MeasurementResultType array representing the 
        /// list of derived results supported by this data graph.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // The list only buffers the converted values until they are copied to the returned
                // array.
                System.Collections.Generic.List<MeasurementResultTypeEnum> dummy =
                    new System.Collections.Generic.List<MeasurementResultTypeEnum>();
                // Converts each API.MeasurementResultType with ToEnum into a new array on every
                // read. An empty source gives an empty array, and a null source makes foreach
                // throw NullReferenceException.
                foreach (API.MeasurementResultType element in ((DalleVex.API.IGraph)Instance).DerivedResultTypes)
                    dummy.Add(element.ToEnum());
                return dummy.ToArray();
            }
        }

        /// <summary>
        /// Returns a string array representing the 
        /// list of derived results supported by this data graph.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            get
            {
                return ((DalleVex.API.IGraph)Instance).DerivedResultTypeNames;
            }
        }

        /// <summary>
        /// Gets a datetime object indicating when the data was generated.
        /// </summary>
        public System.DateTime TimeStamp
        {
            get
            {
                return ((DalleVex.API.IGraph)Instance).TimeStamp;
            }
        }

        /// <summary>
        /// If available, retrieves any qualifying message attached to graph.
        /// </summary>
        public string Message
        {
            get
            {
                return ((DalleVex.API.IGraph)Instance).Message;
            }
        }

        /// <summary>
        /// Opens the graph in a new tab window within FenmeVio
        /// </summary>
        public void Show()
        {
            ((DalleVex.API.IGraph)Instance).Show();
        }

        /// <summary>
        /// Exports the graph to an image file.
        /// </summary>
        /// <param name="filename">String containing the full path and name to 
        /// which to export the file.</param>
        /// <param name="type">GraphImageType indicating the type, or file format, 
        /// of the image.</param>
        public void Save(string filename, GraphImageType type)
        {
            ((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <summary>
        /// Exports the graph to an image file.
        /// </summary>
        /// <param name="filename">String containing the full path and name to 
        /// which to export the file.</param>
        /// <param name="type">GraphImageType indicating the type, or file format, 
        /// of the image.</param>
        /// <param name="width">Integer value representing the width in pixels of the exported
        /// image.</param>
        /// <param name="height">Integer value representing the height in pixels of the exported
        /// image.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <summary>
        /// Exports the graph to a report file.
        /// </summary>
        /// <param name="fileName">String containing the full path and name to 
        /// which to export the file.</param>
        /// <param name="format">ReportExportFormat indicating the type, or file format, 
        /// of the report.</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((DalleVex.API.IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        /// <summary>
        /// Copies the graph image to the Windows clipboard.
        /// </summary>
        public void CopyToClipboard()
        {
            ((DalleVex.API.IGraph)Instance).CopyToClipboard();
        }

        /// <summary>
        /// Defines and displays the specified derived result.
        /// </summary>
        /// <param name="derivedResultType">MeasurementResultType value representing the
        /// result to derive.</param>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The enum is mapped with ToMeasurementResultType before the call, and the result is
            // wrapped in a new Graph.
            return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(MeasurementResultTypeExtensions.ToMeasurementResultType(derivedResultType)));
        }

        /// <summary>
        /// Defines and displays the derived result with the specified 
        /// name.
        /// </summary>
        /// <param name="derivedResultTypeName">String representing the name
        /// of the derived result type.</param>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // The name is passed through unchecked; DerivedResultTypeNames lists the names the
            // underlying object offers.
            return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }

        /// <summary>
        /// Sets the graph's X and Y zoom and pan values to their original settings.  For most
        /// graphs, this is the same as the "Fit-to-data" range.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((DalleVex.API.IGraph)Instance).SetZoomPanToOriginal();
        }

        /// <summary>
        /// Contains the name of the object.
        /// </summary>
        public string Name
        {
            get
            {
                // Name, IsValid, ViewType, Checked, IsSource and IsDerived rely on an
                // ISequenceResultGraph cast.
                return ((DalleVex.API.ISequenceResultGraph)Instance).Name;
            }
            set
            {
                ((DalleVex.API.ISequenceResultGraph)Instance).Name = value;
            }
        }

        /// <summary>
        /// Verifies whether this object contains valid data.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return ((DalleVex.API.ISequenceResultGraph)Instance).IsValid;
            }
        }

        /// <summary>
        /// Queries the "type" of this result object (MeasurementResultType enumeration)
        /// </summary>
        public MeasurementResultTypeEnum ViewType
        {
            get
            {
                // ToEnum maps the underlying result type to the COM-visible enum on every read.
                return ((DalleVex.API.ISequenceResultGraph)Instance).ViewType.ToEnum();
            }
        }

        /// <summary>
        /// Controls whether this graph databox is marked for display.
        /// </summary>
        public bool Checked
        {
            get
            {
                return ((DalleVex.API.ISequenceResultGraph)Instance).Checked;
            }
            set
            {
                ((DalleVex.API.ISequenceResultGraph)Instance).Checked = value;
            }
        }

        /// <summary>
        /// Queries whether this graph databox displays source data.
        /// </summary>
        public bool IsSource
        {
            get
            {
                return ((DalleVex.API.ISequenceResultGraph)Instance).IsSource;
            }
        }

        /// <summary>
        /// Queries whether this graph databox displays derived data.
        /// </summary>
        public bool IsDerived
        {
            get
            {
                return ((DalleVex.API.ISequenceResultGraph)Instance).IsDerived;
            }
        }

        /// <summary>
        /// Queries whether the indicated dockable window is docked in its 
        /// parent container.
        /// </summary>
        public bool IsDocked
        {
            get
            {
                // Docking state is read through IDockableWindowBase.
                return ((DalleVex.API.IDockableWindowBase)Instance).IsDocked;
            }
        }

        /// <summary>
        /// Docks the window.
        /// </summary>
        public void Dock()
        {
            ((DalleVex.API.IDockableWindowBase)Instance).Dock();
        }

        /// <summary>
        /// Undocks the window.
        /// </summary>
        public void Undock()
        {
            ((DalleVex.API.IDockableWindowBase)Instance).Undock();
        }

        /// <summary>
        /// Queries the names of the available data matrices for export specification settings.
        /// </summary>
        public string[] ExportDataSpecifications
        {
            get
            {
                // This property and the export members below rely on an IXYGraphExport cast.
                return ((DalleVex.API.IXYGraphExport)Instance).ExportDataSpecifications;
            }
        }

        /// <summary>
        /// Contains the pathname of the XML export specification file to use for exporting
        /// the data contained in a graph view.  Specify None for no XY graph 
        /// export specification file.
        /// </summary>
        public string ExportSpecification
        {
            get
            {
                return ((DalleVex.API.IXYGraphExport)Instance).ExportSpecification;
            }
            set
            {
                ((DalleVex.API.IXYGraphExport)Instance).ExportSpecification = value;
            }
        }

        /// <summary>
        /// Returns an object that contains the current graph view export 
        /// specification settings.  To export to another application, use 
        /// the XYGraphExportSpecification's LoadSettings method to import 
        /// an XML export specification file and pass it to the Export method.
        /// </summary>
        public XyDataExportSpecification CreateExportSpecification()
        {
            // Wraps a new export specification object from the underlying graph on each call.
            return new XyDataExportSpecification(((DalleVex.API.IXYGraphExport)Instance).CreateExportSpecification());
        }

        /// <summary>
        /// Exports the currently available results open in the indicated 
        /// graph to the indicated file, using the currently configured 
        /// export path and settings.
        /// </summary>
        /// <param name="fileName">String containing the full path and name to the file to export.
        /// Pass an empty string ("") to export to the clipboard or printer.</param>
        /// <param name="xUnit">String indicating the desired unit of measure for the 
        /// exported X axis.</param>
        /// <param name="yUnit">String indicating the desired unit of measure for the 
        /// exported Y axis.</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit);
        }

        /// <summary>
        /// Exports the results from the specified data trace currently visible 
        /// on the indicated graph to the indicated file, 
        /// using the currently configured export path and settings.
        /// </summary>
        /// <param name="fileName">String containing the full path and name to the file to export.
        /// Pass an empty string ("") to export to the clipboard or printer.</param>
        /// <param name="xUnit">String indicating the desired unit of measure for the 
        /// exported X axis.</param>
        /// <param name="yUnit">String indicating the desired unit of measure for the 
        /// exported Y axis.</param>
        /// <param name="dataType">SourceDataType enumeration value indicating the type, or
        /// source, of the results to export.</param>
        /// <param name="dataIndex">Zero-based integer representing the index of the results 
        /// trace to export within its parent object.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Exports the results from the specified data trace currently visible 
        /// on the specified axis of the indicated graph to the indicated file, 
        /// using the currently configured export path and settings.
        /// </summary>
        /// <param name="fileName">String containing the full path and name to the file to export.
        /// Pass an empty string ("") to export to the clipboard or printer.</param>
        /// <param name="xUnit">String indicating the desired unit of measure for the 
        /// exported X axis.</param>
        /// <param name="yUnit">String indicating the desired unit of measure for the 
        /// exported Y axis.</param>
        /// <param name="dataType">SourceDataType enumeration value indicating the type, or
        /// source, of the results to export.</param>
        /// <param name="dataIndex">Zero-based integer representing the index of the results 
        /// trace to export within its parent object.</param>
        /// <param name="axis">VerticalAxis enumerated value specifying the axis (left or right)
        /// on which the exported data currently appears, if applicable.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports the results from the specified data trace currently visible 
        /// on the specified axis of the indicated graph to the indicated file, 
        /// using the currently configured export path and settings.
        /// </summary>
        /// <param name="fileName">String containing the full path and name to the file to export.
        /// Pass an empty string ("") to export to the clipboard or printer.</param>
        /// <param name="xUnit">String indicating the desired unit of measure for the 
        /// exported X axis.</param>
        /// <param name="yUnit">String indicating the desired unit of measure for the 
        /// exported Y axis.</param>
        /// <param name="dataType">SourceDataType enumeration value indicating the type, or
        /// source, of the results to export.</param>
        /// <param name="dataIndex">Zero-based integer representing the index of the results 
        /// trace to export within its parent object.</param>
        /// <param name="axis">VerticalAxis enumerated value specifying the axis (left or right)
        /// on which the exported data currently appears, if applicable.</param>
        /// <param name="append">Boolean value indicating whether to overwrite or append data to
        /// the specified file.  True will append data; False will overwrite.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Loads the specification file of the specified name and absolute path 
        /// into an object. Optionally overwrites the contents of the export specification 
        /// file if it already exists, or appends data to the end of the file.
        /// </summary>
        /// <param name="fileName">String containing the full path and name of the saved export
        /// specification file.</param>
        /// <param name="replaceIfExists">Optional Boolean value representing whether to 
        /// replace the contents of an existing export specification file with the new 
        /// specification.  Valid values are True and False (default). True will overwrite 
        /// the file, False will not, and will throw an exception if the file already exists.</param>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // replaceIfExists is passed unchanged; the documented exception for an existing file
            // comes from the underlying object.
            return new XyDataExportSpecification(((DalleVex.API.IXYGraphExport)Instance).LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// Exports the currently selected high-level test, optionally including all low-level sweeps 
        /// and/or tests in the configured directory using the specified XyDataExportSpecification settings.
        /// </summary>
        /// <param name="fileName">String containing the full path and name to the file to export.
        /// Pass an empty string ("") to export to the clipboard or printer.</param>
        /// <param name="exportSpecification">String representing the path to the export 
        /// specification file that contains the desired export settings.</param>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((DalleVex.API.IXYGraphExport)Instance).ExportData(fileName, exportSpecification);
        }

        /// <summary>
        /// Creates a blank XyDataImport object of the same vertical axis type 
        /// as the graph calling this method, and applies the specified horizontal and
        /// vertical units.
        /// </summary>
        /// <param name="xUnit">String representing the export X unit to apply to the
        /// X-axis of the resulting XyDataImport object.</param>
        /// <param name="yUnit">String representing the export Y unit to apply to the
        /// Y-axis of the resulting XyDataImport object.</param>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // Relies on an IXYGraphDataImport cast. The returned wrapper can be handed back to
            // ImportData, which reads its Instance.
            return new XYImportData(((DalleVex.API.IXYGraphDataImport)Instance).CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// Imports the data from an XyDataImport object into the specified graph trace.
        /// </summary>
        /// <param name="importData">An XyDataImport object.</param>
        public void ImportData(XYImportData importData)
        {
            ((DalleVex.API.IXYGraphDataImport)Instance).ImportData(importData.Instance);
        }

        /// <summary>
        /// Imports the data from the specified XYGraph instance and 
        /// loads it into the specified graph object.
        /// </summary>
        /// <param name="fileName">String representing the path and name of the file 
        /// to import.</param>
        /// <param name="axis">VerticalAxis enumeration value indicating the axis
        /// on which the imported data will be displayed.</param>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((DalleVex.API.IXYGraphDataImport)Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Contains an object that represents the parent measurement object of this computed result.
        /// </summary>
        public Graph Source
        {
            get
            {
                // Relies on an IDerivedResult cast and wraps the parent in a new Graph on each
                // read.
                return new Graph(((DalleVex.API.IDerivedResult)Instance).Source);
            }
        }
    }
}
