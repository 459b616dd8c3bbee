using System.Linq;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Provides additional control over data export.
    /// </summary>
    /// <remarks>
    /// Derived from measurement object using CreateMeasurementExportSettings method.
    /// </remarks>
    public interface IMeasurementExportSettings
    {
        /// <summary>
        /// Sets whether the specified channel will be exported or not
        /// </summary>
        /// <param name="ch">Formed using one of OutputChannelIndex values.</param>
        void SetChannelEnabled(int ch, bool enabled);

		/// <summary>
		/// Sets whether the specified channel will be exported or not
		/// </summary>
		/// <param name="ch">The channel index.</param>
		/// <param name="enabled">True to export the measurement result with this settings, otherwise false. </param>
		void SetChannelEnabled(InputChannelIndex ch, bool enabled);

        /// <summary>
        /// Gets whether the specified channel will be exported or not
        /// </summary>
        /// <param name="ch">The channel index.</param>
        bool GetChannelEnabled(int ch);

        /// <summary>
        /// Gets whether the specified channel will be exported or not
        /// </summary>
        /// <param name="ch">The channel index.</param>
        bool GetChannelEnabled(InputChannelIndex ch);

        /// <summary>
        /// Gets and sets data type to be exported.
        /// </summary>
        SourceDataType DataType { get; set; }

        /// <summary>
        /// Gets and sets data index to be exported.
        /// </summary>
        int DataIndex { get; set; }

        /// <summary>
        /// Gets and sets whether the data should be appended when exported.
        /// </summary>
        bool AppendIfExists { get; set; }

        /// <summary>
        /// The names of all graphs that can be exported
        /// </summary>
        string[] ResultNames { get; }

        /// <summary>
        /// Sets whether the given result (bar graph) should be exported or not
        /// </summary>
        /// <param name="resultName">Result name.</param>
        /// <param name="enabled">True to export the measurement result with this settings, otherwise false.</param>
        void SetResultEnabled(string resultName,bool enabled);

        /// <summary>
        /// Gets whether the given result (xy graph) should be exported or not
        /// </summary>
        /// <param name="resultName">Result name.</param>
        bool GetResultEnabled(string resultName);
    }
}
