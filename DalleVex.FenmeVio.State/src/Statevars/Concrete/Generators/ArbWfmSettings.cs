using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The waveform file a generator plays, and how: the file's blob (null while a signal type is
    /// played), bit-exact output, start offset (in samples and in seconds at the file's rate, one
    /// following the other), looping and the mapping of the file's channels to the outputs. What the file holds (<see cref="MetaData"/>) and the values worked out from it
    /// are running state, read again from the project's blobs when the file changes.
    /// </summary>
    public class ArbWfmSettings : ContainerKind
    {
        /// <summary>The most samples a waveform may hold for the generator to play it.</summary>
        public const int MaxDurationInSamples = 1 << 28;

        public ArbWfmSettings(string name = "ArbWfmSettings")
            : base(name)
        {
            WfmHandle = Add(new CustomKind<BlobHandle>("WfmHandle"));
            WaveChannelMappings = Add(new WaveChannelMappingsKind());
            BitExact = Add(new BoolKind("BitExact"));
            StartOffsetInSamples = Add(new IntKind("StartOffsetInSamples", 0, 0));
            StartOffsetInSeconds = Add(new DoubleKind("StartOffsetInSeconds", Unit.Seconds, 0, null, 0));
            ShowDurationInSeconds = Add(new BoolKind("ShowDurationInSeconds", true));
            DtsOutputSampleRate = Add(new EnumKind<DtsTransmitRate>("DtsOutputSampleRate", DtsTransmitRate.Auto));
            DtsXTransmitMode = Add(new EnumKind<DtsXPackMode>("DtsXTransmitMode", DtsXPackMode.FourX_24Mbps));
            LoopWfm = Add(new BoolKind("LoopWfm", true));
            RepeatWfmCount = Add(new IntKind("RepeatWfmCount", 1, 1));

            MetaData = AddTransient(new CustomKind<WfmFileInfo>("MetaData"));
            FileName = AddTransient(new StringKind("FileName"));
            DurationInSamples = AddTransient(new IntKind("DurationInSamples", 0, 0));
            DurationInSeconds = AddTransient(new DoubleKind("DurationInSeconds", Unit.Seconds));
            HasTooManySamples = AddTransient(new BoolKind("HasTooManySamples"));
            ComputedBitExact = AddTransient(new BoolKind("ComputedBitExact"));
            IsActive = AddTransient(new BoolKind("IsActive"));
            BitExactVisible = AddTransient(new BoolKind("BitExactVisible"));
            LevelVisible = AddTransient(new BoolKind("LevelVisible", true));
            RequiresDownload = AddTransient(new BoolKind("RequiresDownload"));
            PlaybackActive = AddTransient(new BoolKind("PlaybackActive"));

            WfmHandle.ValueChanged += (s, e) => ReadMetaData();
            MetaData.ValueChanged += (s, e) => Update();
            BitExact.ValueChanged += (s, e) => Update();
            StartOffsetInSamples.ValueChanged += (s, e) => FollowStartOffset(true);
            StartOffsetInSeconds.ValueChanged += (s, e) => FollowStartOffset(false);
        }

        /// <summary>The waveform's blob, or null while the generator plays one of its signal types.</summary>
        public CustomKind<BlobHandle> WfmHandle { get; }

        public WaveChannelMappingsKind WaveChannelMappings { get; }

        public BoolKind BitExact { get; }

        public IntKind StartOffsetInSamples { get; }

        public DoubleKind StartOffsetInSeconds { get; }

        public BoolKind ShowDurationInSeconds { get; }

        public EnumKind<DtsTransmitRate> DtsOutputSampleRate { get; }

        public EnumKind<DtsXPackMode> DtsXTransmitMode { get; }

        public BoolKind LoopWfm { get; }

        public IntKind RepeatWfmCount { get; }

        /// <summary>What the waveform file holds, or null (no file, or its blob is not in the project).</summary>
        public CustomKind<WfmFileInfo> MetaData { get; }

        public StringKind FileName { get; }

        public IntKind DurationInSamples { get; }

        public DoubleKind DurationInSeconds { get; }

        public BoolKind HasTooManySamples { get; }

        /// <summary>Whether the file is played bit for bit: asked for, or an encoded stream.</summary>
        public BoolKind ComputedBitExact { get; }

        /// <summary>Whether a waveform file is played.</summary>
        public BoolKind IsActive { get; }

        /// <summary>Whether bit-exact output can be chosen (a plain PCM file is played).</summary>
        public BoolKind BitExactVisible { get; }

        /// <summary>Whether the generator's level applies to the file (it is not played bit for bit).</summary>
        public BoolKind LevelVisible { get; }

        /// <summary>Whether a file is chosen whose samples are not at hand (its blob is missing).</summary>
        public BoolKind RequiresDownload { get; }

        /// <summary>Whether the file is being played: one is chosen and the generator is on.</summary>
        public BoolKind PlaybackActive { get; }

        public bool HasWaveform
        {
            get { return WfmHandle.Value != null; }
        }

        /// <summary>Chooses a waveform file whose content has been read.</summary>
        public void Load(WfmBlobInfo blobInfo)
        {
            if (blobInfo == null)
                throw new ArgumentNullException(nameof(blobInfo));
            var changes = new List<StatebaseChange>
            {
                new ScalarChange(MetaData, blobInfo.WfmFileInfo),
                new ScalarChange(WfmHandle, blobInfo.Bh),
            };
            int channels = Math.Max(1, blobInfo.WfmFileInfo.GetNumCarrierChannels());
            for (int ch = 0; ch < WaveChannelMappings.Length; ch++)
                changes.Add(new ScalarChange(WaveChannelMappings[ch], (WaveMultiChannelAssignment)(ch % channels)));
            ChangeBatch.Commit(changes);
        }

        /// <summary>Goes back to playing the generator's signal types.</summary>
        public void Clear()
        {
            ChangeBatch.Commit(new ScalarChange(WfmHandle, null), new ScalarChange(MetaData, null));
        }

        private void ReadMetaData()
        {
            BlobHandle handle = WfmHandle.Value;
            WfmFileInfo info = MetaData.Value;
            if (handle == null)
                info = null;
            else if (info == null || info.WfmHash == null || !handle.MatchesDigest(HexToBytes(info.WfmHash)))
                info = BlobStore.Instance != null && BlobStore.Instance.GetAllBlobHandles().Contains(handle) ? WfmUtil.GetWaveformFileInfoFromBlob(handle).WfmFileInfo : null;
            if (!ReferenceEquals(info, MetaData.Value))
                ChangeBatch.Commit(new ScalarChange(MetaData, info));
            else
                Update();
        }

        private static byte[] HexToBytes(string hex)
        {
            var bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(2 * i, 2), 16);
            return bytes;
        }

        /// <summary>
        /// Keeps the start offset one offset in its two forms at the file's rate: the seconds from
        /// the samples, or (<paramref name="fromSamples"/> false) the samples from the seconds,
        /// to the nearest sample. Nothing follows while no file is read.
        /// </summary>
        private void FollowStartOffset(bool fromSamples)
        {
            double rate = MetaData.Value?.SampleRate ?? 0;
            if (rate <= 0)
                return;
            double seconds = StartOffsetInSamples.Value / rate;
            int samples = (int)Math.Round(StartOffsetInSeconds.Value * rate);
            if (fromSamples && StartOffsetInSeconds.Value != seconds)
                ChangeBatch.Commit(new ScalarChange(StartOffsetInSeconds, seconds));
            else if (!fromSamples && StartOffsetInSamples.Value != samples)
                ChangeBatch.Commit(new ScalarChange(StartOffsetInSamples, samples));
        }

        /// <summary>Works the values that follow from the file out again.</summary>
        internal void Update()
        {
            WfmFileInfo info = MetaData.Value;
            bool has = HasWaveform;
            bool encoded = info != null && info.IsEncoded;
            bool bitExact = has && (BitExact.Value || encoded);
            GeneratorKind generator = FindAncestor<GeneratorKind>();
            ChangeBatch.Commit(
                new ScalarChange(FileName, has ? WfmHandle.Value.Name : string.Empty),
                new ScalarChange(DurationInSamples, info?.DurationInSamples ?? 0),
                new ScalarChange(DurationInSeconds, info?.DurationInSeconds ?? 0),
                new ScalarChange(HasTooManySamples, info != null && info.DurationInSamples > MaxDurationInSamples),
                new ScalarChange(ComputedBitExact, bitExact),
                new ScalarChange(IsActive, has),
                new ScalarChange(BitExactVisible, has && !encoded),
                new ScalarChange(LevelVisible, !bitExact),
                new ScalarChange(RequiresDownload, has && info == null),
                new ScalarChange(PlaybackActive, has && generator != null && generator.On.Value),
                new ScalarChange(WaveChannelMappings.Active, info != null && info.GetNumCarrierChannels() > 1));
            FollowStartOffset(true);
        }
    }
}
