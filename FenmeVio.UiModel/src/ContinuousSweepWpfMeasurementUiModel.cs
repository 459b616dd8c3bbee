using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using FenmeVio.UiModel.Results;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// WPF view model of a continuous sweep (chirp): the sweep's settings and generator, with the start, generate and
    /// analyze commands that the chirp settings' state variables enable, and the open loop choice where the
    /// measurement offers one (none in bench mode).
    /// </summary>
    public class ContinuousSweepWpfMeasurementUiModel : WpfMeasurementUiModel
    {
        private readonly HelpContextId _helpContextId;

        public ContinuousSweepWpfMeasurementUiModel(ContinuousSweepAnalyzer sweep, ResultCollectionUiModel results, FileAnalysisSettings analyzeFileSettings,
            bool isBenchMode, BoolSetting openLoopSetting, HelpContextId helpContextId)
            : base(sweep.StartMeasurement, sweep.StartGenerator, results, analyzeFileSettings, sweep.NestedSweepSettings,
                  sweep.Settings.SettingsKind, isBenchMode, openLoopSetting)
        {
            Sweep = sweep;
            _helpContextId = helpContextId;
        }

        public ContinuousSweepAnalyzer Sweep { get; private set; }

        public ChirpBaseSettings Settings => Sweep?.Settings;

        public ContinuousSweepGenerator Generator => Sweep?.ChirpGenerator;

        protected override HelpContextId HelpId => _helpContextId;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Sweep = null;
        }
    }
}
