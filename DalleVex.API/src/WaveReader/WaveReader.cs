/*
 * Locates and reads the WAV recordings written by an instrument's measurement recorder, turning
 * interleaved little-endian PCM into scaled double samples per channel. StartMeasurementRecorder
 * builds the expected file names, sizes the per-file offset and header arrays, and starts
 * recording on a background worker. Each later ReadSamples call waits for the files to appear and
 * grow, parses each header once, reads the next block from the saved offset and deinterleaves it.
 * A second constructor reads one existing file without an instrument.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DalleVex.API;
using System.ComponentModel;
using System.Threading;

namespace WaveReader
{
    public class WaveReader
    {
        /// <summary>
        /// These are the files ReadSamples reads in order; index i here matches filePos[i] and
        /// wavInfo[i].
        /// </summary>
        readonly List<string> fileNames = new List<string>();
        /// <summary>
        /// Null when the reader is built through the file constructor; ReadSamples then takes the
        /// channel count from the header, does not wait for the file to grow, and has nothing to
        /// cancel on failure.
        /// </summary>
        readonly IApplication TelviRix;
        string filePath;
        /// <summary>
        /// Byte offset of the next unread sample in each file; 0 means the file's header has not
        /// been parsed yet.
        /// </summary>
        long[] filePos;
        WavHdrInfo[] wavInfo;
        int bytesPerSample;
        int numChs;
        int telvirixInputChannelCount;

        /// <summary>
        /// 2^31: each sample is shifted so its sign bit lands in bit 31, and dividing by this value
        /// maps the full range to [-1, 1).
        /// </summary>
        const double _fullScalePcmScalingFactor = 2147483648.0;

        public WaveReader(IApplication telvirix)
        {
            TelviRix = telvirix;
        }

        /// <summary>
        /// Opens the file only long enough to parse its header; the stream is disposed when the
        /// using block ends, even if parsing fails.
        /// </summary>
        public static WaveFileInfo GetFileInfo(string fileName)
        {
            BinaryReader reader;
            using (InitializeStream(fileName, out reader))
            {
                var progressReader = new ProgressTrackingBinaryReader(reader);
                var info = new WaveFileInfo(fileName, WavFile.ReadWavHeader(progressReader));
                return info;
            }
        }

        /// <summary>
        /// Single-file reader for an existing file; TelviRix is null here, so ReadSamples takes the
        /// channel count from the header.
        /// </summary>
        internal WaveReader(string fileName, WavHdrInfo info)
        {
            fileNames.Add(fileName);
            numChs = info.NumChs;
            // Left at 0, so the first ReadSamples call parses the header again and stores the data
            // offset.
            this.filePos = new long[1];
            this.wavInfo = new[] { info };
            bytesPerSample = info.BitsPerSample / 8;
        }

        /// <param name="openDelay">
        /// The amount of time to wait after starting the measurement for the first time.  
        /// This gives the sound player enough time to initialize so there will be signal output when the measurement starts.
        /// </param>
        public void StartMeasurementRecorder(string signalPath, string measurement, int numChsToRead, int openDelay = 250)
        {
            // Must run before ReadSamples, which depends on the file list and the per-file arrays
            // set here.
            TelviRix.ShowMeasurement(signalPath, measurement);
            if (TelviRix.MeasurementRecorder.SaveAcquisitionToFile == false)
                throw new APException(Resources.MeasurementRecorderConfigError, APError.RunMeasurementError);
            var folder = TelviRix.Variables.ExpandVariableString(TelviRix.MeasurementRecorder.SavedAcquisitionFolderName);
            var fileName = TelviRix.Variables.ExpandVariableString(TelviRix.MeasurementRecorder.SavedAcquisitionFileName);
            filePath = Path.Combine(folder, fileName);
            if (Directory.Exists(folder) == false)
                throw new APException(Resources.FilePathDoesNotExist, APError.FilenameNotValid);
            numChs = numChsToRead;
            telvirixInputChannelCount = TelviRix.SignalPathSetup.InputChannelCount;
            var audioType = TelviRix.MeasurementRecorder.SavedAcquisitionAudioType;
            //build file list to be shared across ReadSamples method.
            fileNames.Clear();
            // PCM types record one file, so 'rec' becomes 'rec.wav' while 'rec.wav' is kept. Other
            // types record one file per channel: 'rec.wav' with two channels gives 'rec_1.wav' and
            // 'rec_2.wav', and a single channel gives 'rec.wav'.
            if (audioType == RecordedAudioType.LinearPcmMulti || audioType == RecordedAudioType.LinearPcm)
            {
                string extension = Path.GetExtension(filePath);
                fileNames.Add(filePath + (string.IsNullOrEmpty(extension) ? ".wav" : string.Empty));
            }
            else
            {
                var fName = Path.GetFileNameWithoutExtension(filePath);
                var path = Path.GetDirectoryName(filePath);
                if (numChs > 1)
                {
                    for (int i = 0; i < numChs; i++)
                    {
                        var file = Path.Combine(path, fName) + "_" + (i + 1) + ".wav";
                        fileNames.Add(file);
                    }
                }
                else // There is one input channel
                {
                    var file = Path.Combine(path, fName) + ".wav";
                    fileNames.Add(file);
                }
            }
            filePos = new long[numChs];
            wavInfo = new WavHdrInfo[numChs];
            // Start runs on a worker thread, so this method does not wait for it and returns after
            // openDelay ms.
            var bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerAsync();
            Thread.Sleep(openDelay);
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            TelviRix.MeasurementRecorder.Start();
        }

        static FileStream InitializeStream(string fileName, out BinaryReader reader)
        {
            // FileShare.ReadWrite lets the file be opened while the recorder is still writing to
            // it; the caller owns the returned stream and must dispose it.
            var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            reader = new BinaryReader(stream);
            return stream;
        }

        /// <summary>
        /// Reads samples from the WAVE file that was set by the StartMeasurementRecorder method.
        /// </summary>
        public SampleData ReadSamples(int numSamples, int timeoutInMs)
        {
            try
            {
                // At most 65536 sample frames are read per call.
                numSamples = Math.Min(numSamples, 65536);
                var inputChannelCount = TelviRix == null ? numChs : telvirixInputChannelCount;
                // A single file must carry all input channels interleaved; with several files,
                // each must carry exactly one channel.
                var numChsPerWav = fileNames.Count == 1 ? inputChannelCount : 1;
                if (numChs > inputChannelCount)
                    throw new APException(Resources.NumChannelsError, APError.InvalidChannelSelection);
                var tempData = new double[numChs][];
                // File index: with one file it stays 0 and channel k maps to index k, and with one
                // file per channel it equals the channel number.
                int index = 0;
                int numBytesToRead = 0;
                foreach (var file2Read in fileNames)
                {
                    // if it's the first time into the method, wait for the TelviRix to create the files and for them to be 
                    // long enough to read data out of...
                    if (filePos[index] == 0)
                    {
                        // Runs only before a file's header has been parsed; if the file never
                        // qualifies, the call fails with the FileDoesNotExist message.
                        var filelLengthGood = false;
                        for (int i = 0; i < 200 && (filelLengthGood == false); i++)
                        {
                            var file = new FileInfo(file2Read);
                            // Waits up to 200 x 100 ms (about 20 s) for the file to exist and, while the
                            // instrument records it, exceed numSamples * 3 bytes.
                            filelLengthGood |= file.Exists && (TelviRix == null || file.Length > (numSamples * 3));
                            if (!filelLengthGood)
                                Thread.Sleep(100);
                        }
                        if (!filelLengthGood)
                            throw new APException(Resources.FileDoesNotExist, APError.InvalidChannelSelection);
                    }

                    BinaryReader reader;
                    var stream = InitializeStream(file2Read, out reader);
                    if (filePos[index] == 0)
                    {
                        var progressReader = new ProgressTrackingBinaryReader(reader);
                        // Parses the header once per file and remembers the offset just past the
                        // data chunk's size field, where the samples begin.
                        wavInfo[index] = WavFile.ReadWavHeader(progressReader);
                        filePos[index] = stream.Position;
                        bytesPerSample = wavInfo[index].BitsPerSample / 8;

                        if (wavInfo[index].NumChs != numChsPerWav)
                            throw new APException(Resources.NumChannelsError, APError.ValueError);
                    }

                    // For example, 1024 frames of 24-bit audio (3 bytes) with two channels in the
                    // file need 6144 bytes.
                    numBytesToRead = numSamples * bytesPerSample * numChsPerWav;

                    var start = DateTime.Now;
                    // Until there is enough new data, this process's own handles are dropped,
                    // because an exclusive open conflicts with any open handle. If that open
                    // succeeds, no one else holds the file, so the bytes already there are read.
                    // Otherwise it retries every 100 ms and throws once timeoutInMs has passed.
                    while (stream.Length - filePos[index] < numBytesToRead)
                    {
                        try
                        {
                            reader.Dispose();
                            stream.Dispose();
                            stream = null;
                            reader = null;
                            var fs = new FileStream(file2Read, FileMode.Open, FileAccess.Read, FileShare.None); // Succeeds only once no other process holds the file open.
                            fs.Close();
                            break;
                        }
                        catch (IOException)
                        {
                            Thread.Sleep(100);
                            if ((DateTime.Now - start).TotalMilliseconds >= timeoutInMs)
                                throw new APException("Timeout exceeded", APError.RunMeasurementError);
                        }
                        if (stream == null)
                            stream = InitializeStream(file2Read, out reader);
                    }  
                    if (stream == null)
                        stream = InitializeStream(file2Read, out reader);
                    stream.Position = filePos[index];
                    var wfm = reader.ReadBytes(numBytesToRead);
                    // A trailing partial sample is cut off so that each conversion reads a full
                    // sample.
                    if (wfm.Length % bytesPerSample != 0)
                    {
                        filePos[index] -= wfm.Length % bytesPerSample;
                        Array.Resize(ref wfm, wfm.Length - wfm.Length % bytesPerSample);
                    }
                    filePos[index] += wfm.Length;

                    int sample = 0;
                    // Walks the block frame by frame and steps over channels beyond the requested
                    // count; with four channels in the file and two requested, the last two
                    // samples of every frame are skipped.
                    for (int i = 0; i < wfm.Length;)
                    {
                        for (int k = 0; k < numChsPerWav; k++)
                        {
                            var chIndex = index + k;
                            if (chIndex >= numChs)
                            {
                                i += bytesPerSample;
                                continue;
                            }
                            if (tempData[chIndex] == null)
                                tempData[chIndex] = new double[wfm.Length / (bytesPerSample * numChsPerWav)];
                            // The normalized sample is multiplied by the file's analog factor for
                            // channel position k.
                            tempData[chIndex][sample] = (ConvertPcmBytesToDouble(wfm, bytesPerSample, i) *
                                wavInfo[index].AnalogScalingFactors[k]);
                            i += bytesPerSample;
                        }
                        sample++;
                    }
                    index++;
                    reader.Dispose();
                    stream.Dispose();
                }
                double[,] data;
                try
                {
                    // Row length comes from the first channel; the jagged arrays are copied into
                    // one rectangular channel-by-sample array.
                    data = new double[numChs, tempData[0] != null ? tempData[0].Length : 0];

                    if (data.GetLength(1) > 0)  //dont call for a sweep, there is no space in data to copy into.
                    {
                        for (int i = 0; i < tempData.Length; i++)
                        {
                            for (int j = 0; j < tempData[i].Length; j++)
                            {
                                data[i, j] = tempData[i][j];
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure while allocating or copying is reported with the
                    // InsuficientResources message.
                    throw new APException(Resources.InsuficientResources, APError.DataNotAvailable);
                }
                return new SampleData(data, this.wavInfo[0].SampleRate);
            }
            catch (Exception ex)
            {
                // On any failure the instrument operation is cancelled, and the error is rethrown
                // as a plain Exception that carries only the message.
                if (TelviRix != null)
                {
                    TelviRix.CancelOperation();
                }
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Assembles little-endian bytes, removes the 0x80 midpoint of unsigned 8-bit data, then
        /// left-aligns the value in 32 bits. For 16-bit, bytes 00 40 give 0x4000, which shifts to
        /// 2^30, i.e. 0.5, and bytes 00 80 give -1.0. For 8-bit, 0xFF gives 127 &lt;&lt; 24, about
        /// 0.992.
        /// </summary>
        static double ConvertPcmBytesToDouble(byte[] pcmAudioBytes, int numBytesPerSample, int startByteIndex)
        {
            int leftShiftBits = (4 - numBytesPerSample) * 8;
            int offset = numBytesPerSample == 1 ? 0x80 : 0x00;

            int sampleValue = 0;
            for (int i = 0; i < numBytesPerSample; i++)
            {
                int shiftBits = i * 8;
                sampleValue += pcmAudioBytes[startByteIndex + i] << shiftBits;
            }

            sampleValue -= offset; // subtract midline to prepare for fraction computation
            sampleValue = sampleValue << leftShiftBits; // shift it on over

            return sampleValue / _fullScalePcmScalingFactor;
        }

        static class Resources
        {
            internal static string FileDoesNotExist = "Could not read data.  Number of channels may be invalid.";
            internal static string FilePathDoesNotExist = "File path cannot be verified. Confirm file settings and try again.";
            internal static string InsuficientResources = "Failed to read data. Increase number of samples to improve performance for number of channels chosen.";
            internal static string MeasurementRecorderConfigError = "Measurement Recorder is not properly configured.  Enable Save to File and try again.";
            internal static string NumChannelsError = "The number of channels does not match the current input configuration.";
        }
    }
}
