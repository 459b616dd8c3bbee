using System;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;
using FenmeVio.UiModel.Results;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// WPF view model of the transfer function (the sequence measurement's and the bench mode's): its settings and
    /// generator, the advanced settings of the measurement, and the start, generate and analyze commands. Where
    /// clearDataOnSyncPathEnabled is set (bench mode), turning on the AV sync delay in the signal path clears the
    /// measured data, which was taken without it.
    /// </summary>
    public class TransferFunctionWpfMeasurementUiModel : WpfMeasurementUiModel
    {
        private readonly HelpContextId _helpContextId;
        private readonly bool _clearDataOnSyncPathEnabled;

        public TransferFunctionWpfMeasurementUiModel(SignalPathSetupContext setup, TransferFunctionSettings settings, bool clearDataOnSyncPathEnabled,
            ResultCollectionUiModel results, FileAnalysisSettings analyzeFileSettings, AdvancedSettingsParameters advancedSettings,
            HelpContextId helpContextId)
            : base(settings.StartMeasurement, settings.StartGenerator, results, analyzeFileSettings, settings.NestedSweepSettings,
                  null, setup.IsBenchMode, null, settings.RecordSettings)
        {
            Settings = settings;
            AdvancedSettings = advancedSettings;
            _helpContextId = helpContextId;
            _clearDataOnSyncPathEnabled = clearDataOnSyncPathEnabled;
            if (_clearDataOnSyncPathEnabled)
                OmManager.Instance.Statebase.Bluetooth.UseAvSyncInSignalPath.ValueChanged += UseAvSyncInSignalPathOnValueChanged;
        }

        public TransferFunctionSettings Settings { get; private set; }

        public TransferFunctionGeneratorSettings GeneratorSettings => Settings?.GeneratorSettings;

        /// <summary>What the advanced settings dialog of the measurement shows, as it was when the view model was made.</summary>
        public AdvancedSettingsParameters AdvancedSettings { get; private set; }

        protected override HelpContextId HelpId => _helpContextId;

        private void UseAvSyncInSignalPathOnValueChanged(object sender, EventArgs e)
        {
            if (OmManager.Instance.Statebase.Bluetooth.UseAvSyncInSignalPath.Value)
                Results?.Results.ClearData(DataSet.All);
        }

        protected override void Dispose(bool disposing)
        {
            if (_clearDataOnSyncPathEnabled)
                OmManager.Instance.Statebase.Bluetooth.UseAvSyncInSignalPath.ValueChanged -= UseAvSyncInSignalPathOnValueChanged;
            base.Dispose(disposing);
            Settings = null;
            AdvancedSettings = null;
        }
    }
}
