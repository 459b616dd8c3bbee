using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of an encoded bitstream comparison: the input stream is compared, frame by
    /// frame, with a reference file, which the generator can also play.
    /// </summary>
    [MeasurementContext(MeasurementType.CompareEncodedBitstream)]
    public class CompareBitstreamContext : MeasurementContextKind<SquareGeneratorKind, CompareBitstreamSettingsKind>
    {
        public CompareBitstreamContext()
            : base(new SquareGeneratorKind(), new CompareBitstreamSettingsKind())
        {
            Settings.ReferenceFileHandle.SetActiveRule(ActiveRuleType.Generator, () => !Generator.ArbWfmSettings.HasWaveform, Generator.ArbWfmSettings.WfmHandle);
            Settings.ReferenceFileHandle.ValueChanged += (s, e) =>
            {
                ReadReferenceInfo();
                ReferenceSignalChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>The message of the prompt shown before the comparison.</summary>
        public StringKind PromptMessage
        {
            get { return Settings.PromptMessage; }
        }

        /// <summary>Raised when another reference file is chosen.</summary>
        public event EventHandler ReferenceSignalChanged;

        /// <summary>Asks the program to show the prompt; a handler that cancels the event stops the comparison.</summary>
        public event CancelEventHandler OnShowPrompt;

        /// <summary>Shows the prompt when the settings ask for one; false when the operator cancelled it.</summary>
        public bool ShowPrompt()
        {
            if (!Settings.ShowPrompt.Value)
                return true;
            var args = new CancelEventArgs();
            OnShowPrompt?.Invoke(this, args);
            return !args.Cancel;
        }

        /// <summary>Adds a waveform file to the project's blobs and makes it the reference.</summary>
        public void LoadSignalFromFile(string fileName, MeasurementProgressEventHandler progress)
        {
            WfmBlobInfo blobInfo = WfmUtil.GetWaveformFileInfoFromFile(fileName, false, progress);
            ChangeBatch.Commit(new ScalarChange(Settings.ReferenceFileInfo, blobInfo.WfmFileInfo), new ScalarChange(Settings.ReferenceFileHandle, blobInfo.Bh));
        }

        /// <summary>
        /// The comparison of the acquired stream with the reference file, frame by frame (a burst
        /// of an encoded stream, a sample of plain PCM), word by word (16 bits, the channels
        /// interleaved): the stream is in sync from where it first carries the first frame
        /// compared (the frames before the synchronisation left out), and each later frame that
        /// differs is an error, up to the frames after the last that are left out.
        /// </summary>
        protected override Data ComputeOwnResult(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            if (!result.ResultType.Equals(MeasurementResultType.CompareBitstream))
                return base.ComputeOwnResult(result, input, held, index);
            BlobHandle handle = Settings.ReferenceFileHandle.Value ?? throw ApiExtensions.MakeException(APError.ReferenceFileCannotBeNone);
            ReadReferenceInfo();
            int frame = Math.Max(1, Settings.ReferenceFileInfo.Value.BurstSize);
            int[] reference = Words(ReadReference(handle));
            int[] received = Words(Enumerable.Range(0, input.ChannelCount).Select(ch => input[ch].YValues.ToArray()).ToArray());
            int width = frame * Math.Min(input.ChannelCount, Settings.ReferenceFileInfo.Value.NumChannels);
            int first = Settings.PreFramesSync.Value, end = reference.Length / width - Settings.PostFramesSync.Value;
            int sync = -1;
            for (int p = 0; first < end && sync < 0 && p + width <= received.Length; p += width / frame)
            {
                if (Same(received, p, reference, first * width, width) < 0)
                    sync = p;
            }
            if (sync < 0)
                return new CompareBitstreamMetaData(received.Length / width, -1, -1, new CompareBitstreamErrorInfo[0]);
            int frames = (received.Length - sync) / width;
            int last = Math.Min(end, first + frames) - 1;
            var errors = new List<CompareBitstreamErrorInfo>();
            for (int k = first; k <= last; k++)
            {
                int at = sync + (k - first) * width, word = Same(received, at, reference, k * width, width);
                if (word >= 0)
                    errors.Add(new CompareBitstreamErrorInfo(k, word, received.Skip(at).Take(width).ToArray(), reference.Skip(k * width).Take(width).ToArray(), "Frame " + k + " differs from the reference at word " + word + ".", false));
            }
            return new CompareBitstreamMetaData(frames, first, last, errors);
        }

        /// <summary>The index of the first of <paramref name="count"/> words that differ, or -1 when all are the same.</summary>
        private static int Same(int[] received, int at, int[] reference, int from, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (at + i >= received.Length || from + i >= reference.Length || received[at + i] != reference[from + i])
                    return i;
            }
            return -1;
        }

        /// <summary>The channels' samples as 16-bit words, interleaved.</summary>
        private static int[] Words(double[][] channels)
        {
            int length = channels.Length == 0 ? 0 : channels.Min(c => c.Length);
            return Enumerable.Range(0, length * channels.Length).Select(i => (int)Math.Round(channels[i % channels.Length][i / channels.Length] * 32768)).ToArray();
        }

        /// <summary>The samples of the reference file, a row a channel.</summary>
        private static double[][] ReadReference(BlobHandle handle)
        {
            string temp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "FenmeVio." + Guid.NewGuid().ToString("N") + ".wav");
            try
            {
                BlobStore.Instance.SaveBlobToFile(handle, temp);
                WaveReader.WaveFileInfo info = WaveReader.WaveReader.GetFileInfo(temp);
                double[,] samples = info.CreateReader().ReadSamples(info.DurationInSamples, 1).Samples;
                return Enumerable.Range(0, samples.GetLength(0)).Select(ch => Enumerable.Range(0, samples.GetLength(1)).Select(n => samples[ch, n]).ToArray()).ToArray();
            }
            finally
            {
                System.IO.File.Delete(temp);
            }
        }

        /// <summary>Reads what the reference file holds when it is not known yet (a project was read), from the project's blobs.</summary>
        private void ReadReferenceInfo()
        {
            BlobHandle handle = Settings.ReferenceFileHandle.Value;
            WfmFileInfo info = Settings.ReferenceFileInfo.Value;
            if (handle != null && info != null && info.FileName == handle.Name)
                return;
            info = handle != null && BlobStore.Instance != null && BlobStore.Instance.GetAllBlobHandles().Contains(handle)
                ? WfmUtil.GetWaveformFileInfoFromBlob(handle).WfmFileInfo
                : null;
            ChangeBatch.Commit(new ScalarChange(Settings.ReferenceFileInfo, info));
        }
    }
}
