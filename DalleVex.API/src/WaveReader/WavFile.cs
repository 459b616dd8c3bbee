using System;
using System.IO;

namespace WaveReader
{
    static class WavFile
    {
        /// <summary>
        /// Not referenced in this file.
        /// </summary>
        internal const int minimumLengthInSamples = 256; // WAV must be at least 256 samples

        internal const ushort FORMAT_CODE_PCM = 1;
        internal const ushort FORMAT_CODE_EXTENSIBLE = 0XFFFE;

        public static WavFileInfo LoadWAVFile(ProgressTrackingBinaryReader reader)
        {
            var hdrInfo = ReadWavHeader(reader);

            bool is61937Encoded;
            if (hdrInfo.DurationInSamples > 0
                && hdrInfo.BitsPerSample == 16
                && hdrInfo.NumChs == 2
                && reader.ReadInt32() == 0x4E1FF872) // IEC 61937 sync words Pa/Pb
                    is61937Encoded = true;
            else
                is61937Encoded = false;

            return new WavFileInfo(hdrInfo, is61937Encoded);
        }

        internal static WavHdrInfo ReadWavHeader(ProgressTrackingBinaryReader reader)
        {
            // Each ReadId consumes four bytes; the order RIFF, length, WAVE is fixed by the RIFF
            // layout.
            if (ReadId(reader) != "RIFF") // RIFF chunk ID
                throw new Exception("InvalidWaveformFile");
            reader.ReadInt32(); // Skip overall chunk length
            if (ReadId(reader) != "WAVE") // RIFF type (WAVE type for WAVE files)
                throw new Exception("InvalidWaveformFile");

            // Locate the "fmt" subchunk
            FindChunk(reader, "fmt ");
            // The chunk result is not checked; a missing fmt chunk fails on reads past the end.
            var chunkDataSize = reader.ReadInt32(); // subchunk length

            switch ((ushort)reader.ReadInt16()) // audioFormat
            {
                case FORMAT_CODE_PCM:
                    return ParsePcmWaveHeader(reader, chunkDataSize);
                case FORMAT_CODE_EXTENSIBLE:
                    return ParseExtensibleWaveHeader(reader, chunkDataSize);
                default:
                    throw new Exception("InvalidWaveformFile");
            }
        }

        private static WavHdrInfo ParsePcmWaveHeader(ProgressTrackingBinaryReader reader, int chunkDataSize)
        {
            if (chunkDataSize < 16)
                throw new Exception("InvalidWaveformFile");

            var numChs = reader.ReadInt16(); // numChs
            var sampleRate = reader.ReadInt32(); // sampleRate
            if (sampleRate < 1)
                throw new Exception("UnsupportedSampleRate " + sampleRate);

            reader.ReadInt32(); // Skip ByteRate
            reader.ReadInt16(); // Skip blockAlign
            var bitsPerSample = reader.ReadInt16(); // Read bitsPerSample
            switch (bitsPerSample)
            {
                case 8:
                case 16:
                case 24:
                    // Rounds up to whole bytes, e.g. 24 bits gives 3 bytes.
                    int numBytesPerSample = (bitsPerSample + 7) >> 3;
                    int samplePackSize = numChs * numBytesPerSample;

                    // Leaves the reader at the end of the fmt chunk so the next chunk search
                    // starts at a boundary.
                    reader.SkipBytes(chunkDataSize - 16); // Skip over any format subchunk data we're not interested in.

                    var analogScalingFactors = GetAnalogScalingFactors(reader);

                    // Find data subchunk
                    FindChunk(reader, "data");
                    var numBytes = reader.ReadInt32();
                    // The data size must hold whole frames, e.g. 2 channels x 3 bytes needs a
                    // multiple of 6.
                    if ((numBytes < 0) || ((numBytes % samplePackSize) != 0))
                        throw new Exception("Invalid waveform length.");
                    // Read true samples per channel
                    var durationInSamples = numBytes / samplePackSize;
                    return new WavHdrInfo(numChs, sampleRate, (short)(numBytesPerSample << 3), durationInSamples, analogScalingFactors);
                default:
                    throw new Exception("Unsupported bitsPerSample value");
            }
        }

        /// <summary>
        /// returns analog scaling factors for each channel.
        /// null can be returned if TelviRix5 chunk doesnt exist in file (digital wav).
        /// </summary>
        private static double[] GetAnalogScalingFactors(ProgressTrackingBinaryReader reader)
        {
            double[] analogScalingFactors = null;
            var position = reader.Position;
            // FindChunk skips chunks on the way, so when TelviRix5 is absent the position is restored
            // for the later data search.
            var found = FindChunk(reader, "TelviRix5");
            if (found)
            {
                var dataSize = reader.ReadInt32();  // subchunk data size
                // One 8-byte double per channel; a remainder below 8 bytes is left unread.
                analogScalingFactors = new double[dataSize / 8];
                for (int i = 0; i < analogScalingFactors.Length; i++)
                    analogScalingFactors[i] = reader.ReadDouble();
            }
            else
            {
                reader.BackUpBytes(reader.Position - position);
            }
            return analogScalingFactors;
        }

