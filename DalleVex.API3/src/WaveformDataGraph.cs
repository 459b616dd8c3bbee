using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;


namespace DalleVex.API3
{
    /// <summary>
    ///  A reference to a graph.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    sealed public class WaveformDataGraph
    {
        /// <summary>
        /// Wraps an existing graph instance. Every member forwards to it after casting it to one of
        /// several interfaces. The instance must implement each interface that a called member
        /// uses, or that cast throws InvalidCastException at the call.
        /// </summary>
        internal WaveformDataGraph(DalleVex.API.IWaveformDataGraph instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// Set only by the constructor and never replaced, so every wrapper returned by this class
        /// refers to the same underlying graph.
        /// </summary>
        internal IWaveformDataGraph Instance { get; }
        #region IWavFormDataGraph implementation

        /// <summary>
        /// Method ExportWav saves the waveform data in wave file format.
        /// </summary>
        /// <param name="fileName">The path and filename of the wav file to export.</param>
        /// <param name="audioFileType">The type audio file to create when exporting.</param>
        /// <param name="bitDepth">The bit depth to that data will be saved at. Some audio file types can only hold 16 or 32 bit integer.</param>
        /// <param name="dataType">The data type of the waveform data. Can only be OutputChannelWaveformMonitor.</param>
        /// <param name="dataIndex">The channel number of the OutputChannelWaveformMonitor data to export.</param>
        /// <param name="replaceFileIfExists">If true, replace the file if it exists.</param>
        public void ExportWav(string fileName, API3.FileAudioType audioFileType, 
            API3.SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, 
            int dataIndex, bool replaceFileIfExists)
        {
            // The arguments are passed through unchanged; the checks on file type, bit depth and
            // data type are made by the wrapped instance.
            Instance.ExportWav(fileName, (DalleVex.API.FileAudioType)audioFileType, (DalleVex.API.SavedAcquisitionBitDepthType)bitDepth, (DalleVex.API.SourceDataType)dataType, dataIndex, replaceFileIfExists);
        }
        #endregion
        #region IXYGraph implementation

        /// <summary>
        ///	Return all stored values of the input channel.
        /// </summary>
        /// <param name="ch">
        ///	The index of the input channel.
        /// </param>
        /// <param name="acquisitionNumber">
        ///	The index of the acquisition.
        /// </param>
        /// <param name="xUnit">
        ///	The unit of the x-axis.
        /// </param>
        /// <param name="yUnit">
        ///	The unit of the y-axis.
        /// </param>
        /// <param name="axis">
        ///	The graph axis for which to return the values.
        /// </param>
        /// <returns>
        ///	An array of number pairs, where each pair consists of x- and y-value.
        /// </returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            // The IXYGraph overloads take an acquisition number; the IBaseXYGraph overloads
            // further down have no such argument. Pick the overload by whether a particular
            // acquisition is wanted.
            return ((IXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// The int overload forwards the raw channel number, while the InputChannelIndex overload
        /// above forwards the enum. Both reach the same interface method name.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Without unit strings, the values come back in whatever units the wrapped graph uses by
        /// default.
        /// </summary>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        ///	Return all stored labels of the input channel.
        /// </summary>
        /// <param name="ch">
        ///	The index of the input channel.
        /// </param>
        /// <param name="acquisitionNumber">
        ///	The index of the acquisition.
        /// </param>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        ///	Return all stored x-values of the input channel.
        /// </summary>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        ///	Return all stored x-values of the input channel.
        /// </summary>
        ///	<param name="unit"> 
        ///	The unit of the x-values.
        /// </param>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        ///	Return all stored y-values of the input channel.
        /// </summary>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        ///	Return all stored y-values of the input channel.
        /// </summary>
        ///	<param name="unit"> 
        ///	The unit of the y-values.
        /// </param>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            // Each call builds a new XYValues wrapper around the returned data.
            return new XYValues(((IXYGraph)this.Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }
        /// <summary>
        /// numberOfGraphPoints and pointCount are passed through as given. Their meaning as a pair
        /// is decided by the wrapped graph, as with NumberOfDataPoints and NumberOfDataPointsCount.
        /// </summary>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            return new XYValues(((IXYGraph)this.Instance).GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }
        /// <summary>
        /// Lets a caller check an axis before reading it through the Get* methods.
        /// </summary>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return ((IXYGraph)this.Instance).HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        #endregion
        #region IXYGraphWithLimits implementation
        /// <summary>
        ///	 If true, the overall limits are displayed instead of the limits of the first input channel.
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            get
            {
                // Reads and writes go directly to the wrapped graph; nothing is cached here.
                return ((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel;
            }
            set
            {
                ((IXYGraphWithLimits)this.Instance).TrackFirstLimitChannel = value;
            }
        }
        /// <summary>
        ///	The lower graph limit. 
        /// </summary>
        public GraphLimit LowerLimit
        {
            get
            {
                // Every read creates a new GraphLimit wrapper. Two reads give different objects
                // that refer to the same limit, so do not compare them by reference.
                return new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimit);
            }
        }
        /// <summary>
        ///	The upper graph limit. 
        /// </summary>
        public GraphLimit UpperLimit
        {
            get
            {
                return new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimit);
            }
        }
        /// <summary>
        ///	The lower graph limit. 
        /// </summary>
        public GraphLimit LowerLimitRight
        {
            get
            {
                // This is the limit for the right axis; the doc comment is the same as for
                // LowerLimit.
                return new GraphLimit(((IXYGraphWithLimits)this.Instance).LowerLimitRight);
            }
        }
        /// <summary>
        ///	The upper graph limit. 
        /// </summary>
        public GraphLimit UpperLimitRight
        {
            get
            {
                // This is the limit for the right axis; the doc comment is the same as for
                // UpperLimit.
                return new GraphLimit(((IXYGraphWithLimits)this.Instance).UpperLimitRight);
            }
        }

        public FailureConditionType FailureCondition
        {
            get
            {
                return (FailureConditionType)((IXYGraphWithLimits)this.Instance).FailureCondition;
            }
            set
            {
                ((IXYGraphWithLimits)this.Instance).FailureCondition = (DalleVex.API.FailureConditionType)value;
            }
        }

        /// <summary>
        ///	Method ClearLimits deletes all graph limits.
        /// </summary>
        public void ClearLimits()
        {
            ((IXYGraphWithLimits)this.Instance).ClearLimits();
        }
        #endregion
        #region IBaseXYGraph implementation
        /// <summary>
        ///	If true, the cursors will be displayed.
        /// </summary>
        public bool ShowCursors
        {
            get
            {
                return ((IBaseXYGraph)this.Instance).ShowCursors;
            }
            set
            {
                ((IBaseXYGraph)this.Instance).ShowCursors = value;
            }
        }
        /// <summary>
        ///	The x-axis position cursor difference.
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get
            {
                // A new wrapper is created on every read, so repeated reads allocate again.
                return new DeltaCursor(((IBaseXYGraph)this.Instance).DeltaCursor);
            }
        }
        /// <summary>
        ///	The primary XY cursor. 
        /// </summary>
        public XYCursor PrimaryCursor
        {
            get
            {
                // A new XYCursor is created on every read. Keep a single instance when making
                // several changes to it.
                return new XYCursor(((IBaseXYGraph)this.Instance).PrimaryCursor);
            }
        }
        /// <summary>
        ///	The secondary XY cursor. 
        /// </summary>
        public XYCursor SecondaryCursor
        {
            get
            {
                return new XYCursor(((IBaseXYGraph)this.Instance).SecondaryCursor);
            }
        }
        /// <summary>
        ///	Reference to the left graph axis.
        /// </summary>
        public GraphAxis LeftAxis
        {
            get
            {
                // Every read wraps the axis again. LeftAxis, RightAxis, XAxis and YAxis each cast
                // to their own interface.
                return new GraphAxis(((IBaseXYGraph)this.Instance).LeftAxis);
            }
        }
        /// <summary>
        ///	Reference to the right graph axis.
        /// </summary>
        public GraphAxis RightAxis
        {
            get
            {
                return new GraphAxis(((IBaseXYGraph)this.Instance).RightAxis);
            }
        }
        /// <summary>
        ///	Indicates whether the graph has a right graph axis defined (e.g. for fixed frequency graphs).
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            get
            {
                return ((IBaseXYGraph)this.Instance).IsRightAxisResultDefined;
            }
        }
        /// <summary>
        ///	If IsRightAxisResultDefined this contains the result definition for the right graph axis.
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            get
            {
                // Wrapped without first checking IsRightAxisResultDefined. Check that property
                // before relying on the result.
                return new DynamicResultGraph(((IBaseXYGraph)this.Instance).RightAxisResult);
            }
        }
        /// <summary>
        ///	Indicates whether the graph that is directly assigned to the Result object is a right
        /// axis result of a graph with an other result (e.g. when the Result object contains a magnitude result graph
        /// of a fixed frequency measurement).
        /// </summary>
        public bool IsRightAxisResult
        {
            get
            {
                return ((IBaseXYGraph)this.Instance).IsRightAxisResult;
            }
        }
        /// <summary>
        ///	The the vertical graph axis type.
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            get
            {
                return (VerticalAxis)((IBaseXYGraph)this.Instance).VerticalAxisType;
            }
        }
        /// <summary>
        ///	Return all stored values of the input channel.
        /// </summary>
        /// <param name="ch">
        ///	The index of the input channel.
        /// </param>
        /// <param name="xUnit">
        ///	The unit of the x-axis.
        /// </param>
        /// <param name="yUnit">
        ///	The unit of the y-axis.
        /// </param>
        /// <param name="axis">
        ///	The graph axis for which to return the values.
        /// </param>
        /// <returns>
        ///	An array of number pairs, where each pair consists of x- and y-value.
        /// </returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            // These overloads have no acquisition argument and go through IBaseXYGraph rather than
            // IXYGraph.
            return ((IBaseXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        ///	Return all stored labels of the input channel.
        /// </summary>
        /// <param name="ch">
        ///	The index of the input channel.
        /// </param>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        ///	Return all stored x-values of the input channel.
        /// </summary>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        ///	Return all stored x-values of the input channel.
        /// </summary>
        ///	<param name="unit"> 
        ///	The unit of the x-values.
        /// </param>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        ///	Return all stored y-values of the input channel.
        /// </summary>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }


        /// <summary>
        ///	Return all stored y-values of the input channel.
        /// </summary>
        ///	<param name="unit"> 
        ///	The unit of the y-values.
        /// </param>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
      
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        ///	Return all stored x-values of the input channel.
        /// </summary>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            // GetAllXValues and GetAllYValues forward to methods separate from GetXValues and
            // GetYValues. The difference between them is decided by the wrapped graph.
            return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        ///	Return all stored x-values of the input channel.
        /// </summary>
        ///	<param name="unit"> 
        ///	The unit of the x-values.
        /// </param>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        ///	Return all stored y-values of the input channel.	
        /// </summary>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        ///	Return all stored y-values of the input channel.
        /// </summary>
        ///	<param name="unit"> 
        ///	The unit of the y-values.
        /// </param>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return ((IBaseXYGraph)this.Instance).GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        ///	Exports the data points of the graph to a file using the specified exporter. <br />
        /// The file has to be unlocked.
        /// </summary>
        /// <param name="fileName">
        ///	The full path of the files to export.
        /// </param>
        /// <param name="exportSpecification">
        ///	The export specification in XML format.
        /// </param>
        /// <param name="selectedChannels">
        ///	Determines whether a channel will be exported.
        /// </param>
        public void ExportData(string fileName, string exportSpecification, [In]ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// selectedChannels is declared [In] ref so COM clients can pass the array by reference.
        /// Because of [In], changes made by the callee are not marshalled back to the caller.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In]ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// append is forwarded as given. Whether an existing file is extended or replaced depends
        /// on this flag in the wrapped exporter.
        /// </summary>
        public void ExportData(string fileName, string exportSpecification, [In]ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            ((IBaseXYGraph)this.Instance).ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        ///	Defines the visibility of channels in the view.
        /// </summary>
        /// <param name="ch">
        ///	The index of the input channels.
        /// </param>
        /// <param name="visible">
        ///	The visibility state of the channel.
        /// </param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            ((IBaseXYGraph)this.Instance).SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }
        /// <summary>
        /// The int overload forwards the channel number without any range check.
        /// </summary>
        public void SetChannelVisible(int ch, bool visible)
        {
            ((IBaseXYGraph)this.Instance).SetChannelVisible(ch, visible);
        }
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return ((IBaseXYGraph)this.Instance).GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }
        public bool GetChannelVisible(int ch)
        {
            return ((IBaseXYGraph)this.Instance).GetChannelVisible(ch);
        }

        /// <summary>
        ///	Part of Simple API technology: Defines the result of a graph for which the right graph axis should be used.
        /// </summary>
        /// <param name="resultType">
        ///	The result type of the fixed frequency graph.
        /// </param>
        ///	<seealso cref="IGraph.Result" />
        ///	<seealso cref="CreateFixedFrequencyParameterSet(FrequencyValue)" />
        ///	<seealso cref="CreateFixedFrequencyListParameterSet(FrequencySweepMode,Int32,FrequencyValue,FrequencyValue,Boolean,FixedFrequencyListSpecificationType,IFrequencyList)" />
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType.ToMeasurementResultType());
        }
        /// <summary>
        /// The public enum is turned into the internal result type before the call. An enum value
        /// that ToMeasurementResultType cannot map fails there.
        /// </summary>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            ((IBaseXYGraph)this.Instance).DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        ///	The Simple API technology: Clears the right axis result.
        /// </summary>
        public void ClearRightAxisResult()
        {
            ((IBaseXYGraph)this.Instance).ClearRightAxisResult();
        }

        /// <summary>
        ///	Part of Simple API technology: Defines the result of a graph for which the right graph axis should be used.
        /// </summary>
        /// <param name="resultType">
        ///	The result type of the fixed frequency graph.
        /// </param>
        ///	<seealso cref="IGraph.Result" />
        ///	<seealso cref="CreateFixedFrequencyParameterSet(FrequencyValue)" />
        ///	<seealso cref="CreateFixedFrequencyListParameterSet(FrequencySweepMode,Int32,FrequencyValue,FrequencyValue,Boolean,FixedFrequencyListSpecificationType,IFrequencyList)" />
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Both result types are converted with ToMeasurementResultType before forwarding;
        /// sourceResultInput is passed through unchanged.
        /// </summary>
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, 
            TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            ((IBaseXYGraph)this.Instance).DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), 
                (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }
        #endregion
        #region IXYGraphSettings implementation

