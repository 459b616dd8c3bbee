using System;
using System.CodeDom.Compiler;
using System.Text;

namespace DalleVex.API
{
    /// <summary />
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class XYDistortionGraph
    {
        internal readonly IXYDistortionGraph Instance;

        internal XYDistortionGraph(IXYDistortionGraph instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Provides access to the graph's X Axis.
        /// </summary>
        public GraphAxis XAxis
        {
            get { return new GraphAxis(this.Instance.XAxis); }
        }
        /// <summary>
        /// Provides access to the graph's Y Axis.
        /// </summary>
        public GraphAxis YAxis
        {
            get { return new GraphAxis(this.Instance.YAxis); }
        }
        /// <summary>
        /// Shows or hides the graph's legend.
        /// </summary>
        public bool LegendVisible
        {
            get
            {
                return this.Instance.LegendVisible;
            }
            set
            {
                this.Instance.LegendVisible = value;
            }
        }
        /// <summary>
        /// Returns the number of input channels in the latest acquisition.
        /// </summary>
        public int ChannelCount
        {
            get { return this.Instance.ChannelCount; }
        }
        /// <summary>
        /// Returns an array of strings representing the channel names of the latest results.  Array length will be 0 when there are no results.
        /// </summary>
        public string[] ChannelNames
        {
            get { return this.Instance.ChannelNames; }
        }
        /// <summary>
        /// Returns the number of acquisitions that are in the graph.
        /// </summary>
        public int AcquisitionCount
        {
            get { return this.Instance.AcquisitionCount; }
        }
        /// <summary>
        /// Returns or sets a 0-based number of the acquisition that is shown.  Default to number of acquisitions minus 1 (ie. show the last).
        /// </summary>
        /// <remarks>See also: <seealso cref="SourceDataType"/></remarks>
        public int ActiveAcquisition
        {
            get
            {
                return this.Instance.ActiveAcquisition;
            }
            set
            {
                this.Instance.ActiveAcquisition = value;
            }
        }
        /// <summary>
        /// Gets or sets whether graph cursors are visible.
        /// </summary>
        public bool ShowCursors
        {
            get
            {
                return this.Instance.ShowCursors;
            }
            set
            {
                this.Instance.ShowCursors = value;
            }
        }
        /// <summary>
        /// Returns a reference to the delta cursor.
        /// </summary>
        public DeltaCursor DeltaCursor
        {
            get { return new DeltaCursor(this.Instance.DeltaCursor); }
        }
        /// <summary>
        /// Returns a reference to the primary cursor.
        /// </summary>
        public CursorHarmonic PrimaryCursor
        {
            get { return new CursorHarmonic(this.Instance.PrimaryCursor); }
        }
        /// <summary>
        /// Returns a reference to the secondary cursor.
        /// </summary>
        public CursorHarmonic SecondaryCursor
        {
            get { return new CursorHarmonic(this.Instance.SecondaryCursor); }
        }
        /// <summary>
        /// Gets or sets the number of graph data points(for example in SA-FFT Native mode). 
        /// </summary>
        public NumberOfGraphPoints NumberOfDataPoints
        {
            get
            {
                return this.Instance.NumberOfDataPoints;
            }
            set
            {
                this.Instance.NumberOfDataPoints = value;
            }
        }
        /// <summary>
        /// Gets or sets the number of graph data points(for example in SA-FFT Native mode). 
        /// </summary>
        public int NumberOfDataPointsCount
        {
            get
            {
                return this.Instance.NumberOfDataPointsCount;
            }
            set
            {
                this.Instance.NumberOfDataPointsCount = value;
            }
        }
        /// <summary>
        /// Gets/sets the XY Distortion export definition (filename) to use for the current acquisition.
        /// </summary>
        public string ExportSpecification
        {
            get
            {
                return this.Instance.ExportSpecification;
            }
            set
            {
                this.Instance.ExportSpecification = value;
            }
        }

        /// <summary>
        /// Saves the data from the specified source and data index to file.
        /// </summary>
        /// <param name="fileName">The file name (including path) where the XY Data will be written.</param>
        /// <param name="xUnit">The unit of measurementm for the x-axis that the data will be exported in.</param>
        /// <param name="yUnit">The unit of measurement for the y-axis that the data will be exported in.</param>
        /// <param name="dataType">The source of the XY Data.</param>
        /// <param name="dataIndex">The 0-based index of the XY Data.</param>
        public void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType, int dataIndex)
        {
            this.Instance.ExportData(fileName, xUnit, yUnit, dataType, dataIndex);
        }
        /// <summary>
        /// Sets visibility of a given harmonic.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.</param>
        /// <param name="visible">True = Shows the harmonic trace.  False = Hides the harmonic trace.</param>
        public void SetHarmonicVisible(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, bool visible)
        {
            this.Instance.SetHarmonicVisible(channel, harmonicIndex, visible);
        }
        /// <summary>
        /// Sets visibility of a given harmonic.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.</param>
        /// <param name="visible">True = Shows the harmonic trace.  False = Hides the harmonic trace.</param>
        public void SetHarmonicVisible(int channel, int harmonicIndex, bool visible)
        {
            this.Instance.SetHarmonicVisible(channel, harmonicIndex, visible);
        }
        /// <summary>
        /// Determines whether a given harmonic is visible.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns></returns>
        public bool GetHarmonicVisible(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.GetHarmonicVisible(channel, harmonicIndex);
        }
        /// <summary>
        /// Determines whether a given harmonic is visible.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns></returns>
        public bool GetHarmonicVisible(int channel, int harmonicIndex)
        {
            return this.Instance.GetHarmonicVisible(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves x coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns></returns>
        public double[] GetHarmonicXValues(int channel, int harmonicIndex)
        {
            return this.Instance.GetHarmonicXValues(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves x coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">The unit of measurement.</param>
        /// <returns></returns>
        public double[] GetHarmonicXValues(int channel, int harmonicIndex, string unit)
        {
            return this.Instance.GetHarmonicXValues(channel, harmonicIndex, unit);
        }
        /// <summary>
        /// Retrieves x coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns></returns>
        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.GetHarmonicXValues(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves x coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">The unit of measurement.</param>
        /// <returns></returns>
        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return this.Instance.GetHarmonicXValues(channel, harmonicIndex, unit);
        }

        /// <summary>
        /// Retrieves horizontal axis coordinates as text for the specified harmonic from the graph.  Equivalent to GetHarmonicXText(channel, harmonicIndex, null).
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns>Strings that represent the values on the horizontal axis of the graph using the units configured, aka graph units.</returns>
        public string[] GetHarmonicXText(int channel, int harmonicIndex)
        {
            return this.Instance.GetHarmonicXText(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves horizontal axis coordinates as text for the specified harmonic from the graph.  Equivalent to GetHarmonicXText(channel, harmonicIndex, null).
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">Units is an optional string to be used to replace the unit of measurement configured for this application.</param>
        /// <returns>Strings that represent the values on the horizontal axis of the graph using the units configured, aka graph units.</returns>
        public string[] GetHarmonicXText(int channel, int harmonicIndex, string unit)
        {
            return this.Instance.GetHarmonicXText(channel, harmonicIndex, unit);
        }
        /// <summary>
        /// Retrieves horizontal axis coordinates as text for the specified harmonic from the graph.  Equivalent to GetHarmonicXText(channel, harmonicIndex, null).
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns>Strings that represent the values on the horizontal axis of the graph using the units configured, aka graph units.</returns>
        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.GetHarmonicXText(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves horizontal axis coordinates as text for the specified harmonic from the graph.  Equivalent to GetHarmonicXText(channel, harmonicIndex, null).
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">Units is an optional string to be used to replace the unit of measurement configured for this application.</param>
        /// <returns>Strings that represent the values on the horizontal axis of the graph using the units configured, aka graph units.</returns>
        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return this.Instance.GetHarmonicXText(channel, harmonicIndex, unit);
        }

        /// <summary>
        /// Retrieves y coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns>The Y coordinates of the harmonic</returns>
        public double[] GetHarmonicYValues(int channel, int harmonicIndex)
        {
            return this.Instance.GetHarmonicYValues(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves y coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">The unit of measurement.</param>
        /// <returns>The Y values of the harmonic, aka the graph data.</returns>
        public double[] GetHarmonicYValues(int channel, int harmonicIndex, string unit)
        {
            return this.Instance.GetHarmonicYValues(channel, harmonicIndex, unit);
        }
        /// <summary>
        /// Retrieves y coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns>The Y coordinates of the harmonic</returns>
        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.GetHarmonicYValues(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves y coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">The unit of measurement.</param>
        /// <returns>The Y values of the harmonic, aka the graph data.</returns>
        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return this.Instance.GetHarmonicYValues(channel, harmonicIndex, unit);
        }

        /// <summary>
        /// Retrieves vertical axis coordinates as text for the specified harmonic from the graph.  Equivalent to GetHarmonicYText(channel, harmonicIndex, null).
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns>Strings that represent the values on the vertical axis of the graph using the units configured, aka graph units.</returns>
        public string[] GetHarmonicYText(int channel, int harmonicIndex)
        {
            return this.Instance.GetHarmonicYText(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves vertical axis coordinates as text for the specified harmonic from the graph.  Equivalent to GetHarmonicYText(channel, harmonicIndex, null).
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">Units is an optional string to be used to replace the unit of measurement configured for this application.</param>
        /// <returns>Strings that represent the values on the vertical axis of the graph using the units configured, aka graph units.</returns>
        public string[] GetHarmonicYText(int channel, int harmonicIndex, string unit)
        {
            return this.Instance.GetHarmonicYText(channel, harmonicIndex, unit);
        }
        /// <summary>
        /// Retrieves vertical axis coordinates as text for the specified harmonic from the graph.  Equivalent to GetHarmonicYText(channel, harmonicIndex, null).
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns>Strings that represent the values on the vertical axis of the graph using the units configured, aka graph units.</returns>
        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.GetHarmonicYText(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves vertical axis coordinates as text for the specified harmonic from the graph.  Equivalent to GetHarmonicYText(channel, harmonicIndex, null).
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">Units is an optional string to be used to replace the unit of measurement configured for this application.</param>
        /// <returns>Strings that represent the values on the vertical axis of the graph using the units configured, aka graph units.</returns>
        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return this.Instance.GetHarmonicYText(channel, harmonicIndex, unit);
        }

        /// <summary>
        /// Retrieves x coordinates of all data for a specific harmonic trace as a list of lists of <see cref="Each data channel's values are stored in each respective index in the x-axis collections."/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-20.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns></returns>
        public double[] GetAllHarmonicXValues(int channel, int harmonicIndex)
        {
            return this.Instance.GetAllHarmonicXValues(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves x coordinates of all data for a specific harmonic trace as a list of lists of <see cref="Each data channel's values are stored in each respective index in the x-axis collections."/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-20.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">The unit of measurement.</param>
        /// <returns></returns>
        public double[] GetAllHarmonicXValues(int channel, int harmonicIndex, string unit)
        {
            return this.Instance.GetAllHarmonicXValues(channel, harmonicIndex, unit);
        }
        /// <summary>
        /// Retrieves x coordinates of all data for a specific harmonic trace as a list of lists of <see cref="Each data channel's values are stored in each respective index in the x-axis collections."/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-20.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns></returns>
        public double[] GetAllHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.GetAllHarmonicXValues(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves x coordinates of all data for a specific harmonic trace as a list of lists of <see cref="Each data channel's values are stored in each respective index in the x-axis collections."/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-20.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">The unit of measurement.</param>
        /// <returns></returns>
        public double[] GetAllHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return this.Instance.GetAllHarmonicXValues(channel, harmonicIndex, unit);
        }

        /// <summary>
        /// Retrieves y coordinates of all data for a specific harmonic trace as a list of lists of <see cref="Each data channel's values are stored in each respective index in the y-axis collections."/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-20.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns></returns>
        public double[] GetAllHarmonicYValues(int channel, int harmonicIndex)
        {
            return this.Instance.GetAllHarmonicYValues(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves y coordinates of all data for a specific harmonic trace as a list of lists of <see cref="Each data channel's values are stored in each respective index in the y-axis collections."/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-20.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">The unit of measurement.</param>
        /// <returns></returns>
        public double[] GetAllHarmonicYValues(int channel, int harmonicIndex, string unit)
        {
            return this.Instance.GetAllHarmonicYValues(channel, harmonicIndex, unit);
        }
        /// <summary>
        /// Retrieves y coordinates of all data for a specific harmonic trace as a list of lists of <see cref="Each data channel's values are stored in each respective index in the y-axis collections."/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-20.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <returns></returns>
        public double[] GetAllHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            return this.Instance.GetAllHarmonicYValues(channel, harmonicIndex);
        }
        /// <summary>
        /// Retrieves y coordinates of all data for a specific harmonic trace as a list of lists of <see cref="Each data channel's values are stored in each respective index in the y-axis collections."/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-20.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="unit">The unit of measurement.</param>
        /// <returns></returns>
        public double[] GetAllHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit)
        {
            return this.Instance.GetAllHarmonicYValues(channel, harmonicIndex, unit);
        }

        /// <summary>
        /// Retrieves x coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <returns></returns>
        public double[] GetHarmonicXValues(int channel, int harmonicIndex, int acquisitionNumber)
        {
            return this.Instance.GetHarmonicXValues(channel, harmonicIndex, acquisitionNumber);
        }
        /// <summary>
        /// Retrieves x coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <returns></returns>
        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber)
        {
            return this.Instance.GetHarmonicXValues(channel, harmonicIndex, acquisitionNumber);
        }
        /// <summary>
        /// Retrieves x coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <param name="xUnit">Optional unit of measurement to use to retrieve data from graph.</param>
        /// <returns></returns>
        public double[] GetHarmonicXValues(int channel, int harmonicIndex, int acquisitionNumber, string xUnit)
        {
            return this.Instance.GetHarmonicXValues(channel, harmonicIndex, acquisitionNumber, xUnit);
        }
        /// <summary>
        /// Retrieves x coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <param name="xUnit">Optional unit of measurement to use to retrieve data from graph.</param>
        /// <returns></returns>
        public double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string xUnit)
        {
            return this.Instance.GetHarmonicXValues(channel, harmonicIndex, acquisitionNumber, xUnit);
        }
        /// <summary>
        /// Retrieves horizontal axis coordinates as text for the specified harmonic from the graph. 
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <returns>String array of X coordinates as text from the graph.</returns>
        public string[] GetHarmonicXText(int channel, int harmonicIndex, int acquisitionNumber)
        {
            return this.Instance.GetHarmonicXText(channel, harmonicIndex, acquisitionNumber);
        }
        /// <summary>
        /// Retrieves horizontal axis coordinates as text for the specified harmonic from the graph. 
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <returns>String array of X coordinates as text from the graph.</returns>
        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber)
        {
            return this.Instance.GetHarmonicXText(channel, harmonicIndex, acquisitionNumber);
        }
        /// <summary>
        /// Retrieves horizontal axis coordinates as text for the specified harmonic from the graph. 
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <param name="xUnit">Optional unit of measurement to use to retrieve data from graph.  'null' will cause result to use graph's configured unit of measurement.</param>
        /// <returns>String array of X coordinates as text from the graph.</returns>
        public string[] GetHarmonicXText(int channel, int harmonicIndex, int acquisitionNumber, string xUnit)
        {
            return this.Instance.GetHarmonicXText(channel, harmonicIndex, acquisitionNumber, xUnit);
        }
        /// <summary>
        /// Retrieves horizontal axis coordinates as text for the specified harmonic from the graph. 
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <param name="xUnit">Optional unit of measurement to use to retrieve data from graph.  'null' will cause result to use graph's configured unit of measurement.</param>
        /// <returns>String array of X coordinates as text from the graph.</returns>
        public string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string xUnit)
        {
            return this.Instance.GetHarmonicXText(channel, harmonicIndex, acquisitionNumber, xUnit);
        }
        /// <summary>
        /// Retrieves y coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <returns></returns>
        public double[] GetHarmonicYValues(int channel, int harmonicIndex, int acquisitionNumber)
        {
            return this.Instance.GetHarmonicYValues(channel, harmonicIndex, acquisitionNumber);
        }
        /// <summary>
        /// Retrieves y coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <returns></returns>
        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber)
        {
            return this.Instance.GetHarmonicYValues(channel, harmonicIndex, acquisitionNumber);
        }
        /// <summary>
        /// Retrieves y coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <param name="yUnit">Optional unit of measurement to use to retrieve data from graph.</param>
        /// <returns></returns>
        public double[] GetHarmonicYValues(int channel, int harmonicIndex, int acquisitionNumber, string yUnit)
        {
            return this.Instance.GetHarmonicYValues(channel, harmonicIndex, acquisitionNumber, yUnit);
        }
        /// <summary>
        /// Retrieves y coordinates of a specific harmonic trace as an array of <see cref="double"/>s.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <param name="yUnit">Optional unit of measurement to use to retrieve data from graph.</param>
        /// <returns></returns>
        public double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string yUnit)
        {
            return this.Instance.GetHarmonicYValues(channel, harmonicIndex, acquisitionNumber, yUnit);
        }
        /// <summary>
        /// Retrieves vertical axis coordinates as text for the specified harmonic from the graph.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <returns></returns>
        public string[] GetHarmonicYText(int channel, int harmonicIndex, int acquisitionNumber)
        {
            return this.Instance.GetHarmonicYText(channel, harmonicIndex, acquisitionNumber);
        }
        /// <summary>
        /// Retrieves vertical axis coordinates as text for the specified harmonic from the graph.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <returns>String array of X coordinates as text from the graph.</returns>
        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber)
        {
            return this.Instance.GetHarmonicYText(channel, harmonicIndex, acquisitionNumber);
        }
        /// <summary>
        /// Retrieves vertical axis coordinates as text for the specified harmonic from the graph.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-20.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <param name="yUnit">Optional unit of measurement to use to retrieve data from graph.  'null' will cause result to use graph's configured unit of measurement.</param>
        /// <returns>String array of X coordinates as text from the graph.</returns>
        public string[] GetHarmonicYText(int channel, int harmonicIndex, int acquisitionNumber, string yUnit)
        {
            return this.Instance.GetHarmonicYText(channel, harmonicIndex, acquisitionNumber, yUnit);
        }
        /// <summary>
        /// Retrieves vertical axis coordinates as text for the specified harmonic from the graph.
        /// </summary>
        /// <param name="channel">Index of channel from 0-4095.</param>
        /// <param name="harmonicIndex">Index of harmonic from 0-24.  Where 0 is the Fundamental and 1 is the first distortion harmonic order.</param>
        /// <param name="acquisitionNumber">The 0-based acquisition number.</param>
        /// <param name="yUnit">Optional unit of measurement to use to retrieve data from graph.  'null' will cause result to use graph's configured unit of measurement.</param>
        /// <returns>String array of X coordinates as text from the graph.</returns>
        public string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string yUnit)
        {
            return this.Instance.GetHarmonicYText(channel, harmonicIndex, acquisitionNumber, yUnit);
        }

        /// <summary>
        /// Sets <see cref="ActiveAcquisition"/> to the latest acquisition that has the specified data type available.
        /// </summary>
        /// <param name="dataType">The data type, XyData or diagnosis, to find and use for <see cref="ActiveAcquisition"/>.</param>
        /// <param name="index">The 0-based index of the data with the specified <paramref name="dataType"/>.  index in range of  0 - 19.  Use <see cref="AutoMethodValues.AUTO"/> to use the data set with the last added data.</param>
        public void SetActiveAcquisition(SourceDataType dataType, int index)
        {
            this.Instance.SetActiveAcquisition(dataType, index);
        }
        /// <summary>
        /// Clears the data source at the given index.
        /// </summary>
        /// <param name="index">The 0-based sequential number of the data to clear.  index in range of  0 - 19.  Use <see cref="AutoMethodValues.AUTO"/> to clear the last set of data.</param>
        public void ClearData(int index)
        {
            this.Instance.ClearData(index);
        }
        /// <summary>
        /// Clears the data source of the specified data type and index.
        /// </summary>
        /// <param name="dataType">The type of data to clear.</param>
        /// <param name="index">The 0-based index of the data to clear.  index in range of  0 - 19.  Use <see cref="AutoMethodValues.AUTO"/> to clear the last set of data.</param>
        public void ClearData(SourceDataType dataType, int index)
        {
            this.Instance.ClearData(dataType, index);
        }
        /// <summary>
        /// Determines the data type of the data used to populate the graph at the specified index.
        /// </summary>
        /// <param name="index">The 0-based index of data being queried for its data type.  index in range of  0 - 19.</param>
        public SourceDataType GetDataType(int index)
        {
            return this.Instance.GetDataType(index);
        }
        /// <summary>
        /// Determines the index of the data series used to populate the graph at the specified index.
        /// </summary>
        /// <param name="index">The 0-based index of data being queried for its data index.  index in range of  0 - 19.</param>
        public int GetDataIndex(int index)
        {
            return this.Instance.GetDataIndex(index);
        }
        /// <summary>
        /// Gets the XyData data for a specified data type & index.
        /// </summary>
        /// <param name="dataType">Specifies the dataType (XyData or Diagnostic).</param>
        /// <param name="dataIndex">The 0-based dataIndex.  dataIndex in range of  0 - 19.  Use <see cref="AutoMethodValues.AUTO"/> to find result amongst the last set of data updated.  When dataType specified is <see cref="DalleVex.API.SourceDataType.Logic"/>, index is typically 0 or 1.</param>
        public XyDistortionValues GetValues(SourceDataType dataType, int dataIndex)
        {
            return new XyDistortionValues(this.Instance.GetValues(dataType, dataIndex));
        }
        /// <summary>
        /// Evaluates and gets the XyData data for a specified data type & index.
        /// </summary>
        /// <param name="dataType">Specifies the dataType (XyData or Diagnostic).</param>
        /// <param name="dataIndex">The 0-based dataIndex.  dataIndex in range of  0 - 19.  Use <see cref="AutoMethodValues.AUTO"/> to find result amongst the last set of data updated.  When dataType specified is <see cref="DalleVex.API.SourceDataType.Logic"/>, index is typically 0 or 1.</param>
        /// <param name="numberOfGraphPoints">Specifies if all or a specific number of points should be returned/retrieved.</param>
        /// <param name="pointCount">Specifies the number of equally spaced points to retrieve.  Only applies when numberOfGraphPoints = <see cref="DalleVex.API.NumberOfGraphPoints.MatchNumberOfPoints"/>.  Specifying 0 will result in the number of data points displayed in the graph.</param>
        public XyDistortionValues GetValues(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount)
        {
            return new XyDistortionValues(this.Instance.GetValues(dataType, dataIndex, numberOfGraphPoints, pointCount));
        }

        /// <summary>
        /// Gets an XYDistortionTraceStyleCollection object for getting and setting data trace style properties on a given source and dataIndex.  Each style item can be configured or shown/hidden individually.
        /// </summary>
        /// <param name="dataType">The source data type of the XyData traces whose styles are being queried.</param>
        /// <param name="dataIndex">The index of the XyData series whose styles are being queried.</param>
        public XYDistortionTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex)
        {
            return new XYDistortionTraceStyleCollection(this.Instance.GetTraceStyles(dataType, dataIndex));
        }

        /// <summary>
        /// (Re)Loads XY data from a file or pipe and places it on the given graph axis.
        /// </summary>
        /// <param name="fileName">The name of the file or pipe.</param>
        /// <param name="axis">The graph X/Y axis where the data will be loaded.  This is an enumerated value where 0 maps to <see cref="VerticalAxis"/>.Left and 1 maps to <see cref="VerticalAxis"/>.Right.</param>
        public void ImportData(string fileName, VerticalAxis axis)
        {
            this.Instance.ImportData(fileName, axis);
        }

        /// <summary>
        /// Initiates auto scaling of graph properties including X & Y scales.
        /// </summary>
        public void FitDataToView()
        {
            this.Instance.FitDataToView();
        }

        /// <summary>
        /// Reports whether the graph is visible or hidden (part of an inactive tab).
        /// </summary>
        public bool IsVisible
        {
            get { return ((IGraph)this.Instance).IsVisible; }
        }
        /// <summary>
        /// Provides access to the <see cref="IGraphTitle"/> of this graph.
        /// </summary>
        public GraphTitle Title
        {
            get { return new GraphTitle(((IGraph)this.Instance).Title); }
        }
        /// <summary>
        /// Provides access to the results of this graph.
        /// </summary>
        public DynamicResultGraph Result
        {
            get { return new DynamicResultGraph(((IGraph)this.Instance).Result); }
        }
        /// <summary>
        /// Provides access to the current graph input settings.
        /// </summary>
        public TelviRixInputSelection Input
        {
            get { return ((IGraph)this.Instance).Input; }
        }
        /// <summary>
        /// Returns a list of valid enumerated values of the results that this Graph can show.  Does not include source result types.
        /// </summary>
        /// <seealso cref="IGraph.AddDerivedResult(string)"/>
        public MeasurementResultType[] DerivedResultTypes
        {
            get { return ((IGraph)this.Instance).DerivedResultTypes; }
        }
        /// <summary>
        /// Returns a list of valid The string names of the results that this Graph can show.  Corresponds to the items in <see cref="IGraph.DerivedResultTypes"/>.
        /// </summary>
        public string[] DerivedResultTypeNames
        {
            get { return ((IGraph)this.Instance).DerivedResultTypeNames; }
        }
        /// <summary>
        /// Returns time that the result is made viewable to the user (after it is acquired).
        /// </summary>
        public DateTime TimeStamp
        {
            get { return ((IGraph)this.Instance).TimeStamp; }
        }
        /// <summary>
        /// Returns the results error/status message reported after the associated <see cref="ISequenceResultGraph"/>.<see cref="ISequenceResultGraph.IsValid"/> = true in the sequence.
        /// </summary>
        public string Message
        {
            get { return ((IGraph)this.Instance).Message; }
        }

        /// <summary>
        /// Displays this result window.  If the result window is in a tab that is not currently visible, switches to that tab and then shows this result window.
        /// </summary>
        public void Show()
        {
            ((IGraph)this.Instance).Show();
        }
        /// <summary>
        /// Saves the result as an image file using the PNG format.
        /// </summary>
        /// <remarks>
        /// Equivalent to <see cref="IGraph.Save(string, GraphImageType)"/>
        /// </remarks>
        /// <param name="filename">The filename to save the image to.</param>
        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)this.Instance).Save(filename, type);
        }
        /// <summary>
        /// Saves the result as an image file of the given width and height.
        /// </summary>
        /// <param name="filename">The image filename to write to.</param>
        /// <param name="width">The width, in pixels, of the exported image.</param>
        /// <param name="height">The height, in pixels, of the exported image.</param>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)this.Instance).Save(filename, type, width, height);
        }
        /// <summary>
        /// Saves the result as a spreadsheet or text file.
        /// </summary>
        /// <param name="fileName">The report filename to write to.</param>
        /// <param name="format">Such as Excel XML, Ascii, HTML, or UniversalV1.  Specify null r use default format of CSV (XL97).</param>
        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)this.Instance).SaveReport(fileName, format);
        }
        /// <summary>
        /// Copies the result to the Windows clipboard as a bitmap image.
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)this.Instance).CopyToClipboard();
        }
        /// <summary>
        /// Provides mechanism to add a derived result to this result window.
        /// </summary>
        /// <seealso cref="DerivedResultTypes"/>
        public Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            return new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultType));
        }
        /// <summary>
        /// Provides mechanism to add a derived result, such as histogram or trend chart, to this result window.
        /// </summary>
        /// <param name="derivedResultTypeName">The name of the result to derive. Use null to derive the default for this window.</param>
        /// <seealso cref="DerivedResultTypeNames"/>
        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)this.Instance).AddDerivedResult(derivedResultTypeName));
        }
        /// <summary>
        /// Any zooming and panning done to the view of the graph will be reset to show the full data set.
        /// </summary>
        public void SetZoomPanToOriginal()
        {
            ((IGraph)this.Instance).SetZoomPanToOriginal();
        }

        /// <summary>
        /// Sets/gets name of result window, as seen in its tab.
        /// </summary>
        public string Name
        {
            get
            {
                return ((ISequenceResultGraph)this.Instance).Name;
            }
            set
            {
                ((ISequenceResultGraph)this.Instance).Name = value;
            }
        }
        /// <summary>
        /// Indicates whether the item was configured as a result in the sequence.  Use to determine whether result has meaningful values or whether to try to export, etc.
        /// </summary>
        public bool IsValid
        {
            get { return ((ISequenceResultGraph)this.Instance).IsValid; }
        }
        /// <summary>
        /// Provides a mechanism to get the resulting type in case the result window tab was renamed by the user.
        /// </summary>
        public MeasurementResultType ViewType
        {
            get { return ((ISequenceResultGraph)this.Instance).ViewType; }
        }
        /// <summary>
        /// Indicates whether a result was configured with this window and whether to check to see if it is still valid using <see cref="ISequenceResultGraph"/>.<see cref="IsValid"/>.
        /// </summary>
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
        /// Indicates whether this window is for sequence result.
        /// </summary>
        public bool IsSource
        {
            get { return ((ISequenceResultGraph)this.Instance).IsSource; }
        }
        /// <summary>
        /// Indicates whether this window is a derived result.
        /// </summary>
        public bool IsDerived
        {
            get { return ((ISequenceResultGraph)this.Instance).IsDerived; }
        }

        /// <summary>
        /// Reports whether the window is docked (inside the dock area) or undocked (a floating window).
        /// </summary>
        public bool IsDocked
        {
            get { return ((IDockableWindowBase)this.Instance).IsDocked; }
        }
        /// <summary>
        /// Positions the window inside the dock area (main application window).
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)this.Instance).Dock();
        }
        /// <summary>
        /// Positions the window as a floating child window outside of the dock area.
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)this.Instance).Undock();
        }
    }
}
