/*
 * Exposes a parsed WAV header's format values together with the file name they came from;
 * CreateReader passes both to a WaveReader that reads that one file with no instrument attached.
 */
namespace WaveReader
{
    public class WaveFileInfo
    {
        readonly string _fileName;
        readonly WavHdrInfo _wavHdrInfo;
        public int NumChs { get { return this._wavHdrInfo.NumChs; } }
        public int SampleRate { get { return this._wavHdrInfo.SampleRate; } }
        public short BitsPerSample { get { return this._wavHdrInfo.BitsPerSample; } }
        public int DurationInSamples { get { return this._wavHdrInfo.DurationInSamples; } }

        internal WaveFileInfo(string fileName, WavHdrInfo info)
        {
            this._fileName = fileName;
            this._wavHdrInfo = info;
        }

        public bool IsDigital { get { return _wavHdrInfo.IsDigital; } }

        public WaveReader CreateReader()
        {
            return new WaveReader(_fileName, _wavHdrInfo);
        }
    }
}
