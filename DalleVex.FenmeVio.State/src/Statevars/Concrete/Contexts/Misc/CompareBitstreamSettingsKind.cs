using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of an encoded bitstream comparison: the reference file the input is compared
    /// with, the frames before and after the synchronisation it may differ in, how long it waits,
    /// and the prompt it may show first.
    /// </summary>
    public class CompareBitstreamSettingsKind : MeasurementSettingsKind
    {
        public CompareBitstreamSettingsKind()
        {
            ReferenceFileHandle = Add(new CustomKind<BlobHandle>("ReferenceFileHandle"));
            PreFramesSync = Add(new IntKind("PreFramesSync", 0, 0));
            PostFramesSync = Add(new IntKind("PostFramesSync", 0, 0));
            Timeout = Add(new IntKind("Timeout", 10, 0));
            ShowPrompt = Add(new BoolKind("ShowPrompt"));
            PromptMessage = Add(new StringKind("PromptMessage"));
            PromptIcon = Add(new EnumKind<MessageBoxIcon>("PromptIcon", MessageBoxIcon.Information));
            PromptImageHandle = Add(new CustomKind<BlobHandle>("PromptImageHandle"));
            PromptDisplayCancel = Add(new BoolKind("PromptDisplayCancel", true));
            PromptPlayAlertSound = Add(new BoolKind("PromptPlayAlertSound"));
            PromptTimeoutEnabled = Add(new BoolKind("PromptTimeoutEnabled"));
            PromptTimeoutSeconds = Add(new DoubleKind("PromptTimeoutSeconds", Unit.Seconds, 10, null, 0));
            ReferenceFileInfo = AddTransient(new CustomKind<WfmFileInfo>("ReferenceFileInfo"));
            ReferenceFileFrameCount = AddTransient(new IntKind("ReferenceFileFrameCount", 0, 0));
            PreFramesSyncInSeconds = AddTransient(new DoubleKind("PreFramesSyncInSeconds", Unit.Seconds));
            PostFramesSyncInSeconds = AddTransient(new DoubleKind("PostFramesSyncInSeconds", Unit.Seconds));
            foreach (ScalarKind kind in new ScalarKind[] { ReferenceFileInfo, PreFramesSync, PostFramesSync })
                kind.ValueChanged += (s, e) => UpdateFrames();
            PromptTimeoutSeconds.SetActiveRule(ActiveRuleType.Normal, () => PromptTimeoutEnabled.Value, PromptTimeoutEnabled);
        }

        /// <summary>The reference stream (a waveform blob), or null.</summary>
        public CustomKind<BlobHandle> ReferenceFileHandle { get; }

        /// <summary>The frames before the synchronisation that are not compared.</summary>
        public IntKind PreFramesSync { get; }

        /// <summary>The frames after the last that are not compared.</summary>
        public IntKind PostFramesSync { get; }

        /// <summary>How long, in seconds, the comparison waits for the stream.</summary>
        public IntKind Timeout { get; }

        /// <summary>Whether a prompt is shown before the comparison.</summary>
        public BoolKind ShowPrompt { get; }

        public StringKind PromptMessage { get; }

        public EnumKind<MessageBoxIcon> PromptIcon { get; }

        public CustomKind<BlobHandle> PromptImageHandle { get; }

        public BoolKind PromptDisplayCancel { get; }

        public BoolKind PromptPlayAlertSound { get; }

        public BoolKind PromptTimeoutEnabled { get; }

        public DoubleKind PromptTimeoutSeconds { get; }

        /// <summary>What the reference file holds, read when it is loaded.</summary>
        public CustomKind<WfmFileInfo> ReferenceFileInfo { get; }

        /// <summary>The frames (bursts) the reference stream holds.</summary>
        public IntKind ReferenceFileFrameCount { get; }

        /// <summary>The frames before the synchronisation as a time.</summary>
        public DoubleKind PreFramesSyncInSeconds { get; }

        /// <summary>The frames after the last as a time.</summary>
        public DoubleKind PostFramesSyncInSeconds { get; }

        private void UpdateFrames()
        {
            WfmFileInfo info = ReferenceFileInfo.Value;
            double secondsPerFrame = info != null && info.IsEncoded && info.SampleRate > 0 ? info.BurstSize / info.SampleRate : 0;
            ChangeBatch.Commit(
                new ScalarChange(ReferenceFileFrameCount, info?.TotalDurationInBursts ?? 0),
                new ScalarChange(PreFramesSyncInSeconds, PreFramesSync.Value * secondsPerFrame),
                new ScalarChange(PostFramesSyncInSeconds, PostFramesSync.Value * secondsPerFrame));
        }
    }
}
