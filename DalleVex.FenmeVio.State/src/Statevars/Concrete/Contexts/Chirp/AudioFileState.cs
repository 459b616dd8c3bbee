using System.IO;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A waveform file to be written: its folder and name, audio type, bit depth, and whether it may replace a file.</summary>
    public class AudioFileState
    {
        public AudioFileState(string folder, string fileName)
        {
            Folder = folder ?? string.Empty;
            FileName = fileName ?? string.Empty;
        }

        public string Folder { get; }

        public string FileName { get; }

        public RecordedAudioType AudioType { get; set; } = RecordedAudioType.LinearPcm;

        public WavExportBitDepth BitDepth { get; set; } = WavExportBitDepth.BitDepth24;

        public bool Replace { get; set; }

        /// <summary>The file's full path, with the .wav extension when the name has none.</summary>
        public string FullPath
        {
            get
            {
                string name = Path.HasExtension(FileName) ? FileName : FileName + ".wav";
                return Path.Combine(Folder, name);
            }
        }
    }
}