        private static WavHdrInfo ParseExtensibleWaveHeader(ProgressTrackingBinaryReader reader, int chunkDataSize)
        {
            if (chunkDataSize < 40)
                throw new Exception("InvalidWaveformFile");

            var numChs = reader.ReadInt16(); // numChs
            if (numChs > 16)
                throw new Exception("WaveFileUnsupportedChannels");

            var sampleRate = reader.ReadInt32(); // sampleRate
            if (sampleRate < 1)
                throw new Exception("UnsupportedSampleRate " + sampleRate);

            reader.ReadInt32(); // Skip ByteRate
            reader.ReadInt16(); // Skip blockAlign
            var bitsPerSample = reader.ReadInt16();
            switch (bitsPerSample)
            {
                case 8:
                case 16:
                case 24:
                    int numBytesPerSample = (ushort)bitsPerSample >> 3;
                    int samplePackSize = numChs * numBytesPerSample;

                    // Together with the 16-byte GUID this covers the 24 extension bytes checked by
                    // chunkDataSize >= 40.
                    reader.SkipBytes(8); // Skip cbSiz(2), wValidBitsPerSample(2), and dwChannelMask(4)

                    var subFormat = reader.ReadBytes(16);
                    // Our GUID is "00000001-0000-0010-8000-00AA00389B71"
                    if (subFormat[0] != 0x01)
                        throw new Exception("Unsupported SubFormat value(0x" + subFormat[0].ToString("X2") + ")");

                    double[] analogScalingFactors = GetAnalogScalingFactors(reader);

                    // Find data subchunk
                    FindChunk(reader, "data");
                    var numBytes = reader.ReadInt32();
                    if ((numBytes < 0) || (numBytes % samplePackSize != 0))
                        throw new Exception("Invalid waveform length.");

                    // Read true samples per channel
                    var durationInSamples = numBytes / samplePackSize;
                    return new WavHdrInfo(numChs, sampleRate, bitsPerSample, durationInSamples, analogScalingFactors);
                default:
                    throw new Exception("Unsupported bitsPerSample value");
            }
        }

        /// <summary>
        ///   Finds the 'datatype' chunk. Throws an exception
        ///   if the waveform file is malformed. Note that findChunk treats any invalid subchunk length as
        ///   an error, even if the chunk we are seeking is found before the invalid length value.</summary>
        /// <param name="chunkType">needs to have the form: XXXX.
        ///   For example: 'DATA'</param>
        /// <returns>true if the chunk was found, false if the end of file was reached without finding the chunk</returns>
        internal static bool FindChunk(ProgressTrackingBinaryReader reader, string chunkType)
        {
            while (!reader.IsAtEnd)
            {
                if (ReadId(reader) == chunkType)
                    return true;
                // Read as unsigned so lengths at or above 2^31 reach SkipBytes and throw instead
                // of turning negative.
                var chunkLength = (uint)reader.ReadInt32(); // Next 4 bytes: subchunk length
                // RIFF pads odd-length chunks to even size, so the pad byte is skipped as well,
                // unless the chunk ends the file unpadded.
                reader.SkipBytes(chunkLength);
                if (!reader.IsAtEnd)
                    reader.SkipBytes(chunkLength & 1u);
            }
            return false;
        }

        private static string ReadId(ProgressTrackingBinaryReader reader)
        {
            // IDs are four ASCII bytes; any non-ASCII byte decodes to '?'.
            return System.Text.Encoding.ASCII.GetString(reader.ReadBytes(4));
        }

