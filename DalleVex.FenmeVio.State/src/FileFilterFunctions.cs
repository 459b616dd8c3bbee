using System.Linq;
using DalleVex.Core;

namespace DalleVex.FenmeVio.State
{
    /// <summary>File dialog filters that are put together from the <see cref="FileFilter"/> texts.</summary>
    public static class FileFilterFunctions
    {
        /// <summary>
        /// The filter of the waveform files a generator or comparison can read: PCM waveforms,
        /// encoded bitstreams (carried in the same .wav files), or either; all files when neither is allowed.
        /// </summary>
        public static string GetWaveformFileFilter(bool allowPcm, bool allowEncoded)
        {
            FileFilter filter = allowPcm && allowEncoded ? FileFilter.PcmOrEncodedSignalFiles
                : allowPcm ? FileFilter.SignalFiles
                : allowEncoded ? FileFilter.EncodedSignalFiles
                : FileFilter.AllFiles;
            return ResourceService.GetString(filter);
        }

        /// <summary>One dialog filter offering every entry of the given filters, in their order (empty ones left out).</summary>
        public static string MergeFileFilters(params string[] filters)
        {
            return string.Join("|", filters.Where(f => !string.IsNullOrEmpty(f)));
        }
    }
}
