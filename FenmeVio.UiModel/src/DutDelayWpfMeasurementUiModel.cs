using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using FenmeVio.UiModel.Results;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// WPF view model of the delay measurement and of the set device delay step's editor: the delay settings
    /// (stimulus through the delay generator, acquisition length, the measured channel where the step has one) with
    /// the start, generate and analyze commands that the settings' own state variables enable.
    /// </summary>
    public class DutDelayWpfMeasurementUiModel : WpfMeasurementUiModel
    {
        /// <summary>The view model of a delay measurement; the results list is offered where its results are a bench mode's.</summary>
        public DutDelayWpfMeasurementUiModel(DelaySettings settings, ResultCollectionUiModel results, FileAnalysisSettings analyzeFileSettings)
            : base(settings.StartMeasurement, settings.StartGenerator, results, analyzeFileSettings, settings.NestedSweepSettings,
                  settings.SettingsKind, results != null && results.ResultsListAvailable, null, settings.RecordSettings)
        {
            Settings = settings;
        }

        /// <summary>The editor of a step's delay settings: no results and no analysis of files.</summary>
        public DutDelayWpfMeasurementUiModel(DelaySettings settings)
            : this(settings, null, null)
        {
        }

        public DelaySettings Settings { get; private set; }

        public DelayGenerator Generator => Settings?.DelayGenerator;

        public DoubleSetting AcqLenSecondsSetting => Settings?.AcqLenSecondsSetting;

        /// <summary>The channel whose delay is measured, or null where the delay settings name none (the measurement's own).</summary>
        public IInputChannelNameSetting MeasuredDelayChannel => Settings?.MeasuredDelayChannel;

        protected override HelpContextId HelpId => HelpContextId.DelayMeasurementHelp;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The settings belong to the measurement or the step dialog.
            Settings = null;
        }
    }
}
