using DalleVex.API;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace DalleVex.API3
{
    /// <summary>
    /// The graph of the acquired waveform for PESQ.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class PesqAcquiredWaveformGraph
    {
        /// <summary>
        /// Every member of this class forwards to this interface. It is set once in the constructor
        /// and never reassigned, so the wrapper and the underlying graph stay paired for the
        /// wrapper's whole life.
        /// </summary>
        internal IPesqAcquiredWaveformGraph Instance { get; }

        /// <summary>
        /// The constructor is internal, so COM and automation clients cannot create this graph
        /// themselves. They only receive it from code in this assembly that already holds the
        /// underlying interface. The constructor does not check for null, so a null instance only
        /// fails on the first member call.
        /// </summary>
        internal PesqAcquiredWaveformGraph(IPesqAcquiredWaveformGraph instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// The visible value for the dropouts graph for PESQ on the acquired waveform
        /// </summary>
        public bool ShowDropouts
        {
            get
            {
                return Instance.ShowDropouts;
            }
            set
            {
                Instance.ShowDropouts = value;
            }
        }

        /// <summary>
        /// Writes uncompressed audio data to the hard disk in Microsoft's riff .WAV format
        /// </summary>
        /// <param name="fileName">Name of .WAV file with complete path</param>
        /// <param name="audioFileType">Either firrlXArrangementMono or firrlXArrangementDoubleMono</param>
        /// <param name="bitDepth">Bit dept accuracy of saved data</param>
        /// <param name="dataType">Selects one of the three GraphDataTypeSelect options (AVERAGE, STORAGE, or FFT)</param>
        /// <param name="dataIndex">Is the zero indexed number of the data in question to export to the file</param>
        /// <param name="replaceFileIfExists">Select whether or not to overwrite an existing file using fileName</param>
        public void ExportWav(string fileName, FileAudioType audioFileType, SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists)
        {
            Instance.ExportWav(fileName, (DalleVex.API.FileAudioType)audioFileType, (DalleVex.API.SavedAcquisitionBitDepthType)bitDepth, (DalleVex.API.SourceDataType)dataType, dataIndex, replaceFileIfExists);
        }

        /// <summary>
        /// Reads all XY data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <returns>An array of all X and Y values</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <returns>An array of all X and Y values</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X and Y values</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X and Y values</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY text data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <returns>An array of all X and Y values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY text data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <returns>An array of all X and Y values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText(ch, acquisitionNumber, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY text data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X and Y values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY text data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X and Y values</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }              

        /// <summary>
        /// Reads all X data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>        
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X values</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>        
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X values</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X values</returns>
        public double[] GetXValues(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X values</returns>
        public double[] GetXValues(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X text for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X values as formatted text</returns>
        public string[] GetXText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X text for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X values as formatted text</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X text for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X values as formatted text</returns>
        public string[] GetXText(int ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXText(ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X text for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all X values as formatted text</returns>
        public string[] GetXText(InputChannelIndex ch, int acquisitionNumber, string xUnit, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, xUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all Y values</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all Y values</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all Y values</returns>
        public double[] GetYValues(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all Y values</returns>
        public double[] GetYValues(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y text for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all Y values formatted as text strings</returns>
        public string[] GetYText(int ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYText(ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y text for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all Y values formatted as text strings</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y text for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all Y values formatted as text strings</returns>
        public string[] GetYText(int ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYText(ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y text for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="acquisitionNumber">The zero-based index of the acquisition</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <param name="axis">The Axis that we want to take the measure from</param>
        /// <returns>An array of all Y values formatted as text strings</returns>
        public string[] GetYText(InputChannelIndex ch, int acquisitionNumber, string yUnit, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, acquisitionNumber, yUnit, (DalleVex.API.VerticalAxis)axis);
        }        

        /// <summary>
        /// Gets the measurement data and measurement units for a single graph trace.
        /// </summary>
        /// <param name="dataType">The Graph Input Type that we want to take the measure from</param>
        /// <param name="dataIndex">The zero-based index of the result</param>
        /// <returns>An XYValues object</returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex)
        {
            // A new XYValues wrapper is built on every call. Two calls therefore give two separate
            // wrapper objects, even when they cover the same trace.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex));
        }

        /// <summary>
        /// Gets the measurement data and measurement units for a single graph trace.
        /// </summary>
        /// <param name="dataType">The Graph Input Type that we want to take the measure from</param>
        /// <param name="dataIndex">The zero-based index of the result</param>
        /// <param name="numberOfGraphPoints">The number of points in the trace that are returned. This parameter will be ignored if pointCount is 0. Note that being able to set the number of data points to use in the returned data is limited to a small subset of Graph objects.</param>
        /// <param name="pointCount">Either 2048 or 4096 if numberOfGraphPoints is GraphPointCount. Any value is acceptable if numberOfGraphPoints is GraphPointCount2N</param>
        /// <returns>An XYValues object</returns>
        public XYValues GetData(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            // The point count is passed through unchanged. By this method's own documentation it
            // is ignored when pointCount is 0, and it only has effect for the few graph types that
            // support a chosen number of points.
            return new XYValues(Instance.GetData((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount));
        }

        /// <summary>
        /// Gets whether any of the channels shown in a graph uses the specified axis.
        /// </summary>
        /// <param name="dataType">The Graph Input Type that we want to take the measure from</param>
        /// <param name="dataIndex">The zero-based index of the result</param>
        /// <param name="axis">The axis to look for</param>
        /// <returns>True if the graph displays data for the specified axis, False if not.</returns>
        public bool HasDataOnAxis(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            return Instance.HasDataOnAxis((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// If true, the limits will be copied from the first channel to the second channel. If false, the second channel's limits are independent and do not track the first's.
        /// </summary>
        public bool TrackFirstLimitChannel
        {
            get
            {
                return Instance.TrackFirstLimitChannel;
            }
            set
            {
                Instance.TrackFirstLimitChannel = value;
            }
        }

        /// <summary>
        /// The lower limit for magnitude responses as defined under GraphsSetLimitPanel
        /// </summary>
        public GraphLimit LowerLimit
        {
            get
            {
                // Each read of a limit property builds a fresh GraphLimit wrapper. Callers that
                // compare references should not expect the same object back twice.
                return new GraphLimit(Instance.LowerLimit);
            }
        }

        /// <summary>
        /// The upper limit for magnitude responses as defined under GraphsSetLimitPanel
        /// </summary>
        public GraphLimit UpperLimit
        {
            get
            {
                return new GraphLimit(Instance.UpperLimit);
            }
        }

        /// <summary>
        /// The lower limit for magnitude responses as defined under GraphsSetLimitPanel
        /// </summary>
        public GraphLimit LowerLimitRight
        {
            get
            {
                return new GraphLimit(Instance.LowerLimitRight);
            }
        }

        /// <summary>
        /// The upper limit for magnitude responses as defined under GraphsSetLimitPanel
        /// </summary>
        public GraphLimit UpperLimitRight
        {
            get
            {
                return new GraphLimit(Instance.UpperLimitRight);
            }
        }

        /// <summary>
        /// This allows for user customization of which failure condition to use when failures are detected during sweep or limit mask testing.
        /// </summary>
        public FailureConditionType FailureCondition
        {
            get
            {
                return (FailureConditionType)Instance.FailureCondition;
            }
            set
            {
                Instance.FailureCondition = (DalleVex.API.FailureConditionType)value;
            }
        }

        /// <summary>
        /// Clears any set limits.
        /// </summary>
        public void ClearLimits()
        {
            Instance.ClearLimits();
        }

        /// <summary>
        /// Show or hide XY graph cursors
        /// </summary>
        public bool ShowCursors
        {
            get
            {
                return Instance.ShowCursors;
            }
            set
            {
                Instance.ShowCursors = value;
            }
        }

        /// <summary>
        /// The delta XY graph cursor
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get
            {
                // The three cursor getters, this one and the two below, each wrap the underlying
                // cursor again on every access. No wrapper is cached in this class.
                return new DeltaCursor(Instance.DeltaCursor);
            }
        }

        /// <summary>
        /// The primary XY graph cursor
        /// </summary>
        public XYCursor PrimaryCursor
        {
            get
            {
                return new XYCursor(Instance.PrimaryCursor);
            }
        }

        /// <summary>
        /// The secondary XY graph cursor
        /// </summary>
        public XYCursor SecondaryCursor
        {
            get
            {
                return new XYCursor(Instance.SecondaryCursor);
            }
        }

        /// <summary>
        /// Left Y-axis
        /// </summary>
        public GraphAxis LeftAxis
        {
            get
            {
                return new GraphAxis(Instance.LeftAxis);
            }
        }

        /// <summary>
        /// Right Y-axis
        /// </summary>
        public GraphAxis RightAxis
        {
            get
            {
                return new GraphAxis(Instance.RightAxis);
            }
        }

        /// <summary>
        /// Returns true if the right axis result is defined. 
        /// </summary>
        public bool IsRightAxisResultDefined
        {
            get
            {
                return Instance.IsRightAxisResultDefined;
            }
        }

        /// <summary>
        /// If a result has been defined for the right axis, then RightAxisResult will return that result. If not, use IsRightAxisResultDefined to define a new right axis result.
        /// </summary>
        public DynamicResultGraph RightAxisResult
        {
            get
            {
                // The result is wrapped even when no right-axis result has been defined. Callers
                // are documented to check IsRightAxisResultDefined first.
                return new DynamicResultGraph(Instance.RightAxisResult);
            }
        }

        /// <summary>
        /// True if the specified result was enabled using one of the DefineRightAxisResult methods.
        /// </summary>
        public bool IsRightAxisResult
        {
            get
            {
                return Instance.IsRightAxisResult;
            }
        }

        /// <summary>
        /// Gets the default right y axis type
        /// </summary>
        public VerticalAxis VerticalAxisType
        {
            get
            {
                return (VerticalAxis)Instance.VerticalAxisType;
            }
        }

        /// <summary>
        /// Reads all XY data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <returns>An array of all x and y values</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <returns>An array of all x and y values</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetValues(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <returns>An array of all x and y values</returns>
        public DalleVex.API.GraphPoint[] GetValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <returns>An array of all x and y values</returns>
        public DalleVex.API.GraphPoint[] GetValues(int ch, VerticalAxis axis)
        {
            return Instance.GetValues(ch, (DalleVex.API.VerticalAxis)axis);
        }  

        /// <summary>
        /// Reads all XY text data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <returns>An array of all x and y values as formatted text</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY text data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <returns>An array of all x and y values as formatted text</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, string xUnit, string yUnit, VerticalAxis axis)
        {
            return Instance.GetText(ch, xUnit, yUnit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY text data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <returns>An array of all x and y values as formatted text</returns>
        public DalleVex.API.GraphStringPoint[] GetText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all XY text data for the specified channel and acquisition number. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <returns>An array of all x and y values as formatted text</returns>
        public DalleVex.API.GraphStringPoint[] GetText(int ch, VerticalAxis axis)
        {
            return Instance.GetText(ch, (DalleVex.API.VerticalAxis)axis);
        }        

        /// <summary>
        /// Reads all X data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <returns>An array of the x values</returns>
        public double[] GetXValues(int ch, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="unit">The units of X value</param>
        /// <returns>An array of the x values</returns>
        public double[] GetXValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <returns>An array of the x values</returns>
        public double[] GetXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The units of X value</param>
        /// <returns>An array of the x values</returns>
        public double[] GetXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X text for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <returns>An array of all x values as formatted text</returns>
        public string[] GetXText(int ch, VerticalAxis axis)
        {
            return Instance.GetXText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X text for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The units of X value</param>
        /// <returns>An array of all x values as formatted text</returns>
        public string[] GetXText(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X text for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <returns>An array of all x values as formatted text</returns>
        public string[] GetXText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all X text for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The units of X value</param>
        /// <returns>An array of all x values as formatted text</returns>
        public string[] GetXText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetXText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }             

        /// <summary>
        /// Reads all Y data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <returns>An array of all y values</returns>
        public double[] GetYValues(int ch, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="unit">The units of Y value</param>
        /// <returns>An array of all y values</returns>
        public double[] GetYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <returns>An array of all y values</returns>
        public double[] GetYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y data for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The units of Y value</param>
        /// <returns>An array of all y values</returns>
        public double[] GetYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y text for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <returns>An array of all y values formatted as text strings</returns>
        public string[] GetYText(int ch, VerticalAxis axis)
        {
            return Instance.GetYText(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y text for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="unit">The units of Y value</param>
        /// <returns>An array of all y values formatted as text strings</returns>
        public string[] GetYText(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y text for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <returns>An array of all y values formatted as text strings</returns>
        public string[] GetYText(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Reads all Y text for the specified channel. 
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The units of Y value</param>
        /// <returns>An array of all y values formatted as text strings</returns>
        public string[] GetYText(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetYText((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }           

        /// <summary>
        /// Gets all X data on the specified channel on all loaded pages.
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <returns>An array of the x values</returns>
        public double[] GetAllXValues(int ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets all X data on the specified channel on all loaded pages.
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="unit">The units of X value</param>
        /// <returns>An array of the x values</returns>
        public double[] GetAllXValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllXValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets all X data on the specified channel on all loaded pages.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <returns>An array of the x values</returns>
        public double[] GetAllXValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets all X data on the specified channel on all loaded pages.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The units of X value</param>
        /// <returns>An array of the x values</returns>
        public double[] GetAllXValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllXValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets all Y data on the specified channel on all loaded pages.
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <returns>An array of the Y values</returns>
        public double[] GetAllYValues(int ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues(ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets all Y data on the specified channel on all loaded pages.
        /// </summary>
        /// <param name="ch">The input channel. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="unit">The units of Y value</param>
        /// <returns>An array of the Y values</returns>
        public double[] GetAllYValues(int ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues(ch, unit, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets all Y data on the specified channel on all loaded pages.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <returns>An array of the Y values</returns>
        public double[] GetAllYValues(InputChannelIndex ch, VerticalAxis axis)
        {
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Gets all Y data on the specified channel on all loaded pages.
        /// </summary>
        /// <param name="ch">The input channel.</param>
        /// <param name="unit">The units of Y value</param>
        /// <returns>An array of the Y values</returns>
        public double[] GetAllYValues(InputChannelIndex ch, string unit, VerticalAxis axis)
        {
            return Instance.GetAllYValues((DalleVex.API.InputChannelIndex)ch, unit, (DalleVex.API.VerticalAxis)axis);
        }            

        /// <summary>
        /// Exports the contents of a graph's data grid to a tab delimited text file. This is an ideal method for use in tailored measurements for obtaining waveform data and preparing it for export to other programs. The entire set of export parameters are determined by a user editable specification file.
        /// </summary>
        /// <param name="fileName">Name of a ASCII text file containing the exported XY data.</param>
        /// <param name="exportSpecification">Specification file with complete pathname</param>
        /// <param name="selectedChannels">An array of true/false for each channel.</param>
        /// <param name="dataType">The GraphDataTypeSelect</param>
        /// <param name="dataIndex">The index</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex)
        {
            // The selected-channel array is passed by reference only so that COM clients can
            // marshal a SAFEARRAY. The In attribute marks it as input only, so changes made on the
            // far side are not copied back to the caller.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Exports the contents of a graph's data grid to a tab delimited text file. This is an ideal method for use in tailored measurements for obtaining waveform data and preparing it for export to other programs. The entire set of export parameters are determined by a user editable specification file.
        /// </summary>
        /// <param name="fileName">Name of a ASCII text file containing the exported XY data.</param>
        /// <param name="exportSpecification">Specification file with complete pathname</param>
        /// <param name="selectedChannels">An array of true/false for each channel.</param>
        /// <param name="dataType">The GraphDataTypeSelect</param>
        /// <param name="dataIndex">The index</param>
        /// <param name="axis">The axis for the data to be written</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The ref/In array parameter is kept here for the same COM marshalling reason as the
            // shorter overload above.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports the contents of a graph's data grid to a tab delimited text file. This is an ideal method for use in tailored measurements for obtaining waveform data and preparing it for export to other programs. The entire set of export parameters are determined by a user editable specification file.
        /// </summary>
        /// <param name="fileName">Name of a ASCII text file containing the exported XY data.</param>
        /// <param name="exportSpecification">Specification file with complete pathname</param>
        /// <param name="selectedChannels">An array of true/false for each channel.</param>
        /// <param name="dataType">The GraphDataTypeSelect</param>
        /// <param name="dataIndex">The index</param>
        /// <param name="axis">The axis for the data to be written</param>
        /// <param name="append">True to append to the file</param>
        public void ExportData(string fileName, string exportSpecification, [In] ref bool[] selectedChannels, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            // This is the same as the overload above plus append. The array parameter keeps the
            // same by-reference, input-only marshalling.
            Instance.ExportData(fileName, exportSpecification, selectedChannels, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Sets whether a particular graph trace should be visible or not
        /// </summary>
        /// <param name="ch">The input channel associated with the trace.</param>
        /// <param name="visible">True if the PutGraphs.Window.Visible is True</param>
        public void SetChannelVisible(InputChannelIndex ch, bool visible)
        {
            Instance.SetChannelVisible((DalleVex.API.InputChannelIndex)ch, visible);
        }

        /// <summary>
        /// Sets whether a particular graph trace should be visible or not
        /// </summary>
        /// <param name="ch">The input channel associated with the trace. This is a one-based input channel index. For channel one, use a value of 1.</param>
        /// <param name="visible">True if the PutGraphs.Window.Visible is True</param>
        public void SetChannelVisible(int ch, bool visible)
        {
            Instance.SetChannelVisible(ch, visible);
        }

        /// <summary>
        /// Gets whether a particular graph trace is visible or not
        /// </summary>
        /// <param name="ch">The input channel associated with the trace.</param>
        public bool GetChannelVisible(InputChannelIndex ch)
        {
            return Instance.GetChannelVisible((DalleVex.API.InputChannelIndex)ch);
        }

        /// <summary>
        /// Gets whether a particular graph trace is visible or not
        /// </summary>
        /// <param name="ch">The input channel associated with the trace. This is a one-based input channel index. For channel one, use a value of 1.</param>
        public bool GetChannelVisible(int ch)
        {
            return Instance.GetChannelVisible(ch);
        }         

        /// <summary>
        /// Defines the result type to be displayed on the right axis of the graph. The resultType must be valid for a right axis result. Use IsRightAxisResultDefined and RightAxisResult to determine if a particular result type is valid for a right axis result.
        /// </summary>
        /// <param name="resultType">The result type. This is not the display name of the result type. This is the measurement name of the result type.</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType)
        {
            // The public enum is converted to the underlying measurement result type before it is
            // forwarded. The wrapped interface does not accept the COM-facing enum directly.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Defines the result type to be displayed on the right axis of the graph. The resultType must be valid for a right axis result. Use IsRightAxisResultDefined and RightAxisResult to determine if a particular result type is valid for a right axis result.
        /// </summary>
        /// <param name="resultType">The result type. This is not the display name of the result type. This is the measurement name of the result type.</param>
        /// <param name="input">The input selection</param>
        public void DefineRightAxisResult(MeasurementResultTypeEnum resultType, TelviRixInputSelection input)
        {
            // The enum is converted the same way as in the single-argument overload. The input
            // selection is passed through unchanged.
            Instance.DefineRightAxisResult(resultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)input);
        }

        /// <summary>
        /// Clears any result that is on the right axis of the graph.
        /// </summary>
        public void ClearRightAxisResult()
        {
            Instance.ClearRightAxisResult();
        }

        /// <summary>
        /// Define a derived result that will calculate from a source result to a derived result and display it on the RightAxisResult. 
        /// </summary>
        /// <param name="sourceResultType">The source result type to use when creating the derived result. This is not the measurement name of the result. It is the actual source result name.</param>        
        /// <param name="derivedResultType">The result type that will be derived. This is not the measurement name of the result. It is the actual result type name.</param>                
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, MeasurementResultTypeEnum derivedResultType)
        {
            // Both the source type and the derived type are converted to the underlying
            // representation. The argument order is source first, then derived, and it must match
            // the underlying call.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// Define a derived result that will calculate from a source result to a derived result and display it on the RightAxisResult. 
        /// </summary>
        /// <param name="sourceResultType">The source result type to use when creating the derived result. This is not the measurement name of the result. It is the actual source result name.</param>
        /// <param name="sourceResultInput">The input selection to use with the source result</param>
        /// <param name="derivedResultType">The result type that will be derived. This is not the measurement name of the result. It is the actual result type name.</param>                
        public void DefineDerivedRightAxisResult(MeasurementResultTypeEnum sourceResultType, TelviRixInputSelection sourceResultInput, MeasurementResultTypeEnum derivedResultType)
        {
            // The source input goes between the two converted types, which matches the order of
            // the underlying overload.
            Instance.DefineDerivedRightAxisResult(sourceResultType.ToMeasurementResultType(), (DalleVex.API.TelviRixInputSelection)sourceResultInput, derivedResultType.ToMeasurementResultType());
        }

        /// <summary>
        /// X-axis
        /// </summary>
        public GraphAxis XAxis
        {
            get
            {
                return new GraphAxis(Instance.XAxis);
            }
        }

        /// <summary>
        /// Y-axis
        /// </summary>
        public GraphAxis YAxis
        {
            get
            {
                return new GraphAxis(Instance.YAxis);
            }
        }

        /// <summary>
        /// The visible state of the Legend for the specified graph.
        /// </summary>
        public bool LegendVisible
        {
            get
            {
                return Instance.LegendVisible;
            }
            set
            {
                Instance.LegendVisible = value;
            }
        }

        /// <summary>
        /// The visible state of the markers.
        /// </summary>
        public bool ShowMarkers
        {
            get
            {
                return Instance.ShowMarkers;
            }
            set
            {
                Instance.ShowMarkers = value;
            }
        }

        /// <summary>
        /// The visible state of the X labels.
        /// </summary>
        public bool ShowXLabels
        {
            get
            {
                return Instance.ShowXLabels;
            }
            set
            {
                Instance.ShowXLabels = value;
            }
        }

        /// <summary>
        /// The visible state of the Y labels.
        /// </summary>
        public bool ShowYLabels
        {
            get
            {
                return Instance.ShowYLabels;
            }
            set
            {
                Instance.ShowYLabels = value;
            }
        }

        /// <summary>
        /// Gets or sets which side Y indicators are visible, if any.
        /// </summary>
        public ShowIndicatorsType ShowIndicators
        {
            get
            {
                return (ShowIndicatorsType)Instance.ShowIndicators;
            }
            set
            {
                Instance.ShowIndicators = (DalleVex.API.ShowIndicatorsType)value;
            }
        }

        /// <summary>
        /// The number of acquisitions in the graph.
        /// </summary>
        public int AcquisitionCount
        {
            get
            {
                return Instance.AcquisitionCount;
            }
        }

        /// <summary>
        /// NumberOfDataPointsCount is used when this property is set to GraphPointCount2N
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return (NumberOfGraphPoints)Instance.NumberOfDataPoints;
            }
            set
            {
                Instance.NumberOfDataPoints = (DalleVex.API.NumberOfGraphPoints)value;
            }
        }

        /// <summary>
        /// Number of points that are returned in a graph trace when NumberOfDataPoints is GraphPointCount2N.
        /// </summary>
        public int NumberOfDataPointsCount
        {
            get
            {
                return Instance.NumberOfDataPointsCount;
            }
            set
            {
                Instance.NumberOfDataPointsCount = value;
            }
        }

        /// <summary>
        /// The number of channels contained within a graph's trace styles (this will be equal to the number of channels in the input signal)
        /// </summary>
        public int ChannelCount
        {
            get
            {
                return Instance.ChannelCount;
            }
        }

        /// <summary>
        /// An array of the current channel names
        /// </summary>
        public string[] ChannelNames
        {
            get
            {
                return Instance.ChannelNames;
            }
        }

        /// <summary>
        /// Fits the traces on the X axis to the plot area.
        /// </summary>
        public void FitDataToView()
        {
            Instance.FitDataToView();
        }

        /// <summary>
        /// Gets XY Trace styles.
        /// </summary>
        /// <param name="dataType">The Graph Input Type that we want to take the measure from</param>
        /// <param name="dataIndex">The zero-based index of the result</param>
        /// <param name="axis">The axis</param>
        /// <returns>XYTraceStyleCollection when successful, else Nothing.</returns>
        public XYTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            // The wrapper is built even when the underlying call yields nothing. By the documented
            // return value, callers should test the wrapped contents rather than expect a null
            // return from this method.
            return new XYTraceStyleCollection(Instance.GetTraceStyles((DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis));
        }

        /// <summary>
        /// Clear all data from a graph without waiting for a new generator output or using the graph erase method because of the aggregation options.
        /// </summary>
        /// <param name="index">Index of the graph data to be cleared</param>
        public void ClearData(int index)
        {
            Instance.ClearData(index);
        }

        /// <summary>
        /// Clear all data from a graph without waiting for a new generator output or using the graph erase method because of the aggregation options.
        /// </summary>
        /// <param name="dataType">The Graph Input Type</param>
        /// <param name="index">Index of the graph data to be cleared</param>
        public void ClearData(SourceDataType dataType, int index)
        {
            Instance.ClearData((DalleVex.API.SourceDataType)dataType, index);
        }

        /// <summary>
        /// Gets the SourceDataType of the data at the specified index
        /// </summary>
        /// <param name="index">Index of the graph data</param>
        /// <returns>SourceDataType</returns>
        public SourceDataType GetDataType(int index)
        {
            return (SourceDataType)Instance.GetDataType(index);
        }    

        /// <summary>
        /// Gets the data index for the data at the specified index
        /// </summary>
        /// <param name="index">Index of the graph data</param>
        /// <returns>The data index</returns>
        public int GetDataIndex(int index)
        {
            return Instance.GetDataIndex(index);
        }

        /// <summary>
        /// Whether or not the graph is visible
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return Instance.IsVisible;
            }
        }

        /// <summary>
        /// A graph's title
        /// </summary>
        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(Instance.Title);
            }
        }

        /// <summary>
        /// Result associated with this graph.
        /// </summary>
        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(Instance.Result);
            }
        }

        /// <summary>
        /// Input selection associated with this graph
        /// </summary>
        public TelviRixInputSelection Input
        {
            get
            {
                return (TelviRixInputSelection)Instance.Input;
            }
        }

        /// <summary>
        /// Names of any derived result types that can be created based on the type of result being graphed. 
        /// </summary>
        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Each underlying result type is converted back to the COM-facing enum one element
                // at a time. The order is kept, and an empty source gives an empty array, never
                // null.
                var list = new List<MeasurementResultTypeEnum>();
                foreach (var value in Instance.DerivedResultTypes)
                {
                    // If ToEnum throws for a value it does not recognise, the whole property read
                    // fails and no partial array is returned.
                    list.Add(value.ToEnum());
                }
                return list.ToArray();
            }
        }

        /// <summary>
        /// Names of any derived result types that can be created based on the type of result being graphed. The name is returned in the form suitable for display.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            get
            {
                return Instance.DerivedResultTypeNames;
            }
        }

        /// <summary>
        /// The time stamp of the limit failures.
        /// </summary>
        public DateTime TimeStamp
        {
            get
            {
                return Instance.TimeStamp;
            }
        }

        /// <summary>
        /// The message detailing the test limit failures.
        /// </summary>
        public string Message
        {
            get
            {
                return Instance.Message;
            }
        }

        /// <summary>
        /// Shows the graph (brings it to the front).
        /// </summary>
        public void Show()
        {
            Instance.Show();
        }

        /// <summary>
        /// Saves the graph as an image in the specified format.
        /// </summary>
        /// <param name="filename">The path and filename to save the graph.</param>
        /// <param name="type">The image format</param>
        public void Save(string filename, GraphImageType type)
        {
            Instance.Save(filename, (DalleVex.API.GraphImageType)type);
        }

        /// <summary>
        /// Saves the graph as an image in the specified format with the specified dimensions.
        /// </summary>
        /// <param name="filename">The path and filename to save the graph.</param>
        /// <param name="type">The image format</param>
        /// <param name="width">The image width</param>
        /// <param name="height">The image height</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            Instance.Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        /// <summary>
        /// Save graph as a Microsoft® Office Word 2007 or Plain Text report.
        /// </summary>
        /// <param name="fileName">The path and filename to save the graph.</param>
        /// <param name="format">The file format type</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            Instance.SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        /// <summary>
        /// Copy the graph to the clipboard. Closes the report and only embeds the graph in the clipboard. The XY data isn't exported.
        /// </summary>
        public void CopyToClipboard()
        {
            Instance.CopyToClipboard();
        }

        /// <summary>
        /// Defines a new derived result from the source result. 
        /// </summary>
        /// <param name="derivedResultType">The result type that will be derived. This is not the measurement name of the result. It is the actual result type name.</param>        
        /// <returns>The new dynamic result</returns>
        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // The derived result comes back as a general Graph wrapper, not as this class, because
            // the underlying call returns a different graph interface.
            return new Graph(Instance.AddDerivedResult(derivedResultType.ToMeasurementResultType()));
        }

        /// <summary>
        /// Define a derived result that will calculate from a source result to a derived result. 
        /// </summary>
        /// <param name="derivedResultTypeName">The result type that will be derived. This is the result type name but in a form that is suitable for display.</param>        
        /// <returns>The new dynamic result</returns>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // This overload takes the display form of the name, not the enum. It must match an
            // entry in DerivedResultTypeNames.
            return new Graph(Instance.AddDerivedResult(derivedResultTypeName));
        }

        /// <summary>
        /// Resets any zoom or pan that has been done on the graph. This will reset the graph to its default unzoomed view. Also resets zoom of the child left axis and the right axis if they exist.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            Instance.SetZoomPanToOriginal();
        }

        /// <summary>
        /// Gets or sets the name of the result.
        /// </summary>
        public string Name
        {
            get
            {
                return Instance.Name;
            }
            set
            {
                Instance.Name = value;
            }
        }

        /// <summary>
        /// Whether or not the result object is valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return Instance.IsValid;
            }
        }

        /// <summary>
        /// The view type of this result
        /// </summary>
        public MeasurementResultTypeEnum ViewType
        {
            get
            {
                // ViewType is converted with the same ToEnum mapping used for DerivedResultTypes,
                // so the two stay consistent.
                return Instance.ViewType.ToEnum();
            }
        }

        /// <summary>
        /// Gets or sets whether the result is checked in the Results Panel TreeView or not.
        /// </summary>
        public bool Checked
        {
            get
            {
                return Instance.Checked;
            }
            set
            {
                Instance.Checked = value;
            }
        }

        /// <summary>
        /// Whether or not the result is a source result.
        /// </summary>
        public bool IsSource
        {
            get
            {
                return Instance.IsSource;
            }
        }

        /// <summary>
        /// Whether or not the result is a derived result.
        /// </summary>
        public bool IsDerived
        {
            get
            {
                return Instance.IsDerived;
            }
        }

        /// <summary>
        /// Whether or not this dockable window is docked or not.
        /// </summary>
        public bool IsDocked
        {
            get
            {
                return Instance.IsDocked;
            }
        }

        /// <summary>
        /// Docks the window.
        /// </summary>
        public void Dock()
        {
            Instance.Dock();
        }

        /// <summary>
        /// Undocks the window.
        /// </summary>
        public void Undock()
        {
            Instance.Undock();
        }

        /// <summary>
        /// Reads the available export data specification templates that are located in the current project's export folder as well as any templates located in commonly shared locations. 
        /// </summary>
        public string[] ExportDataSpecifications
        {
            get
            {
                return Instance.ExportDataSpecifications;
            }
        }

        /// <summary>
        /// Gets or sets which exporting specifications an export data command will use. If empty, then use the global export specification from the project.
        /// </summary>
        public string ExportSpecification
        {
            get
            {
                return Instance.ExportSpecification;
            }
            set
            {
                Instance.ExportSpecification = value;
            }
        }

        /// <summary>
        /// Creates an XyDataExportSpecification object to manage the export data specification of a particular result before exporting.
        /// </summary>
        /// <returns>The new XyDataExportSpecification object</returns>
        public XyDataExportSpecification CreateExportSpecification()
        {
            return new XyDataExportSpecification(Instance.CreateExportSpecification());
        }

        /// <summary>
        /// Exports the contents of a graph's data grid to a tab delimited text file. This is an ideal method for use in tailored measurements for obtaining waveform data and preparing it for export to other programs. 
        /// </summary>
        /// <param name="fileName">Name of a ASCII text file containing the exported XY data.</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="yUnit">The units of Y value</param>
        public void ExportData(string fileName, string xUnit, string yUnit)
        {
            Instance.ExportData(fileName, xUnit, yUnit);
        }

        /// <summary>
        /// Exports the contents of a graph's data grid to a tab delimited text file. This is an ideal method for use in tailored measurements for obtaining waveform data and preparing it for export to other programs. 
        /// </summary>
        /// <param name="fileName">Name of a ASCII text file containing the exported XY data.</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <param name="dataType">The type of data to export</param>
        /// <param name="dataIndex">The index of the data to export. Zero-based</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// Exports the contents of a graph's data grid to a tab delimited text file. This is an ideal method for use in tailored measurements for obtaining waveform data and preparing it for export to other programs. 
        /// </summary>
        /// <param name="fileName">Name of a ASCII text file containing the exported XY data.</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <param name="dataType">The type of data to export</param>
        /// <param name="dataIndex">The index of the data to export. Zero-based</param>
        /// <param name="axis">The axis the data to export</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis);
        }

        /// <summary>
        /// Exports the contents of a graph's data grid to a tab delimited text file. This is an ideal method for use in tailored measurements for obtaining waveform data and preparing it for export to other programs. 
        /// </summary>
        /// <param name="fileName">Name of a ASCII text file containing the exported XY data.</param>
        /// <param name="xUnit">The units of X value</param>
        /// <param name="yUnit">The units of Y value</param>
        /// <param name="dataType">The type of data to export</param>
        /// <param name="dataIndex">The index of the data to export. Zero-based</param>
        /// <param name="axis">The axis the data to export</param>
        /// <param name="append">Appends the exported data to an existing file </param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex, VerticalAxis axis, bool append)
        {
            Instance.ExportData(fileName, xUnit, yUnit, (DalleVex.API.SourceDataType)dataType, dataIndex, (DalleVex.API.VerticalAxis)axis, append);
        }

        /// <summary>
        /// Reads the export data specification in the specified file
        /// </summary>
        /// <param name="fileName">The export data specification payload</param>
        /// <param name="replaceIfExists">Whether or not to replace an existing file</param>
        public XyDataExportSpecification LoadExportSpecification(string fileName, bool replaceIfExists)
        {
            // Each load wraps the returned specification in a new XyDataExportSpecification
            // object.
            return new XyDataExportSpecification(Instance.LoadExportSpecification(fileName, replaceIfExists));
        }

        /// <summary>
        /// Exports the contents of a graph's data grid to a tab delimited text file. This is an ideal method for use in tailored measurements for obtaining waveform data and preparing it for export to other programs. The entire set of export parameters are determined by a user editable specification file. 
        /// </summary>
        /// <param name="fileName">Name of a ASCII text file containing the exported XY data.</param>
        /// <param name="exportSpecification">Name of the export specification to use</param>
        public void ExportData(string fileName, string exportSpecification)
        {
            Instance.ExportData(fileName, exportSpecification);
        }

        /// <summary>
        /// Creates a XYImportData object
        /// </summary>
        /// <returns>The XYImportData object</returns>
        public XYImportData CreateImportDataObject(string xUnit, string yUnit)
        {
            return new XYImportData(Instance.CreateImportDataObject(xUnit, yUnit));
        }

        /// <summary>
        /// Imports the data into the left axis of the specified graph. User-imported data can be up to 4096 points in length. That is, if there are more than 4096 data points they will not be imported.
        /// </summary>
        /// <param name="importData">using a XYImportData object</param>
        public void ImportData(XYImportData importData)
        {
            // The inner interface of the import object is unwrapped here. A null importData throws
            // NullReferenceException in this method before anything is forwarded.
            Instance.ImportData(importData.Instance);
        }

        /// <summary>
        /// Imports waveform data into the left axis of the specified graph from a .CSV (comma separated value) file ASCII file. The file must contain two white space or comma-delimited columns for the X and Y waveforms. User-imported data can be up to 4096 points in length. That is, if there are more than 4096 data points they will not be imported
        /// </summary>
        /// <param name="fileName">The name of the waveform data ASCII file to import</param>
        /// <param name="axis">The axis</param>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            // File import is limited to 4096 points, as documented. Rows past that limit are not
            // imported.
            Instance.ImportData(fileName, (DalleVex.API.VerticalAxis)axis);
        }
    }
}
