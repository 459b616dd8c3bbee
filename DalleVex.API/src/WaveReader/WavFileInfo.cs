/*
 * Keeps the carrier format from a parsed header, with a flag for IEC 61937 encoded content, and
 * provides a helper that turns raw little-endian PCM bytes into signed integers.
 */
namespace WaveReader
{
    class WavFileInfo
    {
        readonly bool is61937Encoded;
        readonly int bitsPerSample;
        readonly int numChs;
        readonly int sampleRate;

        public WavFileInfo(WavHdrInfo hdrInfo, bool is61937Encoded)
        {
            this.is61937Encoded = is61937Encoded;
            this.bitsPerSample = hdrInfo.BitsPerSample;
            this.numChs = hdrInfo.NumChs;
            this.sampleRate = hdrInfo.SampleRate;
        }


        public int GetNumCarrierChannels()
        {
            return numChs;
        }

        public bool IsEncoded { get { return is61937Encoded; } }

        public int GetNumSamplesPerBurst() { return 1; }

        public int CarrierBitsPerSample { get { return bitsPerSample; } }

        /// <summary>
        /// 8-bit data is unsigned, so 0x00 becomes -128 and 0xFF becomes 127; wider samples are
        /// assembled from chunkSize bytes, least significant byte first.
        /// </summary>
        internal static int ComputeSample(byte[] rawWfm, long index, uint chunkSize, int bitsPerSample)
        {
            if (bitsPerSample == 8)
            {
                return rawWfm[index] - 128; //8 bit wavs get a weird start value of 128
            }
            else
            {
                int word = 0;
                for (int i = 0; i < chunkSize; i++)
                {
                    word |= rawWfm[i + index] << (8 * i);
                }
                // 16-bit values are sign-extended by the short cast (FF FF gives -1); 24-bit
                // values are sign-extended by shifting bit 23 up to bit 31 and arithmetically
                // back, so 0xFFFFFF gives -1.
                if (bitsPerSample == 16) //cast down to 16bit as an int
                    word = (short)word;
                else if (bitsPerSample == 24)   // deal with sign, and get us
                    word = (word << 8) >> 8;        // back down to 24 bits
                return word;
            }
        }

        public double GetCarrierSampleRate() { return sampleRate; }
    }
}