        /// <summary>
        ///	Reference to the graph X axis.
        /// </summary>
        public GraphAxis XAxis
        {
            get
            {
                // XAxis and YAxis come from IXYGraphSettings, while LeftAxis and RightAxis come
                // from IBaseXYGraph.
                return new GraphAxis( ((IXYGraphSettings)this.Instance).XAxis);
            }
        }
        /// <summary>
        ///	Reference to the graph Y axis.
        /// </summary>
        public GraphAxis YAxis
        {
            get
            {
                return new GraphAxis(((IXYGraphSettings)this.Instance).YAxis);
            }
        }

        /// <summary>
        ///	If true, the legend box is visible. 
        /// </summary>
        public bool LegendVisible
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).LegendVisible;
            }
            set
            {
                ((IXYGraphSettings)this.Instance).LegendVisible = value;
            }
        }
        /// <summary>
        ///	If true, the markers are displayed, if false any markers will be hidden. 
        /// </summary>
        public bool ShowMarkers
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ShowMarkers;
            }
            set
            {
                ((IXYGraphSettings)this.Instance).ShowMarkers = value;
            }
        }
        /// <summary>
        ///	If true, the x-value markers are displayed.
        /// </summary>
        public bool ShowXLabels
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ShowXLabels;
            }
            set
            {
                ((IXYGraphSettings)this.Instance).ShowXLabels = value;
            }
        }
        /// <summary>
        ///	If true, the y-value markers are displayed.
        /// </summary>
        public bool ShowYLabels
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ShowYLabels;
            }
            set
            {
                ((IXYGraphSettings)this.Instance).ShowYLabels = value;
            }
        }
        ///	<summary>
        ///	Specifies which graph status indicators should be displayed.
        ///	</summary>
        public ShowIndicatorsType ShowIndicators
        {
            get
            {
                return (ShowIndicatorsType)((IXYGraphSettings)this.Instance).ShowIndicators;
            }
            set
            {
                ((IXYGraphSettings)this.Instance).ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
            }
        }
        /// <summary>
        ///	The number of points per frequency or the total number of points depending on the NumberOfDataPointsCount 
        /// value.
        ///	</summary>
        ///	<seealso cref="NumberOfDataPointsCount" />
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return (NumberOfGraphPoints)((IXYGraphSettings)this.Instance).NumberOfDataPoints;
            }
            // Set this together with NumberOfDataPointsCount, because the meaning of the count
            // depends on this value.
            set
            {
                ((IXYGraphSettings)this.Instance).NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
            }
        }
        /// <summary>
        ///	 The number of points per frequency or the total number of points depending on the NumberOfDataPoints value.<br/>
        ///<br/>
        ///The number of frequencies in the frequency sweep. <br/>
        ///The number of points in the frequency sweep.<br/>
        ///	</summary>
        ///	<seealso cref="NumberOfDataPoints" />
        public int NumberOfDataPointsCount
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount;
            }
            set
            {
                ((IXYGraphSettings)this.Instance).NumberOfDataPointsCount = value;
            }
        }
        /// <summary>
        ///	The number of acquisitions.
        /// </summary>
        public int AcquisitionCount
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).AcquisitionCount;
            }
        }
        /// <summary>
        ///	The number of channels in the input channel list.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ChannelCount;
            }
        }
        /// <summary>
        /// Gets the channel names for the graph.
        /// </summary>
        public string[] ChannelNames
        {
            get
            {
                return ((IXYGraphSettings)this.Instance).ChannelNames;
            }
        }

        /// <summary>
        ///	Resets the x- and y-viewport to the maximum ranges.
        /// </summary>
        public void FitDataToView()
        {
            ((IXYGraphSettings)this.Instance).FitDataToView();
        }
        /// <summary>
        ///	Gets the automatically or manually selected trace styles for the specified graph. 
        /// </summary>
        /// <param name="dataType">
        ///	The XY graph data source type.
        /// </param>
        /// <param name="dataIndex">
        ///	The index of the data object of dataType. Only relevant if dataType is not OverallResult.
        /// </param>
        /// <param name="axis">
        ///	The graph axis.
        /// </param>
        /// <returns>
        ///	A list of XYTraceStyle instances.
        /// </returns>
        ///	<seealso cref="XYTraceStyle" />
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The returned collection is a new wrapper around the list returned by the wrapped
            // graph.
            return new XYTraceStyleCollection(((IXYGraphSettings)this.Instance).GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }

        /// <summary>
        ///	The Simple API technology:  Clears data in the i-th result window.
        /// </summary>
        /// <param name="index">
        ///	The data index. 
        /// </param>
        public void ClearData(int index)
        {
            ((IXYGraphSettings)this.Instance).ClearData(index);
        }
        /// <summary>
        ///	Technology: Clears data in a specific result window. The result window is determined by the type of 
        /// source data and its cound.
        /// </summary>
        /// <param name="dataType">
        ///	The data model source data type.
        /// </param>
        /// <param name="index">
        ///	The index of the data object of dataType. 
        /// </param>
        public void ClearData(SourceDataType dataType, int index)
        {
            ((IXYGraphSettings)this.Instance).ClearData((DalleVex.API.SourceDataType)dataType, index);
        }

        /// <summary>
        ///	Technology: Retrieves the data type of the index-th graph.
        /// </summary>
        /// <param name="index">
        ///	The graph index. 
        /// </param>
        public SourceDataType GetDataType(int index)
        {
            // Used with GetDataIndex to find the (dataType, dataIndex) pair for the graph at a
            // given position. That pair is what ClearData, GetData and ExportData accept.
            return (SourceDataType)((IXYGraphSettings)this.Instance).GetDataType(index);
        }

        /// <summary>
        ///	Technology Simple: Retrieves the data index of the index-th graph.
        /// </summary>
        /// <param name="index">
        ///	The archive index. 
        /// </param>
        public int GetDataIndex(int index)
        {
            return ((IXYGraphSettings)this.Instance).GetDataIndex(index);
        }

        #endregion
        #region IGraph implementation
        /// <summary>
        ///	True, if the graph is visible in any layout. 
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return ((IGraph)this.Instance).IsVisible;
            }
        }
        /// <summary>
        ///	Reference to the graph title.
        /// </summary>
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(((IGraph)this.Instance).Title);
            }
        }
        /// <summary>
        ///	Reference to the result description.
        /// </summary>
        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(((IGraph)this.Instance).Result);
            }
        }

        public TelviRixInputSelection Input
        {
            get
            {
                return (TelviRixInputSelection)((IGraph)this.Instance).Input;
            }
        }
        /// <summary>
        ///	A list of derived result types for the current graph. If the current graph is a not a top level graph
        /// (e.g. a messages graph), at empty array is returned.
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Converts each internal result type to the public enum one at a time. An empty
                // source gives an empty array, never null.
                List<MeasurementResultTypeEnum> apiTypes = new List<MeasurementResultTypeEnum>();
                // The source is enumerated on every read, so each read returns a fresh array.
                foreach (var type in ((IGraph)this.Instance).DerivedResultTypes)
                {
                    apiTypes.Add(type.ToEnum());
                }
                return apiTypes.ToArray();
            }
        }
        /// <summary>
        ///	The names of the derived result types for the current graph.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            get
            {
                return ((IGraph)this.Instance).DerivedResultTypeNames; 
            }
        }
        /// <summary>
        ///	Time of the last data modification. <br />
        /// For generated reports this is time of the last measurement.
        /// </summary>
        public DateTime TimeStamp
        {
            get
            {
                return ((IGraph)this.Instance).TimeStamp;
            }
        }
        /// <summary>
        ///	An optional message that will be navigatable in the FenmeVio  user interface.
        /// </summary>
        public string Message
        {
            get
            {
                return ((IGraph)this.Instance).Message;
            }
        }
        /// <summary>
        ///	Selects the graph in the FenmeVio  user interface.
        /// </summary>
        public void Show()
        {
            ((IGraph)this.Instance).Show();
        }

        /// <summary>
        ///	Saves the graph as an image file.
        /// </summary>
        /// <param name="filename">
        ///	The fully qualified name of the file, including the directory path and the file extension. 
        /// If the directory does not exist, an exception is thrown.
        /// </param>
        /// <param name="type">
        ///	The image file format.
        /// </param>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)this.Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }
        /// <summary>
        ///	Saves the last generated global report data.
        /// </summary>
        /// <param name="fileName">
        ///	The report file.
        /// </param>
        /// <param name="format">
        ///	The ReportExportFormat to be used.
        /// </param>
        ///	<seealso cref="SaveGraphImage" />
        ///	<seealso cref="SequenceExecutive.GenerateReport" />
        ///	<seealso cref="SequenceExecutive.GenerateReportForNewResult" />
        ///	<seealso cref="SequenceExecutive.GenerateReportForPrefix" />
        ///	<seealso cref="SequenceExecutive.GenerateReportForSerialNumber" />
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)this.Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        /// <summary>
        ///	Copies the graph view into the Windows clipboard. 
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)this.Instance).CopyToClipboard();
        }

        /// <summary>
        ///	Adds a result view of the specified instance to the parent graph.
        /// </summary>
        /// <param name="derivedResultType">
        ///	The desired result type.
        /// </param>
        /// <returns>
        ///	The  Graph that encapsulates the derived result type of the current graph.
        /// </returns>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The result is wrapped as Graph, not as WaveformDataGraph, so the caller gets the
            // general graph wrapper.
            return new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }
        /// <summary>
        ///	Adds a result view of the specified instance to the parent graph.
        /// </summary>
        /// <param name="derivedResultTypeName">
        ///	The name of a desired result type.
        /// </param>
        /// <returns>
        ///	The  Graph object that encapsulates the specified derived result type. If the graph already exists,
        /// the existing graph is returned.
        /// </returns>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // The name is passed through as given. An existing derived graph may be returned, but
            // it is still wrapped in a new Graph object.
            return new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));
        }
        /// <summary>
        ///	 Sets the zoom and pan factors to the standard values.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)this.Instance).SetZoomPanToOriginal();
        }
        ///	<summary>
        ///	The name of the graph as it appears in the FenmeVio user interface.
        ///	</summary>
        ///	<seealso cref="SequenceExecutive.ItemByName" />
        public string Name
        {
            get
            {
                // Name, IsValid, ViewType, Checked, IsSource and IsDerived cast to
                // ISequenceResultGraph, not IGraph, even though they sit in the IGraph region.
                return ((ISequenceResultGraph)this.Instance).Name;
            }
            set
            {
                ((ISequenceResultGraph)this.Instance).Name = value;
            }
        }
        /// <summary>
        ///	If true, the result view is valid.
        ///	</summary>
        public bool IsValid
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).IsValid;
            }
        }
        /// <summary>
        ///	The type of the result graph.
        /// </summary>
        public MeasurementResultTypeEnum ViewType
        {
            get
            {
                // Converted back from the internal type with ToEnum; this is the reverse of the
                // conversion used by AddDerivedResult.
                return ((ISequenceResultGraph)this.Instance).ViewType.ToEnum();
            }
        }
        /// <summary>
        ///	If True, show all channels in graph. This is the same as the Show check box under the graph legend in the TelviRix user interface.
        ///	</summary>
        public bool Checked
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).Checked;
            }
            set
            {
                ((ISequenceResultGraph)this.Instance).Checked = value;
            }
        }
        /// <summary>
        ///	Property IsSource indicates whether this is a source result graph.
        /// </summary>
        public bool IsSource
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).IsSource;
            }
        }
        /// <summary>
        ///	Property IsDerived indicates whether this is a derived result graph.
        /// </summary>
        public bool IsDerived
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).IsDerived;
            }
        }
        #endregion
        #region IDockableWindowBase implementation
        public bool IsDocked
        {
            get
            {
                // The IDockableWindowBase members need the wrapped instance to implement that
                // interface as well.
                return ((IDockableWindowBase)this.Instance).IsDocked;
            }
        }

        /// <summary>
        ///	Technology API: Docks the window.
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)this.Instance).Dock();
        }
        /// <summary>
        ///	Technology API: Undocks the window.
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)this.Instance).Undock();
        }
        #endregion
        #region IXYGraphExport implementation
        /// <summary>
        ///	 Returns the export formats available for XY graphs.
        /// </summary>
        public string[] ExportDataSpecifications
        {
            get
            {
                return ((IXYGraphExport)this.Instance).ExportDataSpecifications;
            }
        }

        /// <summary>
        ///	The export specification in XML format.
        /// </summary>
        public string ExportSpecification
        {
            get
            {
                return ((IXYGraphExport)this.Instance).ExportSpecification;
            }
            set
            {
                ((IXYGraphExport)this.Instance).ExportSpecification = value;
            }
        }

        /// <summary>
        ///	Creates a Graph Data Export Specification object using the TelviRix default graph data export specification.
        /// </summary>
        /// <returns>
        ///	Returns a new (modifyable) Graph Data Export Specification object.
        /// </returns>
        /// <seealso cref="IXYGraphExport::CreateExportSpecification"/>.
        public XyDataExportSpecification CreateExportSpecification()
        {
            // Returns a new wrapper each time; changes made to it affect the graph only if the
            // wrapped object is shared with the graph.
            return new XyDataExportSpecification(((IXYGraphExport)this.Instance).CreateExportSpecification());
        }

        /// <summary>
        ///	Exports data from the XY graph to the specified format with the default settings. Wave files are 
        /// exported in bit depth 32.
        /// </summary>
        /// <param name="fileName">
        ///	The file name of exported file, including the full or relative path.
        /// </param>
        /// <param name="xUnit">
        ///	X-Unit of file.
        /// </param>
        /// <param name="yUnit">
        ///	Y-Unit of file.
        /// </param>
        /// <exception cref="ApiArgumentException">
        ///	If an unknown file format given. 
        /// </exception>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit);
        }
        /// <summary>
        ///	Exports data from the XY graph to the specified format with the default settings. Wave files are 
        /// exported in bit depth 32.
        /// </summary>
        /// <param name="fileName">
        ///	The file name of exported file, including the full or relative path.
        /// </param>
        /// <param name="xUnit">
        ///	X- Unit of file.
        /// </param>
        /// <param name="yUnit">
        ///	Y- Unit of file.
        /// </param>
        /// <param name="dataType">
        ///	The measured data type.
        /// </param>
        /// <param name="dataIndex">
        ///	 index of measured data.
        /// </param>
        /// <exception cref="ApiArgumentException">
        ///	If an unknown file format given. 
        /// </exception>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }
        /// <summary>
        /// Same as the five-argument overload, plus a choice of vertical axis.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, 
            VerticalAxis axis)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }
        /// <summary>
        /// Same as the six-argument overload, plus the append flag.
        /// </summary>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex,
            VerticalAxis axis, bool append)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        ///	Loads an existing export specification.
        /// </summary>
        /// <param name="FileName">
        ///	The name of the export specification file.
        /// </param>
        /// <param name="replaceIfExists">
        ///	If true, an existing file will be silently replaced.
        /// </param>
        /// <returns>
        ///	Returns a new export specification object.
        /// </returns>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // Both arguments are forwarded unchanged; how replaceIfExists acts on loading is
            // decided by the wrapped instance.
            return new XyDataExportSpecification(((IXYGraphExport)this.Instance).LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        ///	Exports data of the XY graph to the specified format using the specified export specification.
        /// </summary>
        /// <param name="fileName">
        ///	The file name of exported file, including the full or relative path.
        /// </param>
        /// <param name="exportSpecification">
        ///	The export specification in XML format.
        /// </param>
        /// <exception cref="ApiArgumentException">
        ///	If an unknown file format given. 
        /// </exception>
        public void ExportData(string fileName, string exportSpecification)
        {
            ((IXYGraphExport)this.Instance).ExportData(fileName, exportSpecification);
        }
        #endregion
        #region IXYGraphDataImport implementation
        /// <summary>
        ///	Technology API: Adds a set of points to the current instance.
        /// </summary>
        /// <param name="xUnit">
        ///	The unit of X axis data.
        /// </param>
        /// <param name="yUnit">
        ///	The unit of Y axis data.
        /// </param>
        /// <returns>
        ///	Returns a new XYImportData object that can be modified an imported to the given instance.
        /// </returns>
        /// <seealso cref="IXYGraphDataImport::ImportData" />.
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            // The units given here apply to the returned import object; fill that object, then
            // pass it to ImportData.
            return new XYImportData(((IXYGraphDataImport)this.Instance).CreateImportDataObject(xUnit, yUnit));
        }
        /// <summary>
        ///	Technology API: Imports a set of points into the current instance.
        /// </summary>
        /// <param name="importData">
        ///	An XYImportData object.
        /// </param>
        /// <seealso cref="IXYGraphDataImport::CreateImportDataObject" />.
        public void ImportData(XYImportData importData)
        {
            ((IXYGraphDataImport)this.Instance).ImportData(importData.Instance);
        }
        /// <summary>
        /// This overload reads points from a file onto one vertical axis instead of taking an
        /// XYImportData object.
        /// </summary>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            ((IXYGraphDataImport)this.Instance).ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
        #endregion
    }
}
