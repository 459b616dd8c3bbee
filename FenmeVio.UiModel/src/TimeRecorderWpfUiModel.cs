using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModel.Measurements;
using FenmeVio.UiModel.Results;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// WPF view model of the bench mode's time recorder: its settings, with the start, generate and analyze commands
    /// that the recorder's time sweep state variables enable, and its recording settings.
    /// </summary>
    public class TimeRecorderWpfUiModel : WpfMeasurementUiModel
    {
        public TimeRecorderWpfUiModel(RecorderSettings settings, ResultCollectionUiModel results, FileAnalysisSettings analyzeFileSettings, bool isBenchMode)
            : base(settings.StartMeasurement, settings.StartGenerator, results, analyzeFileSettings, settings.NestedSweepSettings,
                  settings.TimeSweepSettingsKind, isBenchMode, null, settings.RecordSettings)
        {
            Settings = settings;
        }

        public RecorderSettings Settings { get; private set; }

        protected override HelpContextId HelpId => HelpContextId.BenchModeRecorder;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            Settings = null;
        }
    }
}
