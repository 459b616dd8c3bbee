using System;
using System.Linq;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Waveform data graph representation.  Inherits from <see cref="IXYGraph"/>, <see cref="IBaseXYGraph"/>, <see cref="IXYGraphWithLimits"/>, <see cref="IXYGraphDataImport"/>, and <see cref="IXYGraphExport"/>.
    /// </summary>
    public interface IWaveformDataGraph : IXYGraph
    {
        /// <summary>
        /// Exports the selected graph data to a wav format file.
        /// </summary>
        /// <param name="fileName">Name of the file to save. File extension must be either '.txt', '.csv', '.wav', '.wav64', or '.w64'.</param>
        /// <param name="audioFileType">One or two channel wave file.</param>
        /// <param name="bitDepth">File bit depth. (16, 24, or 32 bits)</param>
        /// <param name="dataType">Type of data (Measured).</param>
        /// <param name="dataIndex">Data index to TelviRix.</param>
        /// <param name="replaceFileIfExists">Overwrites the file if it already exists.</param>
        void ExportWav(string fileName, FileAudioType audioFileType, SavedAcquisitionBitDepthType bitDepth, SourceDataType dataType, int dataIndex, bool replaceFileIfExists);
    }
}
