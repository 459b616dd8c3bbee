using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Processing.Vector;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A recorder's run (measurement recorder, noise recorder): a reading at each tick of its
    /// reading rate over its recording time, each from an acquisition of the inputs at that time
    /// (the run's own first); a result over time holds, per channel, the meter reading of its data
    /// axis at each tick. The recording is saved to the record file where the measurement records
    /// to file.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        private OmDataChannelCollection _recordedInput;
        private OmDataChannelCollection[] _recording;

        /// <summary>The seconds between a recorder's readings at a reading rate.</summary>
        public static double ReadingInterval(MeasurementRecorderReadingRate rate)
        {
            switch (rate)
            {
                case MeasurementRecorderReadingRate.TwentyPerSec: return 0.05;
                case MeasurementRecorderReadingRate.TenPerSec: return 0.1;
                case MeasurementRecorderReadingRate.FivePerSec: return 0.2;
                case MeasurementRecorderReadingRate.ThreePerSec: return 1.0 / 3;
                case MeasurementRecorderReadingRate.TwoPerSec: return 0.5;
                case MeasurementRecorderReadingRate.OnePerSec: return 1;
                case MeasurementRecorderReadingRate.EveryTwoSec: return 2;
                case MeasurementRecorderReadingRate.EveryFiveSec: return 5;
                default: return 10;
            }
        }

        /// <summary>
        /// A recorder result's readings over time, after the data sets held where the result list
        /// appends; null for a result that is not over time.
        /// </summary>
        protected Data RecordedReadings(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index, RecorderSettingsKind recorder)
        {
            return RecordedReadings(result, input, held, index, ReadingInterval(recorder.ReadingRate.Value), recorder.SweepTime.Value);
        }

        /// <summary>As a recorder's readings, a reading every <paramref name="interval"/> seconds over <paramref name="duration"/> seconds, recorded to <paramref name="file"/> (else the measurement's record file settings) where it records to file.</summary>
        protected Data RecordedReadings(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index, double interval, double duration, SaveFileSettingsKind file = null)
        {
            if (result.ResultType.XAxis != AxisDataType.Time || result.ResultType.DisplayType != ResultDisplayType.Xy)
                return null;
            if (!ReferenceEquals(_recordedInput, input))
            {
                _recording = Record(input, interval, Math.Max(1, (int)Math.Floor(duration / interval + 1e-9)), file);
                _recordedInput = input;
            }
            OmMeterDataChannelCollection[] readings = _recording.Select(block => (OmMeterDataChannelCollection)MeterData(result, block)).ToArray();
            double[] time = Enumerable.Range(0, readings.Length).Select(i => i * interval).ToArray();
            OmDataArray[] channels = Enumerable.Range(0, input.ChannelCount).Select(ch => new OmDataArray(time, readings.Select(r => r[ch]).ToArray())).ToArray();
            return Waveform(new OmDataChannelCollection(input.ChannelNames, channels, input.XUnit, readings[0].Unit, input.EndTime, double.NaN, DataType.Measured), held, index);
        }

        /// <summary>The acquisitions of a recording, one a tick, taken as the ticks come; saved to the record file where that is set.</summary>
        private OmDataChannelCollection[] Record(OmDataChannelCollection first, double interval, int count, SaveFileSettingsKind file = null)
        {
            var blocks = new OmDataChannelCollection[count];
            blocks[0] = first;
            Stopwatch clock = Stopwatch.StartNew();
            for (int i = 1; i < count; i++)
            {
                int wait = (int)(i * interval * 1000 - clock.ElapsedMilliseconds);
                if (wait > 0)
                    Thread.Sleep(wait);
                blocks[i] = AcquireReading();
            }
            file = file ?? RecordFileSettings;
            if (file != null && file.RecordToFile.Value)
                SaveRecording(blocks, file);
            return blocks;
        }

        /// <summary>Writes the recording, block after block, to the WAV file the settings name (with their variables).</summary>
        private static void SaveRecording(OmDataChannelCollection[] blocks, SaveFileSettingsKind file)
        {
            string name = System.IO.Path.Combine(file.RecordingFolderName.Value, file.RecordingFileName.Value);
            string path = OmManager.Instance.ExpandVariableString(System.IO.Path.ChangeExtension(name, ".wav"), true);
            if (System.IO.File.Exists(path) && !file.ReplaceRecordedFile.Value)
                throw new APException("The file " + path + " exists.", APError.BlobFileExistsException);
            double[][] channels = Enumerable.Range(0, blocks[0].ChannelCount)
                .Select(ch => blocks.SelectMany(b => b[ch].YValues.ToArray()).ToArray()).ToArray();
            double rate = 1.0 / (blocks[0][0].XValues[1] - blocks[0][0].XValues[0]);
            var depth = file.OutputFileBitDepth.Value == SavedAcquisitionBitDepthType.BitDepth16 ? WavExportBitDepth.BitDepth16 : WavExportBitDepth.BitDepth24;
            WriteWaveFile.QuantizeAndWriteWaveFile(rate, channels[0].Length, path, true, depth, file.AudioTypeToRecord.Value, 1, 1, false, channels, null);
        }
    }
}
