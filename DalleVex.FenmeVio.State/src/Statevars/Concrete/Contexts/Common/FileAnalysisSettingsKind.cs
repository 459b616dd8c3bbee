using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// How a measurement analyses waveform files in place of its inputs: the files (one a channel
    /// slot) and the sample rate they are taken at.
    /// </summary>
    public class FileAnalysisSettingsKind : ContainerKind
    {
        public FileAnalysisSettingsKind(string name = "FileAnalysisSettings")
            : base(name)
        {
            AnalyzeFilesSampleRateMode = Add(new EnumKind<FileAnalysisSampleRateMode>("AnalyzeFilesSampleRateMode", FileAnalysisSampleRateMode.UseRatesFromFiles));
            AnalyzeFilesFixedSampleRate = Add(new DoubleKind("AnalyzeFilesFixedSampleRate", Unit.Hertz, 48000, null, 0));
            WaveFilePaths = Add(new WaveFilePathArrayKind());
            WavefilePathsAvailable = AddTransient(new BoolKind("WavefilePathsAvailable", true));
            WavefilePathsActive = AddTransient(new BoolKind("WavefilePathsActive"));
            AnalyzeFilesFixedSampleRate.SetActiveRule(ActiveRuleType.Normal, () => AnalyzeFilesSampleRateMode.Value == FileAnalysisSampleRateMode.UseFixedRate, AnalyzeFilesSampleRateMode);
            WaveFilePaths.PathsChanged += (s, e) => UpdateActive();
            WavefilePathsAvailable.ValueChanged += (s, e) => UpdateActive();
        }

        public EnumKind<FileAnalysisSampleRateMode> AnalyzeFilesSampleRateMode { get; }

        /// <summary>The rate used when every file is taken at one fixed rate.</summary>
        public DoubleKind AnalyzeFilesFixedSampleRate { get; }

        public WaveFilePathArrayKind WaveFilePaths { get; }

        /// <summary>Whether the measurement can analyse files; its owner keeps it.</summary>
        public BoolKind WavefilePathsAvailable { get; }

        /// <summary>Whether files are analysed: they can be, and one is named.</summary>
        public BoolKind WavefilePathsActive { get; }

        private void UpdateActive()
        {
            bool active = WavefilePathsAvailable.Value && WaveFilePaths.Count > 0;
            if (WavefilePathsActive.Value != active)
                ChangeBatch.Commit(new ScalarChange(WavefilePathsActive, active));
        }
    }
}
