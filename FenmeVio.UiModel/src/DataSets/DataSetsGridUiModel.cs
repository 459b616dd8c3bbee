/*
 * Presents the data sets of a result collection as a list of row UI models for a grid, with
 * commands to clear, enable, disable, toggle, import and export them. The constructor subscribes
 * to the result collection's events and to the shared project-lock value, creates the commands,
 * and then builds the rows. Structural changes rebuild the whole list, while enabled-state and
 * info changes only refresh whether the clear commands can run. Deletion asks for confirmation,
 * clears the data sets in the result collection with event handling suppressed, and then rebuilds
 * once. Disposal removes every subscription and disposes the commands and row models.
 */
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using DialogUtilities = FenmeVio.UiModel.Common.DialogUtilities;
using FenmeVio.UiModel.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Core.Diagnostics;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace FenmeVio.UiModel.DataSets
{
    /// <summary>
    /// Owns the DataSetUiModel instances it creates and disposes them on each rebuild and on
    /// disposal. It must be disposed to detach from the singleton's project-lock event.
    /// </summary>
    public class DataSetsGridUiModel : DisposableNotifiableBase
    {
        #region IDisposable Implementation

        /// <summary>
        /// Unsubscribes before disposing and nulling the commands, because the handlers call
        /// RaiseCanExecuteChanged on the clear command fields. _resultCollection is nulled only
        /// after the rows are disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _resultCollection.DataSetsChanged -= ResultCollection_DataSetsChanged;
            _resultCollection.DataSetInfoChanged -= ResultCollection_DataSetInfoChanged;
            _resultCollection.DataSetEnabledChanged -= ResultCollection_DataSetEnabledChanged;
            _resultCollection.CanEditDataSetsChanged -= ResultCollection_CanEditDataSetsChanged;
            // The project-lock value is reached through a singleton, so a missed unsubscribe would
            // keep this instance reachable from it.
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged -= ProjectLocked_ValueChanged;
            _clearAllDataSetsCommand?.Dispose();
            _clearAllDataSetsCommand = null;
            _clearDisabledDataSetsCommand?.Dispose();
            _clearDisabledDataSetsCommand = null;
            _clearEnabledDataSetsCommand?.Dispose();
            _clearEnabledDataSetsCommand = null;
            _clearSelectedDataSetsCommand?.Dispose();
            _clearSelectedDataSetsCommand = null;
            _enableAllDataSetsCommand?.Dispose();
            _enableAllDataSetsCommand = null;
            _disableAllDataSetsCommand?.Dispose();
            _disableAllDataSetsCommand = null;
            _importDataCommand?.Dispose();
            _importDataCommand = null;
            _exportDataCommand?.Dispose();
            _exportDataCommand = null;
            _toggleEnabledStateOfSelectedDataSetsCommand?.Dispose();
            _toggleEnabledStateOfSelectedDataSetsCommand = null;
            // Disposes the row models and sets DataSets to null before the result collection
            // reference is dropped.
            DisposeDataSetUiModels();
            _resultCollection = null;
            base.Dispose(disposing);
        }

        #endregion IDisposable Implementation

        #region Public Interface
        /// <summary>
        /// Replaced with a new collection on every rebuild rather than edited in place. It is null
        /// only between DisposeDataSetUiModels and the next assignment, or after disposal.
        /// </summary>
        public ObservableCollection<DataSetUiModel> DataSets
        {
            get => _dataSets;
            set => SetValue(ref _dataSets, value);
        }


        public ICommand ClearAllDataSetsCommand => _clearAllDataSetsCommand;

        public ICommand ClearEnabledDataSetsCommand => _clearEnabledDataSetsCommand;

        public ICommand ClearDisabledDataSetsCommand => _clearDisabledDataSetsCommand;

        public ICommand ClearSelectedDataSetsCommand => _clearSelectedDataSetsCommand;

        public ICommand EnableAllDataSetsCommand => _enableAllDataSetsCommand;

        public ICommand DisableAllDataSetsCommand => _disableAllDataSetsCommand;

        public ICommand ImportDataCommand => _importDataCommand;

        public ICommand ExportDataCommand => _exportDataCommand;

        public ICommand ToggleEnabledStateOfSelectedDataSetsCommand => _toggleEnabledStateOfSelectedDataSetsCommand;

        /// <summary>
        /// Read live from the shared state rather than cached; ProjectLocked_ValueChanged raises
        /// the change notification for it.
        /// </summary>
        public bool IsProjectLocked => OmManager.Instance.Statebase.ProjectLocked.Value;

        /// <summary>
        /// Forwarded from the result collection; ResultCollection_CanEditDataSetsChanged raises its
        /// notification.
        /// </summary>
        public bool CanEditDataSets => _resultCollection.CanEditDataSets;

        #endregion Public Interface

        /// <summary>
        /// The commands must exist before RebuildDataSets runs, because it ends by raising
        /// CanExecuteChanged on the four clear commands.
        /// </summary>
        public DataSetsGridUiModel(ResultCollection resultCollection)
        {
            _resultCollection = resultCollection ?? throw new ArgumentNullException(nameof(resultCollection));

            OmManager.Instance.Statebase.ProjectLocked.ValueChanged += ProjectLocked_ValueChanged;
            _resultCollection.DataSetsChanged += ResultCollection_DataSetsChanged;
            _resultCollection.DataSetInfoChanged += ResultCollection_DataSetInfoChanged;
            _resultCollection.DataSetEnabledChanged += ResultCollection_DataSetEnabledChanged;
            _resultCollection.CanEditDataSetsChanged += ResultCollection_CanEditDataSetsChanged;
            // Every command observes the project lock, so its CanExecute is re-queried when the
            // lock changes. The four clear commands are also refreshed by
            // RaiseCanExecuteForClearCommands, because their conditions depend on the rows.
            _clearAllDataSetsCommand = new BasicCommand(() => ClearData(DataSetSelection.All), () => CanClearData(DataSetSelection.All))
                .Observe(OmManager.Instance.Statebase.ProjectLocked, ScalarObservationType.ValueChanged);
            _clearEnabledDataSetsCommand = new BasicCommand(() => ClearData(DataSetSelection.AllEnabled), () => CanClearData(DataSetSelection.AllEnabled))
                .Observe(OmManager.Instance.Statebase.ProjectLocked, ScalarObservationType.ValueChanged);
            _clearDisabledDataSetsCommand = new BasicCommand(() => ClearData(DataSetSelection.AllDisabled), () => CanClearData(DataSetSelection.AllDisabled))
                .Observe(OmManager.Instance.Statebase.ProjectLocked, ScalarObservationType.ValueChanged);
            _clearSelectedDataSetsCommand = new BasicCommand(() => ClearData(DataSetSelection.AllSelected), () => CanClearData(DataSetSelection.AllSelected))
                .Observe(OmManager.Instance.Statebase.ProjectLocked, ScalarObservationType.ValueChanged);
            // Enable, disable and toggle take a command parameter they ignore, and they depend
            // only on the lock, not on whether any rows exist.
            _enableAllDataSetsCommand = new BasicCommand(EnableAllDataSetsCommandExecute, _ => !OmManager.Instance.Statebase.ProjectLocked.Value)
                .Observe(OmManager.Instance.Statebase.ProjectLocked, ScalarObservationType.ValueChanged);
            _disableAllDataSetsCommand = new BasicCommand(DisableAllDataSetsCommandExecute, _ => !OmManager.Instance.Statebase.ProjectLocked.Value)
                .Observe(OmManager.Instance.Statebase.ProjectLocked, ScalarObservationType.ValueChanged);
            _importDataCommand = new BasicCommand(ImportDataCommandExecute, () => !OmManager.Instance.Statebase.ProjectLocked.Value)
                .Observe(OmManager.Instance.Statebase.ProjectLocked, ScalarObservationType.ValueChanged);
            _exportDataCommand = new BasicCommand(ExportDataCommandExecute, () => !OmManager.Instance.Statebase.ProjectLocked.Value)
                .Observe(OmManager.Instance.Statebase.ProjectLocked, ScalarObservationType.ValueChanged);
            _toggleEnabledStateOfSelectedDataSetsCommand = new BasicCommand(ToggleEnabledStateOfSelectedDataSetsCommandExecute, _ => !OmManager.Instance.Statebase.ProjectLocked.Value)
                .Observe(OmManager.Instance.Statebase.ProjectLocked, ScalarObservationType.ValueChanged);
            RebuildDataSets();
        }

        private void ImportDataCommandExecute()
        {
            // Passes the result collection's ImportData method for the dialog to call. If
            // importing raises DataSetsChanged, the handler below rebuilds the rows.
            DialogUtilities.DialogService.ShowImportDataDialog(_resultCollection.ImportExportResultsList, _resultCollection.ImportData);
        }

        private void ExportDataCommandExecute()
        {
            DialogUtilities.DialogService.ShowExportDataDialog(_resultCollection.ImportExportResultsList);
        }

        private void ProjectLocked_ValueChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsProjectLocked));
        }

        /// <summary>
        /// Only rows shown in the grid are changed. Data sets filtered out by
        /// CreateDataSetUiModels, those whose names contain "Custom", are left as they are.
        /// </summary>
        private void EnableAllDataSetsCommandExecute(object obj)
        {
            foreach (DataSetUiModel dataSet in DataSets)
            {
                dataSet.IsEnabled = true;
            }
        }

        private void DisableAllDataSetsCommandExecute(object obj)
        {
            foreach (DataSetUiModel dataSet in DataSets)
            {
                dataSet.IsEnabled = false;
            }
        }

        #region Command Conditional Logic

        /// <summary>
        /// A locked project disables every clear command whatever the selection. For example, with
        /// three rows of which two are enabled and none selected, AllEnabled and AllDisabled give
        /// true and AllSelected gives false. Only visible rows are counted.
        /// </summary>
        private bool CanClearData(DataSetSelection selection)
        {
            if (IsProjectLocked)
            {
                return false;
            }

            switch (selection)
            {
                case DataSetSelection.None:
                    return false;
                case DataSetSelection.All:
                    return _dataSets.Count > 0;
                case DataSetSelection.AllEnabled:
                    return _dataSets.Count(r => r.IsEnabled) > 0;
                case DataSetSelection.AllDisabled:
                    return _dataSets.Count(r => !r.IsEnabled) > 0;
                case DataSetSelection.AllSelected:
                    return _dataSets.Count(r => r.IsSelected) > 0;
                default:
                    // An unknown enum value throws rather than returning false.
                    throw new ArgumentOutOfRangeException(nameof(selection), selection, null);
            }
        }

        #endregion

        /// <summary>
        /// Copies the matching rows into a new list, so the set to delete is fixed before the
        /// confirmation prompt and is not affected when the rebuild replaces DataSets.
        /// </summary>
        private void ClearData(DataSetSelection selection)
        {
            List<DataSetUiModel> dataSetsToRemove = new List<DataSetUiModel>();
            switch (selection)
            {
                case DataSetSelection.None:
                    return;
                case DataSetSelection.All:
                    dataSetsToRemove.AddRange(DataSets);
                    break;
                case DataSetSelection.AllEnabled:
                    dataSetsToRemove.AddRange(DataSets.Where(d => d.IsEnabled));
                    break;
                case DataSetSelection.AllDisabled:
                    dataSetsToRemove.AddRange(DataSets.Where(d => !d.IsEnabled));
                    break;
                case DataSetSelection.AllSelected:
                    dataSetsToRemove.AddRange(DataSets.Where(d => d.IsSelected));
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(selection), selection, null);
            }

            DeleteDataSets(dataSetsToRemove);
        }

        /// <summary>
        /// An empty or null list returns without prompting. One row gives a message with its name;
        /// several give a message with the count, so three rows format DeleteMultiDataSetMessage
        /// with 3.
        /// </summary>
        private void DeleteDataSets(List<DataSetUiModel> dataSetsToDelete)
        {
            if (dataSetsToDelete == null || dataSetsToDelete.Count < 1)
            {
                return;
            }

            bool multipleItems = dataSetsToDelete.Count > 1;
            string title = Resources.DeleteDataSetTitle;
            string message = multipleItems
                ? string.Format(Resources.DeleteMultiDataSetMessage, dataSetsToDelete.Count)
                : string.Format(Resources.DeleteSingleDataSetMessage, dataSetsToDelete[0].Name);

            // Disposal can happen while the prompt is open, which leaves _resultCollection null,
            // so the deletion is abandoned even if the user chose yes.
            if (!DialogUtilities.DialogService.ShowYesNoPrompt(title, message) || IsDisposed)
            {
                return;
            }

            // While this runs, the DataSetsChanged, DataSetInfoChanged and DataSetEnabledChanged
            // handlers return early. Clearing several data sets therefore leads to one rebuild
            // afterwards rather than one per event raised.
            PerformUpdateSuppressedAction(() =>
            {
                foreach (DataSetUiModel dataSetUiModel in dataSetsToDelete)
                {
                    // Passes the underlying DataSet, not the row model; the row models are
                    // disposed by the rebuild below.
                    _resultCollection.ClearData(dataSetUiModel.DataSet);
                }
            });
            // Needed because the suppressed handlers did not rebuild; it also refreshes the clear
            // commands' CanExecute.
            RebuildDataSets();
        }

        /// <summary>
        /// If any selected row is disabled, every selected row is enabled; otherwise every selected
        /// row is disabled. For example, selected rows {enabled, disabled} both become enabled, and
        /// a second press disables both. With nothing selected, both loops do nothing.
        /// </summary>
        private void ToggleEnabledStateOfSelectedDataSetsCommandExecute(object obj)
        {
            var selectedDataSetUiModels = DataSets.Where(ds => ds.IsSelected).ToList();
            if (selectedDataSetUiModels.Any(ds => !ds.IsEnabled))
            {
                foreach (var dataSetUiModel in selectedDataSetUiModels)
                {
                    dataSetUiModel.IsEnabled = true;
                }
            }
            else
            {
                foreach (var dataSetUiModel in selectedDataSetUiModels)
                {
                    dataSetUiModel.IsEnabled = false;
                }
            }
        }
        private void ResultCollection_CanEditDataSetsChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(CanEditDataSets));
        }
        /// <summary>
        /// A change in enabled state alters what AllEnabled and AllDisabled would clear, so only
        /// CanExecute is refreshed and the rows are kept.
        /// </summary>
        private void ResultCollection_DataSetEnabledChanged(object sender, EventArgs e)
        {
            if (_suppressingUpdates)
            {
                return;
            }
            RaiseCanExecuteForClearCommands();
        }

        /// <summary>
        /// Info changes likewise refresh only CanExecute and keep the existing row models.
        /// </summary>
        private void ResultCollection_DataSetInfoChanged(object sender, EventArgs e)
        {
            if (_suppressingUpdates)
            {
                return;
            }
            RaiseCanExecuteForClearCommands();
        }

        /// <summary>
        /// Structural changes get a full rebuild, which disposes and recreates every row model.
        /// </summary>
        private void ResultCollection_DataSetsChanged(object sender, EventArgs e)
        {
            if (_suppressingUpdates)
            {
                return;
            }
            RebuildDataSets();
        }

        #region Data Set Rebuilding

        /// <summary>
        /// The old rows are disposed before the new list is assigned, and CanExecute is refreshed
        /// last because the row counts it checks have changed.
        /// </summary>
        private void RebuildDataSets()
        {
            DisposeDataSetUiModels();
            DataSets = CreateDataSetUiModels();
            RaiseCanExecuteForClearCommands();
        }

        /// <summary>
        /// Only the clear commands are refreshed here; the other commands depend only on the lock,
        /// which their Observe subscription covers.
        /// </summary>
        private void RaiseCanExecuteForClearCommands()
        {
            _clearAllDataSetsCommand.RaiseCanExecuteChanged();
            _clearDisabledDataSetsCommand.RaiseCanExecuteChanged();
            _clearEnabledDataSetsCommand.RaiseCanExecuteChanged();
            _clearSelectedDataSetsCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Walks indices 0 to DataSetCount - 1 and skips any data set whose name contains "Custom",
        /// using case-sensitive ordinal matching. So "Custom 1" is skipped and "custom 1" is kept.
        /// It returns an empty collection when _resultCollection is null.
        /// </summary>
        private ObservableCollection<DataSetUiModel> CreateDataSetUiModels()
        {
            ObservableCollection<DataSetUiModel> dataSets = new ObservableCollection<DataSetUiModel>();
            if (_resultCollection == null)
            {
                return dataSets;
            }

            for (int i = 0; i < _resultCollection.DataSetCount; i++)
            {
                DataSet dataSet = _resultCollection.GetDataSet(i);
                if (!dataSet.Name.Contains("Custom"))
                {
                    DataSetUiModel newUiModel = new DataSetUiModel(dataSet, _resultCollection);
                    dataSets.Add(newUiModel);
                }
            }

            return dataSets;
        }

        /// <summary>
        /// Takes the reference and sets the property to null before disposing, so DataSets never
        /// exposes already-disposed models.
        /// </summary>
        private void DisposeDataSetUiModels()
        {
            var dataSets = DataSets;
            DataSets = null;
            if (dataSets != null)
            {
                foreach (var model in dataSets)
                {
                    model.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// The finally block resets the flag even if the action throws, so later result-collection
        /// events are not ignored indefinitely.
        /// </summary>
        private void PerformUpdateSuppressedAction(Action action)
        {
            try
            {
                _suppressingUpdates = true;
                action.Invoke();
            }
            finally
            {
                _suppressingUpdates = false;
            }
        }

        #region Backing Fields

        private ObservableCollection<DataSetUiModel> _dataSets;
        private ResultCollection _resultCollection;
        /// <summary>
        /// True only while PerformUpdateSuppressedAction runs an action; during that time the three
        /// result-collection data handlers ignore events.
        /// </summary>
        private bool _suppressingUpdates;
        private BasicCommand _clearAllDataSetsCommand;
        private BasicCommand _clearEnabledDataSetsCommand;
        private BasicCommand _clearDisabledDataSetsCommand;
        private BasicCommand _clearSelectedDataSetsCommand;
        private BasicCommand _enableAllDataSetsCommand;
        private BasicCommand _disableAllDataSetsCommand;
        private BasicCommand _importDataCommand;
        private BasicCommand _exportDataCommand;
        private BasicCommand _toggleEnabledStateOfSelectedDataSetsCommand;

        #endregion
    }
}
