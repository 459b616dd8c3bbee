using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Two-dimensional distortion graph representation.
    /// </summary>
    public interface IXYDistortionGraph : IGraph
    {
        /// <summary>
        /// Gets a handle to the X axis of this graph. This gives you the ability to modify the parameters of the axis,
        /// such as the minimum and maximum values.
        /// </summary>
        IGraphAxis XAxis
        {
            // X and Y axes are separate objects.
            get;
        }

        /// <summary>
        /// Gets a handle to the Y axis of this graph. This gives you the ability to modify the parameters of the axis,
        /// such as the minimum and maximum values.
        /// </summary>
        IGraphAxis YAxis
        {
            get;
        }

        /// <summary>
        /// Determines whether the legend is visible in this graph.
        /// </summary>
        bool LegendVisible
        {
            get;
            // A plain flag that only affects display.
            set;
        }

        /// <summary>
        /// Exports the selected graph data to a file.
        /// </summary>
        /// <param name="fileName">Name of the file to save. File extension must be either '.txt' or '.csv'.</param>
        /// <param name="xUnit">X unit to be saved.</param>
        /// <param name="yUnit">Y unit to be saved.</param>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        void ExportData(string fileName, string xUnit, string yUnit, SourceDataType dataType = SourceDataType.Measured, int dataIndex = 1);

        /// <summary>
        /// Sets the visibility of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="visible">True if the harmonic is visible; otherwise false.</param>
        void SetHarmonicVisible(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, bool visible);

        /// <summary>
        /// Sets the visibility of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="visible">True if the harmonic is visible; otherwise false.</param>
        void SetHarmonicVisible(int channel, int harmonicIndex, bool visible);

        /// <summary>
        /// Determines whether the specified harmonic on the specified channel in the graph is visible.
        /// </summary>
        /// <param name="channel">Input channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>True if the harmonic is visible; not false.</returns>
        bool GetHarmonicVisible(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex);

        /// <summary>
        /// Determines whether the specified harmonic on the specified channel in the graph is visible.
        /// </summary>
        /// <param name="channel">Input channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>True if the harmonic is visible; not false.</returns>
        bool GetHarmonicVisible(int channel, int harmonicIndex);

        /// <summary>
        /// Gets the number of channels in the graph.
        /// </summary>
        int ChannelCount
        {
            // The number of channels addressed by the int channel overloads.
            get;
        }


        /// <summary>
        /// Gets the names of all channels in the graph. The names include the unit of measurement and are in "Column 1(unit Hz, V, ...)" format.
        /// </summary>
        string[] ChannelNames
        {
            // The names carry units in a format meant for display.
            get;
        }

        /// <summary>
        /// Gets the x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Array of X values of this channel.</returns>
        double[] GetHarmonicXValues(int channel, int harmonicIndex);

        /// <summary>
        /// Gets the x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">X unit.</param>
        /// <returns>Array of X values of this channel.</returns>
        double[] GetHarmonicXValues(int channel, int harmonicIndex, string unit);

        /// <summary>
        /// Gets the x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Array of X values of this channel.</returns>
        double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex);

        /// <summary>
        /// Gets the x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">X unit.</param>
        /// <returns>Array of X values of this channel.</returns>
        double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit);

        /// <summary>
        /// Gets the formatted x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Formatted x values.</returns>
        string[] GetHarmonicXText(int channel, int harmonicIndex);

        /// <summary>
        /// Gets the formatted x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">X unit.</param>
        /// <returns>Formatted x values.</returns>
        string[] GetHarmonicXText(int channel, int harmonicIndex, string unit);

        /// <summary>
        /// Gets the formatted x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Formatted x values.</returns>
        string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex);

        /// <summary>
        /// Gets the formatted x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">X unit.</param>
        /// <returns>Formatted x values.</returns>
        string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit);

        /// <summary>
        /// Gets the y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Array of Y values of this channel.</returns>
        double[] GetHarmonicYValues(int channel, int harmonicIndex);

        /// <summary>
        /// Gets the y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">Y unit.</param>
        /// <returns>Array of Y values of this channel.</returns>
        double[] GetHarmonicYValues(int channel, int harmonicIndex, string unit);

        /// <summary>
        /// Gets the y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Array of Y values of this channel.</returns>
        double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex);

        /// <summary>
        /// Gets the y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">Y unit.</param>
        /// <returns>Array of Y values of this channel.</returns>
        double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit);

        /// <summary>
        /// Gets the formatted y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Formatted y values.</returns>
        string[] GetHarmonicYText(int channel, int harmonicIndex);

        /// <summary>
        /// Gets the formatted y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">Y unit.</param>
        /// <returns>Formatted y values.</returns>
        string[] GetHarmonicYText(int channel, int harmonicIndex, string unit);

        /// <summary>
        /// Gets the formatted y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Formatted y values.</returns>
        string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex);

        /// <summary>
        /// Gets the formatted y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">Y unit.</param>
        /// <returns>Formatted y values.</returns>
        string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit);

        /// <summary>
        /// Gets the x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Array of X values of this channel.</returns>
        double[] GetAllHarmonicXValues(int channel, int harmonicIndex);

        /// <summary>
        /// Gets the x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">X unit.</param>
        /// <returns>Array of X values of this channel.</returns>
        double[] GetAllHarmonicXValues(int channel, int harmonicIndex, string unit);

        /// <summary>
        /// Gets the x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Array of X values of this channel.</returns>
        double[] GetAllHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex);

        /// <summary>
        /// Gets the x values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">X unit.</param>
        /// <returns>Array of X values of this channel.</returns>
        double[] GetAllHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit);

        /// <summary>
        /// Gets the y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Array of Y values of this channel.</returns>
        double[] GetAllHarmonicYValues(int channel, int harmonicIndex);

        /// <summary>
        /// Gets the y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">Y unit.</param>
        /// <returns>Array of Y values of this channel.</returns>
        double[] GetAllHarmonicYValues(int channel, int harmonicIndex, string unit);

        /// <summary>
        /// Gets the y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <returns>Array of Y values of this channel.</returns>
        double[] GetAllHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex);

        /// <summary>
        /// Gets the y values of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="unit">Y unit.</param>
        /// <returns>Array of Y values of this channel.</returns>
        double[] GetAllHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, string unit);

        /// <summary>
        /// Gets the x values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <returns>Array of x values.</returns>
        double[] GetHarmonicXValues(int channel, int harmonicIndex, int acquisitionNumber);

        /// <summary>
        /// Gets the x values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <returns>Array of x values.</returns>
        double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber);

        /// <summary>
        /// Gets the x values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="xUnit">X unit.</param>
        /// <returns>Array of x values.</returns>
        double[] GetHarmonicXValues(int channel, int harmonicIndex, int acquisitionNumber, string xUnit);

        /// <summary>
        /// Gets the x values of the specifieda acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="xUnit">X unit.</param>
        /// <returns>Array of x values.</returns>
        double[] GetHarmonicXValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string xUnit);

        /// <summary>
        /// Gets the formatted x values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <returns>Array of x values.</returns>
        string[] GetHarmonicXText(int channel, int harmonicIndex, int acquisitionNumber);

        /// <summary>
        /// Gets the formatted x values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <returns>Array of x values.</returns>
        string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber);

        /// <summary>
        /// Gets the formatted x values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="xUnit">X unit.</param>
        /// <returns>Array of x values.</returns>
        string[] GetHarmonicXText(int channel, int harmonicIndex, int acquisitionNumber, string xUnit);

        /// <summary>
        /// Gets the formatted x values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="xUnit">X unit.</param>
        /// <returns>Array of x values.</returns>
        string[] GetHarmonicXText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string xUnit);

        /// <summary>
        /// Gets the y values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <returns>Array of y values.</returns>
        double[] GetHarmonicYValues(int channel, int harmonicIndex, int acquisitionNumber);

        /// <summary>
        /// Gets the y values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <returns>Array of y values.</returns>
        double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber);

        /// <summary>
        /// Gets the y values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="yUnit">Y unit.</param>
        /// <returns>Array of y values.</returns>
        double[] GetHarmonicYValues(int channel, int harmonicIndex, int acquisitionNumber, string yUnit);

        /// <summary>
        /// Gets the y values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="yUnit">Y unit.</param>
        /// <returns>Array of y values.</returns>
        double[] GetHarmonicYValues(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string yUnit);

        /// <summary>
        /// Gets the formatted y values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <returns>Array of y values.</returns>
        string[] GetHarmonicYText(int channel, int harmonicIndex, int acquisitionNumber);

        /// <summary>
        /// Gets the formatted y values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <returns>Array of y values.</returns>
        string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber);

        /// <summary>
        /// Gets the formatted y values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="yUnit">Y unit.</param>
        /// <returns>Array of y values.</returns>
        string[] GetHarmonicYText(int channel, int harmonicIndex, int acquisitionNumber, string yUnit);

        /// <summary>
        /// Gets the formatted y values of the specified acquisition of the specified harmonic on the specified channel in the graph.
        /// </summary>
        /// <param name="channel">Input Channel.</param>
        /// <param name="harmonicIndex">Harmonic index.</param>
        /// <param name="acquisitionNumber">Acquisition number.</param>
        /// <param name="yUnit">Y unit.</param>
        /// <returns>Array of y values.</returns>
        string[] GetHarmonicYText(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex, int acquisitionNumber, string yUnit);

        /// <summary>
        /// Gets the number of acquisitions in the graph.
        /// </summary>
        int AcquisitionCount
        {
            // The number of acquisitions that ActiveAcquisition and the acquisitionNumber
            // overloads can address.
            get;
        }

        /// <summary>
        /// Gets or sets the current acquisition in the graph.
        /// </summary>
        int ActiveAcquisition
        {
            get;
            // Changes which acquisition the graph shows.
            set;
        }

        /// <summary>
        /// Sets the active data set type and index in the graph.
        /// </summary>
        /// <param name="dataType">Data type</param>
        /// <param name="index">Data set index</param>
        void SetActiveAcquisition(SourceDataType dataType, int index);

        /// <summary>
        /// Clears the data set at the specified index in the graph.
        /// </summary>
        /// <param name="index">Index.</param>
        void ClearData(int index);

        /// <summary>
        /// Clears the data set at the specified type and index in the graph.
        /// </summary>
        /// <param name="dataType">Data set type.</param>
        /// <param name="index">Index.</param>
        void ClearData(SourceDataType dataType, int index);

        /// <summary>
        /// Gets the data source type for the specified index in the graph.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <returns>Data set type of the graph.</returns>
        SourceDataType GetDataType(int index);

        /// <summary>
        /// Gets the data index for the specified index in the graph.
        /// </summary>
        /// <param name="index">Index.</param>
        /// <returns>Index of the graph.</returns>
        int GetDataIndex(int index);

        /// <summary>
        /// Gets the distortion values for the given data type and data index. 
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <returns>Distortion graph values.</returns>
        IXyDistortionValues GetValues(SourceDataType dataType, int dataIndex);
        
        /// <summary>
        /// Gets the filtered distortion values for the given data type and data index. 
        /// </summary>
        /// <param name="dataType">Data type.</param>
        /// <param name="dataIndex">Data index.</param>
        /// <param name="numberOfGraphPoints">Graph point collection type.</param>
        /// <param name="pointCount">Number of data points used by the <paramref name="numberOfGraphPoints"/> parameter.</param>
        /// <returns>Distortion graph values.</returns>
        IXyDistortionValues GetValues(SourceDataType dataType, int dataIndex, NumberOfGraphPoints numberOfGraphPoints, int pointCount = 1200);

        /// <summary>
        /// Gets the style settings for each trace in a distortion graph, including visibility, color, line width & style, symbol style for markers, and symbol interval.
        /// </summary>
        /// <param name="dataType">Type of data set.</param>
        /// <param name="dataIndex">Index of data set.</param>
        /// <returns>Array of distortion trace style settings.</returns>
        IXYDistortionTraceStyleCollection GetTraceStyles(SourceDataType dataType, int dataIndex);

        /// <summary>
        /// Imports the specified xml distortion data file into the graph with the corresponding channel names.
        /// </summary>
        /// <param name="fileName">Name of the file to load. File extension must be '.xml'.</param>
        /// <param name="axis">Left or right axis.</param>
        void ImportData(string fileName, VerticalAxis axis = VerticalAxis.Left);

        /// <summary>
        /// Shows or hides the cursors in the distortion graph.
        /// </summary>
        bool ShowCursors
        {
            get;
            set;
        }

        /// <summary>
        /// Gets delta cursor object for the distortion graph.
        /// </summary>
        IDeltaCursor DeltaCursor
        {
            get;
        }

        /// <summary>
        /// Gets primary cursor object for the distortion graph.
        /// </summary>
        ICursorHarmonic PrimaryCursor
        {
            get;
        }

        /// <summary>
        /// Gets secondary cursor object for the distortion graph.
        /// </summary>
        ICursorHarmonic SecondaryCursor
        {
            get;
        }

        /// <summary>
        /// Fits all distortion data to the viewable area of the distortion graph.
        /// </summary>
        void FitDataToView();


        /// <summary>
        /// Number of data points type.
        /// </summary>
        NumberOfGraphPoints NumberOfDataPoints
        {
            // Decides how NumberOfDataPointsCount is used.
            get;
            set;
        }

        /// <summary>
        /// Number of data points.
        /// </summary>
        int NumberOfDataPointsCount
        {
            get;
            // A plain int with no range enforced by this interface.
            set;
        }

        /// <summary>
        /// Export specification name.
        /// TelviRix Compatibility: Applies to TelviRix version 6.0 and above.
        /// </summary>
        string ExportSpecification
        {
            get;
            // Plain string setting.
            set;
        }
    }
}
