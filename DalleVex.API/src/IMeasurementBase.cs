using DalleVex.API;
using System;
using System.Linq;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Basic measurement API.
    /// </summary>
    public interface IMeasurementBase
    {
        /// <summary>
        /// Gets the graph collection.
        /// </summary>
        IGraphCollection Graphs { get; }

        /// <summary>
        /// Show the graph with the specified index.
        /// </summary>
        /// <param name="index">A zero-based integer representing the index of the graph.</param>
        void ShowGraph(int index);

        /// <summary>
        /// Show the graph with the specified name.
        /// </summary>
        /// <param name="name">A string representing the graph name.</param>
        void ShowGraph(string name);

        /// <summary>
        /// Gets or sets the visibility of the specified data type and data index in the data sets list.
        /// </summary>
        /// <param name="dataType">The type of data set.</param>
        /// <param name="dataIndex">A zero-based integer representing the sequence result index of the specified data type.</param>
        /// <param name="show">True to show the data, false to hide the data.</param>
        void SetDataVisible(SourceDataType dataType, int dataIndex, bool show);

        /// <summary>
        /// Returns whether the specified data type and data index is visible in the data sets list.
        /// </summary>
        /// <param name="dataType">The type of data set.</param>
        /// <param name="dataIndex">A zero-based integer representing the sequence result index of the specified data type.</param>
        bool GetDataVisible(SourceDataType dataType, int dataIndex);

        /// <summary>
        /// Sets additional notes for the specified data type and data index in the data sets list.
        /// </summary>
        /// <param name="dataType">The type of data set.</param>
        /// <param name="dataIndex">A zero-based integer representing the sequence result index of the specified data type.</param>
        /// <param name="notes">A string representing the notes for the specified data index.</param>
        void SetDataNotes(SourceDataType dataType, int dataIndex, string notes);

        /// <summary>
        /// Gets the additional notes for the specified data type and data index in the data sets list.
        /// </summary>
        /// <param name="dataType">The type of data set.</param>
        /// <param name="dataIndex">A zero-based integer representing the sequence result index of the specified data type.</param>
        /// <returns>A string representing the notes associated with specified data index.</returns>
        string GetDataNotes(SourceDataType dataType, int dataIndex);

        /// <summary>
        /// Gets the timestamp (last modified) for the specified result in the data sets list.
        /// </summary>
        /// <param name="dataType">The type of data set.</param>
        /// <param name="dataIndex">A zero-based integer representing the sequence result index of the specified data type.</param>
        /// <returns>The timestamp of the last time the specified data index was modified.</returns>
        DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex);

        /// <summary>
        /// Deletes the specified data type and data index from the data sets list.
        /// </summary>
        /// <param name="dataType">The type of data set.</param>
        /// <param name="dataIndex">A zero-based integer representing the sequence result index of the specified data type.</param>
        void ClearData(SourceDataType dataType, int dataIndex);

        /// <summary>
        /// Deletes all data in the data sets list.
        /// </summary>
        void ClearData();

        /// <summary>
        /// Export active results to the specified file.
        /// </summary>
        /// <param name="fileName">Path to file to export to</param>
        /// <param name="numberOfGraphPoints">Number of points to export.</param>
        /// <param name="appendIfExists">Whether to append data to file if exists</param>
        void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints = NumberOfGraphPoints.NumberOfPoints, bool appendIfExists = false);

		/// <summary>
		/// Export active results to the specified file.
		/// </summary>
		/// <param name="fileName">Path to file to export to</param>
		/// <param name="numberOfGraphPoints">Number of points to export. </param>
		/// <param name="pointCount">Only valid with the <see cref="NumberOfGraphPoints.CustomNumberOfPoints"/> numberOfGraphPoints.</param>
		/// <param name="appendIfExists">Whether to append data to file if exists</param>
		void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists = false);

        /// <summary>
        /// Export active results to the specified file using IMeasurementExportSettings object.
        /// </summary>
        /// <param name="fileName">Path to file to export to</param>
        /// <param name="settings">Export settings object</param>
        void ExportData(string fileName, IMeasurementExportSettings settings);

        /// <summary>
        /// Return an IMeasurementExportSettings object initialised to exports current measurement results.
        /// </summary>
        /// <returns>IMeasurementExportSettings object</returns>
        IMeasurementExportSettings CreateExportSettings();
    }
}
