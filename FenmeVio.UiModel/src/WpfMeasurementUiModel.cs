/*
 * Abstract base for measurement view models that wraps the start, analyze and generate actions in
 * state-bound commands whose exceptions are reported through ErrorService instead of thrown. Help
 * and advanced-view requests are pushed through subjects and exposed only as observables for the
 * view layer to act on. Optional parts are created only when their settings are supplied: file
 * choosing, recording, nested sweep and open loop. Nested-sweep variables and the open-loop
 * variable are collected into TrackedProperties. The bench-mode flag decides whether the repeat
 * and results-list parts are available and whether busy-state settings are passed to the commands.
 * Dispose unhooks the event handlers and releases the commands and sub-models.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using InvokeServices = DalleVex.Common.InvokeServices;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using CommandSettings = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.ICommandSettings;
using HelpContext = DalleVex.FenmeVio.UserModel.HelpContextId;

namespace FenmeVio.UiModel
{
    public abstract class WpfMeasurementUiModel : DisposableNotifiableBase
    {
        /// <summary>
        /// May be null; then no ChooseFilesCommand exists and ChooseFilesCommandVisible is false.
        /// </summary>
        private readonly FileAnalysisSettings _fileAnalysisSettings;


        private BasicCommand _advancedCommand;
        private BasicCommand _showHelp;

        /// <summary>
        /// Read each time help is requested, so a derived class may return a value that changes.
        /// </summary>
        protected abstract HelpContext HelpId { get; }
        /// <summary>
        /// AsObservable hides the subject, so subscribers can listen but cannot push values.
        /// </summary>
        public IObservable<HelpContext> ShowHelpObservable => _showHelpSubject.AsObservable();
        public IObservable<bool> ShowAdvancedObservable => _showAdvanced.AsObservable();

        /// <summary>
        /// Starts true; it both gates the advanced command and is the value sent when that command
        /// runs.
        /// </summary>
        private bool _advancedEnabled = true;
        private Subject<HelpContext> _showHelpSubject = new Subject<HelpContext>();
        private Subject<bool> _showAdvanced = new Subject<bool>();
        /// <summary>
        /// A HashSet, so registering the same source twice keeps one entry.
        /// </summary>
        private readonly HashSet<INotifyPropertyChanged> _trackedProperties = new HashSet<INotifyPropertyChanged>();

        protected WpfMeasurementUiModel(Action<bool> startMeasurement,
            Action startGenerator, ResultCollectionUiModel resultsUiModel,
            FileAnalysisSettings fileAnalysisSettings,
            NestedSweepSettings nestedSweepSettings,
            CommandSettings commandSettings, bool isBenchMode,
            BoolSetting openLoopSetting,
            RecordToFileSettings recordSettings = null)
        {
            // Shared props
            IsBenchMode = isBenchMode;


            // Repeat and the results list both follow bench mode; ResultsListAvailable also blocks
            // the advanced command, so it can never execute in bench mode.
            RepeatAvailable = isBenchMode;
            OpenLoopSetting = openLoopSetting;
            ResultsListAvailable = isBenchMode;

            Results = resultsUiModel;
            // Optional; its observable variables are registered for tracking only when the
            // settings exist.
            if (nestedSweepSettings != null)
            {
                NestedSweepSettings = new NestedSweepWpfUiModel(nestedSweepSettings);
                RegisterProperties(NestedSweepSettings.ObserveVariables);
            }


            // startMeasurement(false) starts a measurement and startMeasurement(true) analyzes.
            // Busy-state settings are passed only in bench mode, and a null commandSettings makes
            // every state argument null.
            StartCommand = new StatebaseCommand(obj => DoCommandWithErrorHandling(() => startMeasurement(false)),
                  commandSettings?.StartActive, commandSettings?.StartAvailable, isBenchMode ? commandSettings?.IsStarting : null);
            AnalyzeCommand = new StatebaseCommand(
               obj => DoCommandWithErrorHandling(() => startMeasurement(true)),
               commandSettings?.AnalyzeActive,
               commandSettings?.AnalyzeAvailable, isBenchMode ? commandSettings?.IsAnalyzing : null, commandSettings?.AnalyzeWarning);

            // Forwards Warning changes to the warning provider; removed again in Dispose.
            AnalyzeCommand.PropertyChanged += AnalyzeCommand_PropertyChanged;

            GenerateCommand = new StatebaseCommand(
                obj => DoCommandWithErrorHandling(startGenerator),
                commandSettings?.GenerateActive,
                commandSettings?.GenerateAvailable, isBenchMode ? commandSettings?.IsGenerating : null);

            // Can execute only outside results-list mode and while advanced is enabled.
            _advancedCommand = new BasicCommand(_ =>
                {
                    _showAdvanced.OnNext(_advancedEnabled);
                }, o => !ResultsListAvailable && _advancedEnabled);

            // Sends the help id read at the moment of the press.
            _showHelp = new BasicCommand(() =>
            {
                _showHelpSubject.OnNext(HelpId);
            });

            _fileAnalysisSettings = fileAnalysisSettings;

            if (_fileAnalysisSettings != null)
            {
                // Tied to the wavefile path settings; the ValueChanged handler refreshes the
                // visibility binding whenever path availability changes.
                ChooseFilesCommand = new StatebaseCommand(ChooseFiles, _fileAnalysisSettings.WavefilePathsActive, _fileAnalysisSettings.WavefilePathsAvailable);
                _fileAnalysisSettings.WavefilePathsAvailable.ValueChanged += OnFilePathAvailableValueChanged;
            }

            if (recordSettings != null)
            {
                RecordSettings = new RecordToFileUiModel(recordSettings);
            }

            // The warning is read inside InvokeServices.DoInvoke each time the provider asks for
            // it.
            AnalyzeCommandWarningProvider = new WarningProvider(() => InvokeServices.DoInvoke(() => AnalyzeCommand.Warning), 0);

            // Registered only when the setting exists and its state variable implements
            // INotifyPropertyChanged; otherwise nothing is tracked.
            if (openLoopSetting?.StateVariable is INotifyPropertyChanged openLoopVariable)
            {
                RegisterProperty(openLoopVariable);
            }
        }

        /// <summary>
        /// Returns the live set, so later registrations and the clear in Dispose are seen by
        /// callers.
        /// </summary>
        public HashSet<INotifyPropertyChanged> TrackedProperties => _trackedProperties;

        protected void RegisterProperty(INotifyPropertyChanged prop)
        {
            _trackedProperties.Add(prop);
        }

        protected void RegisterProperties(IEnumerable<INotifyPropertyChanged> props)
        {
            foreach (var prop in props)
            {
                _trackedProperties.Add(prop);
            }
        }

        /// <summary>
        /// Any exception from a command is reported through ErrorService and not rethrown, so a
        /// failing start never reaches the WPF command pipeline. Non-TelviRix exceptions are wrapped as
        /// ExceptionOccurred first.
        /// </summary>
        private void DoCommandWithErrorHandling(Action command)
        {
            try
            {
                command();
            }
            catch (APException apException)
            {
                // report it for handling. will go back to the UI layer
                ErrorService.ReportError(apException);
            }
            catch (Exception ex)
            {
                ErrorService.ReportError(APError.ExceptionOccurred.MakeException(ex));
            }
        }

        private void OnFilePathAvailableValueChanged(object sender, EventArgs e)
        {
            // The name is a string literal and must stay in step with the
            // ChooseFilesCommandVisible property.
            RaisePropertyChanged("ChooseFilesCommandVisible");
        }

        public StatebaseCommand StartCommand { get; private set; }
        public StatebaseCommand GenerateCommand { get; private set; }
        public StatebaseCommand AnalyzeCommand { get; private set; }

        public ICommand AdvancedCommand => _advancedCommand;
        public ICommand ShowHelpCommand => _showHelp;
        public StatebaseCommand ChooseFilesCommand { get; private set; }
        public bool ChooseFilesCommandVisible
        {
            get
            {
                // Read through InvokeServices.DoInvoke; false whenever no file analysis settings
                // were given.
                return InvokeServices.DoInvoke(
                    () => _fileAnalysisSettings != null && _fileAnalysisSettings.WavefilePathsAvailable.Value
                );
            }
        }
        public WarningProvider AnalyzeCommandWarningProvider { get; set; }

        /// <summary>
        /// The inverse of bench mode, matching the advanced command's own gate.
        /// </summary>
        public bool IsAdvancedAvailable => !IsBenchMode;

        public RecordToFileUiModel RecordSettings { get; private set; }

        public NestedSweepWpfUiModel NestedSweepSettings { get; private set; }

        public IBoolSetting OpenLoopSetting { get; }
        public bool OpenLoopAvailable => OpenLoopSetting != null;

        /// <summary>
        /// Both read through Results, so they throw if a null results model was passed in.
        /// </summary>
        public IBoolSetting AppendSetting => Results.Results.AppendSetting;
        public IBoolSetting RepeatSetting => Results.Results.RepeatSetting;

        public bool RepeatAvailable { get; }
        public bool ResultsListAvailable { get; }
        public bool IsBenchMode { get; }

        public ResultCollectionUiModel Results { get; }
        /// <summary>
        /// The setter does not compare values; every assignment refreshes the command and raises a
        /// change, even when the value is unchanged.
        /// </summary>
        public bool AdvancedEnabled
        {
            get => _advancedEnabled;
            set
            {
                _advancedEnabled = value;
                OnAdvancedEnabledChanged();
                RaisePropertyChanged(nameof(AdvancedEnabled));
            }
        }

        /// <summary>
        /// Overrides that skip the base call stop the advanced command from re-evaluating
        /// CanExecute.
        /// </summary>
        protected virtual void OnAdvancedEnabledChanged()
        {
            _advancedCommand?.RaiseCanExecuteChanged();
        }

        private void ChooseFiles(object obj)
        {
            // Hands the shared settings object to the dialog service.
            DialogUtilities.DialogService.ShowChooseAnalysisFilesDialog(_fileAnalysisSettings);
        }

        private void AnalyzeCommand_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Warning changes are forwarded; other property changes are ignored.
            if (e.PropertyName == nameof(AnalyzeCommand.Warning))
            {
                AnalyzeCommandWarningProvider.RaiseWarningChanged();
            }
        }

        /// <summary>
        /// The null-conditional calls and null assignments let a second call pass over members
        /// already released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Dispose of managed objects
            _trackedProperties.Clear();

            StartCommand?.Dispose();
            StartCommand = null;

            _showHelp?.Dispose();
            _showHelp = null;


            if (AnalyzeCommand != null)
            {
                // Unhooked before disposal so the handler cannot fire on a command being torn
                // down.
                AnalyzeCommand.PropertyChanged -= AnalyzeCommand_PropertyChanged;
            }
            AnalyzeCommand?.Dispose();
            AnalyzeCommand = null;

            GenerateCommand?.Dispose();
            GenerateCommand = null;

            _advancedCommand?.Dispose();
            _advancedCommand = null;

            ChooseFilesCommand?.Dispose();
            ChooseFilesCommand = null;

            AnalyzeCommandWarningProvider?.Dispose();
            AnalyzeCommandWarningProvider = null;

            RecordSettings?.Dispose();
            RecordSettings = null;

            if (NestedSweepSettings != null)
            {
                NestedSweepSettings.Dispose();
                NestedSweepSettings = null;
            }

            if (_fileAnalysisSettings != null)
            {
                // The settings are passed in from outside, so the handler is removed to stop their
                // event holding a reference back to this model.
                _fileAnalysisSettings.WavefilePathsAvailable.ValueChanged -= OnFilePathAvailableValueChanged;
            }
        }
    }
}