        /// <summary>
        ///   Writes waveform header to specified file. Does not write any waveform data to the file.</summary>
        /// <param name="bw">I/O stream to receive waveform data</param>
        /// <param name="numSamples">number of samples in the waveform per channel</param>
        /// <param name="numChannels">number of channels in the waveform</param>
        /// <param name="sampleRate">sample rate of the waveform in Hertz</param>
        /// <param name="isExtensible">the waveform needs to be written with metadata describing channels unsupported in PCM fmt chunc</param>
        /// <param name="analogScalingFactors">provides ability to include the instrument-specific analog scaling factor chunk in wav file.</param>
        /// <returns>number of bytes the header occupies in the WAVE file</returns>
        public static int WriteHeader(BinaryWriter bw, int bitDepth, int numSamples, int numChannels, int sampleRate, bool isExtensible, double[] analogScalingFactors)
        {
            uint fmtSize = 8;
            ushort waveChunkFormat;
            if (!isExtensible)
            {
                waveChunkFormat = FORMAT_CODE_PCM;
                fmtSize += 16;
            }
            else
            {
                waveChunkFormat = FORMAT_CODE_EXTENSIBLE;
                fmtSize += 40;
            }
            bool includeAnalogScalingFactors = analogScalingFactors != null;
            uint telvirix5ScalingChunkSize = 0;
            if (includeAnalogScalingFactors)
                telvirix5ScalingChunkSize = (uint)(8 + (8 * analogScalingFactors.Length));
            // compute the size of the data chunk
            int bytesPerSample = bitDepth / 8;
            uint audioWaveDataSize = (uint)(numSamples * numChannels * bytesPerSample);
            // RIFF data chunks are padded to even length, e.g. 3 bytes of data give a 1-byte pad.
            uint padding = audioWaveDataSize % 2;
            uint dataChunkSize = 8 + audioWaveDataSize + padding; // "size, data "

            // Counts everything after the RIFF size field, e.g. PCM with 100 data bytes: 4 + 24 +
            // 0 + 108 = 136.
            uint waveFileSize = 4 + fmtSize + telvirix5ScalingChunkSize + dataChunkSize; // "WAVE" + "fmt" chunk + data chunk.  PLUS optional TelviRix chunk

            bw.Write(System.Text.Encoding.ASCII.GetBytes("RIFF"));   // write "RIFF"
            bw.Write(waveFileSize);              // # bytes remaining in file
            bw.Write(System.Text.Encoding.ASCII.GetBytes("WAVE"));   // write "WAVE"
            bw.Write(System.Text.Encoding.ASCII.GetBytes("fmt "));   // write "fmt "
            bw.Write(fmtSize - 8);               // write subchunk size for the fmt section

            // audio format specifics
            bw.Write(waveChunkFormat);           // wave format ( 1 == uncompressed data )
            bw.Write((ushort)numChannels);      // number of channels
            bw.Write((uint)sampleRate);      // sampling rate in Hz
            bw.Write((uint)(sampleRate * numChannels * bytesPerSample));      // bytes per second
            bw.Write((ushort)(bytesPerSample * numChannels));   // bytes per sample frame
            bw.Write((ushort)bitDepth);   // bits per sample
            if (waveChunkFormat == FORMAT_CODE_EXTENSIBLE)
            {
                bw.Write((ushort)22);  // Size of extension
                bw.Write((ushort)bitDepth);   // bits per sample
                // Channel mask of zero leaves speaker positions unassigned.
                bw.Write((uint)(0));  // Pairs with wBitsPerSample: specify ALL container bits are valid
                // SubFormat begins here...
                byte[] subFormat = new byte[] { // Our GUID is "00000001-0000-0010-8000-00AA00389B71"
                    1, 0, 0, 0, 0, 0, 0x10, 0x00, 0x80, 0x00, 0x00, 0xAA, 0x00, 0x38, 0x9B, 0x71 };
                bw.Write(subFormat);                    // Our GUID is "00000001-0000-0010-8000-00AA00389B71"
            }

            if (includeAnalogScalingFactors)
            {
                bw.Write(System.Text.Encoding.ASCII.GetBytes("TelviRix5"));   // write "TelviRix5"
                bw.Write(8 * analogScalingFactors.Length);
                foreach (var val in analogScalingFactors)
                    bw.Write(val);
            }

            bw.Write(System.Text.Encoding.ASCII.GetBytes("data"));   // write "data"
            bw.Write(audioWaveDataSize);   // write data chunk size

            // Returns the position of the data size field, four bytes before the first sample.
            return (int)bw.BaseStream.Position - 4; //DATA bytes occur just after the chunk size.
        }

        public static void AppendTriggerMetadataChunk(BinaryWriter bw, double triggerPosition)
        {
            char[] type = new char[] { 'T', 'R', 'I', 'G' };
            // Appends at end of file, then patches the RIFF size so readers see the new chunk.
            bw.BaseStream.Position = bw.BaseStream.Length;
            bw.Write(type);
            bw.Write(8u); // later on we may add more data to the chunk; it will be at least 8 bytes after 'TRIG'
            bw.Write(triggerPosition);
            // Size excludes the 8 bytes of "RIFF" and the size field itself.
            bw.BaseStream.Position = 4; // after 'RIFF'; write file length excluding the first 8 bytes ('RIFF' and file length)
            bw.Write((uint)bw.BaseStream.Length - 8);
            bw.Flush();
        }
    }
}
