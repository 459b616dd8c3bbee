/*
 * Declares every dialog and prompt the UI models can ask for, so they can request one without
 * holding window code themselves. Results come back in three ways: a bool or nullable bool from
 * the method, a string from the path pickers, or a callback argument from the import and blob
 * loaders. Many methods take the settings object or UI model the dialog is about, instead of
 * returning a value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using FenmeVio.UiModel.Results;

namespace FenmeVio.UiModel.Common
{
    /// <summary>
    /// The program's dialogs as the ui models and the program's windows open them (the program's
    /// Dialogs.DialogService implements it). Names resolve as in that implementation.
    /// </summary>
    public interface IDialogService
    {
        /// <summary>
        /// Settable, so the editor the service holds can be assigned or replaced after the service
        /// is made.
        /// </summary>
        ISignalPathSetupEditor SpsEditor { get; set; }

        void CloseModalDialogs();

        /// <summary>True only for Yes.</summary>
        bool ShowYesNoPrompt(string title, string message);

        /// <summary>
        /// The nullable result allows a third state beside true and false, as WPF's
        /// Window.ShowDialog does.
        /// </summary>
        bool? ShowAddNewPrimaryResultsDialog(ResultCollection results);

        bool? ShowAddNewDerivedResultDialog(ResultCollection results, ResultBase sourcePrimaryResult, bool isSourceLocked);

        bool? ShowRightAxisPrimaryResultSelectionDialog(ResultCollection results, PrimaryResultUiModel primaryUiModel);

        bool? ShowRightAxisDerivedResultSelectionDialog(ResultCollection results, ResultBase primaryResult);

        void ShowDerivedResultPropertiesDialog(ResultBase result, bool isNew);

        void ShowExportResultsToWavDialog(ResultBase activeResult);

        /// <summary>
        /// Returns nothing. Any import outcome reaches the caller only through importFunc, whose
        /// dictionary maps long keys to ImportDataResult values.
        /// </summary>
        void ShowImportDataDialog(List<ImportExportResult> importResults, Action<Dictionary<long, DalleVex.Om.Common.ImportDataResult>> importFunc);

        void ShowExportDataDialog(IEnumerable<ImportExportResult> exportResults);

        /// <summary>
        /// Takes an IObservable&lt;bool&gt; named closeSignal rather than returning a result, as
        /// ShowWindowsAudioFormatSelection does too.
        /// </summary>
        void ShowSetRefsWindow(int inputIndex, bool dBSpl, IObservable<bool> closeSignal);

        void ShowTedsCalibrationDialog(int inputIndex);

        void ShowRegulationDialog(RegulationSettings settings, IDoubleSetting frequency, bool showStart);

        void ShowSaveChirpGeneratorWaveformDialog(ContinuousSweepGenerator generator);

        /// <summary>The edited path, or null or empty when the dialog is dismissed.</summary>
        string ShowEditPathWithVariablesDialog(UserVariableCollectionKind vars, string path, bool userVarsOnly = false);

        /// <summary>The chosen folder, or null or empty when the dialog is dismissed.</summary>
        string ShowFolderBrowserDialog(string initialPath);

        void ShowChannelAssignmentDialog(IAdvancedSettingsParameters advancedSettingsParameters);

        void ShowEditDcxPortsDialog(DcxSweepSettings settings);

        void ShowRecordToFileSettingsDialog(RecordToFileUiModel model);

        void ShowChooseAnalysisFilesDialog(FileAnalysisSettings settings);

        void ShowCorrectionCurveDialog(AmplifierCorrectionSettings settings, ICommand measureCurve, bool edit);

        /// <summary>
        /// Returns nothing. The loaded file reaches the caller only through loadBlob, which takes a
        /// string and a bool.
        /// </summary>
        void LoadBlobFromBrowseFile(string title, string defaultext, FileFilter filter, Action<string, bool> loadBlob);

        bool ShowCompareBitstreamMeasurementPrompt(CompareBitstreamContext context);

        /// <summary>
        /// Takes the DialogResultEventArgs of the calling event along with the context, and returns
        /// nothing.
        /// </summary>
        void ShowpPassFailDialog(PassFailContext context, DialogResultEventArgs args);

        void ShowSettlerSettings(SignalPathSetupContext setup, SettlingParametersExCollection inputSettings);

        void ShowWindowsAudioFormatSelection(WindowsAudioFormatSelectionUiModel model, IObservable<bool> closeSignal);

        void OpenBluetoothLeScanDialog(BluetoothLeUiModel model);
    }
}
