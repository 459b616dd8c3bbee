using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using static FenmeVio.UiModel.Common.DialogUtilities;
using FenmeVio.UiModel.Properties;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Extensions;

namespace FenmeVio.UiModel.Results
{
    /// <summary>
    ///     <para>
    ///         Wraps the result collection and provides additional state for the current result collection as well as
    ///         point-in-time changes to the result collection.
    ///         With the Ap-500 result model, primaries and secondaries exist together in the same result collection. To
    ///         the user, secondaries should be not shown since dependent results will be automatically calculated.
    ///     </para>
    /// </summary>
    public class ResultCollectionUiModel : DisposableNotifiableBase, IEnumerable<PrimaryResultUiModel>
    {
        #region fields

        private BasicCommand _addCustomResultFromFileCommand;
        private BasicCommand _deleteSelectedResultsCommand;
        private BasicCommand _moveSelectedItemsDownCommand;
        private BasicCommand _moveSelectedItemsUpCommand;

        private bool _reorderingResults;

        private PrimaryResultUiModel _selectedPrimaryResult;

        private BasicCommand _showAddPrimaryResultsDialogCommand;
        private BasicCommand _showAddDerivedResultDialogCommand;

        private BasicCommand _sortAlphaCommand;
        private BasicCommand _sortInputThenAlphaCommand;
        private BasicCommand _sortDefaultCommand;

        #endregion

        #region constructor

        /// <summary>Initialize a new instance of <see cref="ResultCollectionUiModel" />.</summary>
        /// <param name="resultCollection">A <see cref="ResultCollection" />.</param>
        /// <param name="isBenchMode">True if bench mode, false otherwise.</param>
        public ResultCollectionUiModel(ResultCollection resultCollection, bool isBenchMode)
        {
            // Both handlers attached here are detached in Dispose; the collection outlives this
            // wrapper, so leaving them attached would keep this instance alive and reacting to
            // changes.
            Results = resultCollection ?? throw new ArgumentNullException(nameof(resultCollection));
            Results.ResultsRemoved += ResultsOnResultsRemoved;
            Results.ResultsInsertedOrMoved += ResultsOnResultsInsertedOrMoved;

            // Fixed for the lifetime of the instance; only bench mode exposes the selectable
            // primaries list.
            ResultsListAvailable = isBenchMode;

            CurrentResults = new ObservableNotifiableCollection<PrimaryResultUiModel>();
            CurrentResults.ItemPropertyChanged += CurrentPrimaryResults_ItemPropertyChanged;
            // Any add, remove or clear on the displayed list re-evaluates delete and move, so a
            // stale enabled state never survives a resync.
            CurrentResults.CollectionChanged += SelectedPrimaryResults_CollectionChanged;

            // Populated before the commands exist; the collection events raised here reach
            // RaiseCanExecuteForItemBasedCommands, which uses null-conditional calls for that
            // reason.
            RebuildCurrentResultsList();

            _moveSelectedItemsUpCommand = new BasicCommand(MoveSelectedItemsUpCommandExecute,
                MoveSelectedItemsUpCommandCanExecute);
            _moveSelectedItemsDownCommand = new BasicCommand(MoveSelectedItemsDownCommandExecute,
                MoveSelectedItemsDownCommandCanExecute);
            _deleteSelectedResultsCommand = new BasicCommand(DeletedSelectedPrimaryResultsCommandExecute,
                DeletedSelectedPrimaryResultsCommandCanExecute);

            _sortDefaultCommand = new BasicCommand(() => { SortCurrentResults(ResultSortType.Default); });
            _sortAlphaCommand = new BasicCommand(() => { SortCurrentResults(ResultSortType.Alpha); });
            _sortInputThenAlphaCommand =
                new BasicCommand(() => { SortCurrentResults(ResultSortType.InputThenAlpha); });

            _showAddPrimaryResultsDialogCommand = new BasicCommand(ShowAddPrimaryResultsDialogCommandExecute);
            // Re-queried whenever the displayed count changes, so adding a derived result is
            // offered only while at least one primary is shown.
            _showAddDerivedResultDialogCommand =
                new BasicCommand(ShowAddDerivedResultDialogCommandExecute, ShowAddDerivedResultDialogCommandCanExecute)
                    .Observe(CurrentResults, "Count");

            _addCustomResultFromFileCommand = new BasicCommand(AddResultFromFileCommandExecute);
        }

        #endregion

        #region properties

        /// <summary>Gets a <see cref="ResultCollection" /> that defines the underling collection.</summary>
        public ResultCollection Results { get; private set; }

        /// <summary>Gets or sets the currently selected primary result.</summary>
        public PrimaryResultUiModel SelectedPrimaryResult
        {
            get => _selectedPrimaryResult;
            set => SetValue(ref _selectedPrimaryResult, value, nameof(SelectedPrimaryResult));
        }

        /// <summary>Gets a <see cref="PrimaryResultUiModel" /> that is currently shown in the UI.</summary>
        public PrimaryResultUiModel ActiveResult
        {
            // Matched by reference against the collection's active result; null when that result
            // is secondary or has no wrapper yet.
            get { return CurrentResults.FirstOrDefault(c => c.PrimaryResult == Results.ActiveResult); }
        }

        /// <summary>Gets the number of currently seleted primary results.</summary>
        public int SelectedResultCount => CurrentResults.Count(r => r.IsSelected);

        /// <summary>Gets the ResultUiModels for primary results currently being evaluated.</summary>
        public ObservableNotifiableCollection<PrimaryResultUiModel> CurrentResults { get; }

        /// <summary>Gets a command that will move up the selected items in the current primary results list.</summary>
        public ICommand MoveSelectedResultsUpCommand => _moveSelectedItemsUpCommand;

        /// <summary>Gets a command that will move down the selected items in the current primary results list.</summary>
        public ICommand MoveSelectedResultsDownCommand => _moveSelectedItemsDownCommand;

        /// <summary>Gets a command that will delete selected result models from the current list and the result collection.</summary>
        public ICommand DeleteSelectedResultsCommand => _deleteSelectedResultsCommand;

        /// <summary>Gets a command that will show the dialog for adding new primary results.</summary>
        public ICommand ShowAddPrimaryResultsDialogCommand => _showAddPrimaryResultsDialogCommand;

        public ICommand ShowAddDerivedResultDialogCommand => _showAddDerivedResultDialogCommand;

        public ICommand AddCustomPrimaryResultFromFileCommand => _addCustomResultFromFileCommand;

        public ICommand SortDefaultCommand => _sortDefaultCommand;

        public ICommand SortAlphaCommand => _sortAlphaCommand;

        public ICommand SortInputThenAlphaCommand => _sortInputThenAlphaCommand;

        /// <summary>Gets a value indicating whether or not the results list UI (list of selectable primaries) should be available.</summary>
        public bool ResultsListAvailable { get; }

        #endregion

        #region methods

        /// <summary>Gets the enumerable of <see cref="PrimaryResultUiModel" />.</summary>
        /// <returns>Enumerator of type <see cref="PrimaryResultUiModel" />.</returns>
        public IEnumerator<PrimaryResultUiModel> GetEnumerator()
        {
            return CurrentResults.GetEnumerator();
        }

        /// <summary>Gets the enumerable of <see cref="PrimaryResultUiModel" />.</summary>
        /// <returns>Enumerator of type <see cref="PrimaryResultUiModel" />.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Searches the current results for a result kind match.</summary>
        /// <param name="resultKind"><see cref="ResultKindBase" /> to search for.</param>
        /// <returns>A instance of the result uimodel or null.</returns>
        public PrimaryResultUiModel FindModel(ResultKindBase resultKind)
        {
            // Matching is by ResultKind reference; null when no displayed primary has that kind.
            return CurrentResults.FirstOrDefault(c => c.PrimaryResult.ResultKind == resultKind);
        }

        /// <summary>
        /// Adds an empty custom result and immediately opens its properties dialog; the result
        /// stays in the collection whatever the dialog returns. Any value other than XY or Bar
        /// throws before anything is added.
        /// </summary>
        public void AddCustomResultFromFile(CustomResultType resultType)
        {
            switch (resultType)
            {
                case CustomResultType.XY:
                    var customXyResult = (ResultBase)Results.Add(MeasurementResultType.CustomXYResult);
                    DialogService.ShowDerivedResultPropertiesDialog(customXyResult, true);
                    break;
                case CustomResultType.Bar:
                    var customMeterResult = (ResultBase)Results.Add(MeasurementResultType.CustomMeterResult);
                    DialogService.ShowDerivedResultPropertiesDialog(customMeterResult, true);
                    break;
                default: throw new ArgumentOutOfRangeException(nameof(resultType), resultType, null);
            }
        }

        #region command methods

        /// <summary>Moves the selected items in the current primary results list to the previous index.</summary>
        private void MoveSelectedItemsUpCommandExecute(object obj)
        {
            MoveSelectedItems(Direction.Up);
            RaiseCanExecuteForItemBasedCommands();
        }

        /// <summary>Validates the move up command can execute.</summary>
        /// <param name="arg">An instance of <see cref="PrimaryResultUiModel" />.</param>
        /// <returns>True if the command can execute, false otherwise.</returns>
        private bool MoveSelectedItemsUpCommandCanExecute(object arg)
        {
            // The first item being selected blocks the whole move up, since the block could not
            // shift as one unit.
            if (CurrentResults != null && CurrentResults.Any(r => r.IsSelected))
            {
                return !CurrentResults.First().IsSelected;
            }

            return false;
        }

        /// <summary>Moves the selected items in the current primary results list to the next index.</summary>
        private void MoveSelectedItemsDownCommandExecute(object obj)
        {
            MoveSelectedItems(Direction.Down);
            RaiseCanExecuteForItemBasedCommands();
        }

        /// <summary>Validates the move down command can execute.</summary>
        /// <param name="arg">An instance of <see cref="PrimaryResultUiModel" />.</param>
        /// <returns>True if the command can execute, false otherwise.</returns>
        private bool MoveSelectedItemsDownCommandCanExecute(object arg)
        {
            // Mirrors the move-up rule: a selected last item disables moving down.
            if (CurrentResults != null && CurrentResults.Any(r => r.IsSelected))
            {
                return !CurrentResults.Last().IsSelected;
            }

            return false;
        }

        private void SortCurrentResults(ResultSortType sorttype)
        {
            // Sorting goes straight to the underlying collection; the displayed list follows
            // through its inserted-or-moved event.
            Results.Sort(sorttype);
        }

        #endregion

        #region primary result checkbox based operations

        /// <summary>Rearranges the list and underling collection by moving the model by the direction provided.</summary>
        /// <param name="direction">The direction to move the item.</param>
        private void MoveSelectedItems(Direction direction)
        {
            // Suppressed so the intermediate events from reordering do not resync mid-operation;
            // one resync runs at the end.
            PerformSuppressedUpdateAction(() =>
            {
                // Works on a copy so the bound list is not mutated while swapping.
                var listCopy = CurrentResults.ToList();
                if (direction == Direction.Up)
                {
                    // Scanning upward from index 1 moves each selected item past one unselected
                    // neighbour; with [A, B*, C*] the result is [B*, C*, A], keeping the selected
                    // block in order.
                    for (var x = 1; x < listCopy.Count; x++)
                    {
                        if (listCopy[x].IsSelected)
                        {
                            listCopy.Swap(x, x - 1);
                        }
                    }
                }
                else if (direction == Direction.Down)
                {
                    // Scans from the second-to-last item downward so adjacent selected items move
                    // together instead of swapping with each other.
                    for (var x = listCopy.Count - 2; x >= 0; x--)
                    {
                        if (listCopy[x].IsSelected)
                        {
                            listCopy.Swap(x, x + 1);
                        }
                    }
                }

                SetResultsListOrderFromPrimaryUiModels(listCopy);
            });
        }

        private void SetResultsListOrderFromPrimaryUiModels(IEnumerable<PrimaryResultUiModel> listCopy)
        {
            // when re-ordering the primary results, append secondaries 
            // to the selected primaries so that secondaries aren't lost/deleted.
            var reOrderedList = listCopy.Select(uim => uim.PrimaryResult).ToList();
            // SetResultsOrder receives the whole set; secondaries go at the end in their existing
            // relative order so none is dropped.
            foreach (var result in Results)
            {
                if (result.IsSecondary)
                {
                    reOrderedList.Add(result);
                }
            }

            Results.SetResultsOrder(reOrderedList);
        }

        /// <summary>Analogous to raising CanExecute changed for those commands which use properties on this instance as a CanExecute method.</summary>
        private void RaiseCanExecuteForItemBasedCommands()
        {
            _deleteSelectedResultsCommand?.RaiseCanExecuteChanged();
            _moveSelectedItemsUpCommand?.RaiseCanExecuteChanged();
            _moveSelectedItemsDownCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        ///     Validation method for the command which deletes results in the current results list and the result
        ///     collection.
        /// </summary>
        /// <returns>True if any results are checked, false otherwise.</returns>
        private bool DeletedSelectedPrimaryResultsCommandCanExecute()
        {
            if (CurrentResults != null)
            {
                return CurrentResults.Any(r => r.IsSelected);
            }

            return false;
        }

        /// <summary>Deletes current result models selected from the current list and the result collection.</summary>
        private void DeletedSelectedPrimaryResultsCommandExecute()
        {
            var messageString = GetDeleteResultMessage();

            // The prompt is modal, so the instance may have been disposed while it was open;
            // nothing is removed in that case.
            if (!DialogService.ShowYesNoPrompt(Resources.DeleteSelectedResultsTitle, messageString) || IsDisposed)
            {
                return;
            }

            PerformIndexPreservedAction(
                () =>
                {
                    // Copied with ToList because each Remove raises ResultsRemoved, which removes
                    // from CurrentResults during the loop.
                    foreach (var selectedModel in CurrentResults.Where(r => r.IsSelected).ToList())
                    {
                        Results.Remove(selectedModel.PrimaryResult);
                    }
                });
        }

        /// <summary>
        /// Keeps selection at the same position after the action; when the list shrinks below it,
        /// the last item is chosen, and an empty list leaves the selection untouched. With no prior
        /// selection IndexOf gives -1, so nothing is selected.
        /// </summary>
        private void PerformIndexPreservedAction(Action action)
        {
            //stash the index of the selection
            var selectionIndex = CurrentResults.IndexOf(SelectedPrimaryResult);

            //perform the action
            action.Invoke();

            //reset focus if appropriate
            var index = selectionIndex < CurrentResults.Count ? selectionIndex : CurrentResults.Count - 1;
            if (index > -1)
            {
                SelectedPrimaryResult = CurrentResults[index];
            }
        }

        #endregion

        #region event handlers

        /// <summary>Recieves events to property changes on primary result UiModels.</summary>
        /// <param name="sender">Object that fires message.</param>
        /// <param name="args">Argument providing the property changes.</param>
        private void CurrentPrimaryResults_ItemPropertyChanged(object sender, ItemPropertyChangedEventArgs args)
        {
            // Only selection checkboxes affect the enabled state of delete and move.
            if (args.PropertyName == "IsSelected")
            {
                RaiseCanExecuteForItemBasedCommands();
            }
        }

        /// <summary>Recieves events to collection changes on the current primary results collection.</summary>
        /// <param name="sender">Object that fires message.</param>
        /// <param name="e">Arguments providing details about the collection changes.</param>
        private void SelectedPrimaryResults_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RaiseCanExecuteForItemBasedCommands();
        }

        /// <summary>Rebuild the list of Primary Result UI Models with results from the result model.</summary>
        private void RebuildCurrentResultsList()
        {
            for (var index = 0; index < Results.Count; ++index)
            {
                var result = Results[index];
                if (!result.IsSecondary)
                {
                    CurrentResults.Add(CreateUiModel(result));
                }
            }
        }

        /// <summary>
        ///     Reacts to changes in the Results which reorder or reinsert results whose indices have changed. Updates
        ///     CurrentResults (property of type <see cref="PrimaryResultUiModel" />).
        /// </summary>
        /// <param name="sourceList">A list of changed <see cref="ResultBase" />.</param>
        private void ResultsOnResultsInsertedOrMoved(List<ResultBase> sourceList)
        {
            // Skipped while a local reorder runs; PerformSuppressedUpdateAction resyncs once
            // afterwards.
            if (_reorderingResults)
            {
                return;
            }

            SyncResultUiModelsToSourceList();
        }

        private void SyncResultUiModelsToSourceList()
        {
            var newList = new List<PrimaryResultUiModel>();
            for (var index = 0; index < Results.Count; ++index)
            {
                var result = Results[index];
                if (!result.IsSecondary)
                {
                    // Existing wrappers are reused by ResultKind so their selection and state
                    // survive a reorder; only new primaries get fresh wrappers.
                    var uiModel = CurrentResults.FirstOrDefault(r => r.PrimaryResult.ResultKind == result.ResultKind) ??
                                  CreateUiModel(result);
                    newList.Add(uiModel);
                }
            }

            // Captured before Clear; wrappers whose kind no longer exists in the collection are
            // disposed only after the list is rebuilt.
            var removedExtraUiModels = CurrentResults
                .Where(uiModel => !Results.Any(rb => uiModel.PrimaryResult.ResultKind == rb.ResultKind)).ToList();

            // Clear then re-add raises a reset plus one add per item, each of which re-evaluates
            // the item commands.
            CurrentResults.Clear();
            newList.ForEach(x => CurrentResults.Add(x));
            removedExtraUiModels.ForEach(x => x.Dispose());
        }

        private PrimaryResultUiModel CreateUiModel(ResultBase result)
        {
            return new PrimaryResultUiModel(result, Results, Results.FindResultByGuid,
                Results.ParentContext.AddSecondaryResult, Results.ParentContext.RemoveSecondaryResult,
                ShowSelectRightAxisResultDialog, FireOnShowDataGrid);
        }

        public event EventHandler OnShowDataGrid;

        private void FireOnShowDataGrid()
        {
            OnShowDataGrid?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Recieved when results are removed from the result model.</summary>
        /// <param name="primaries">Enumerable primary results collection that are removes.</param>
        private void ResultsOnResultsRemoved(IEnumerable<ResultBase> primaries)
        {
            foreach (var result in primaries)
            {
                var removeUiModel =
                    CurrentResults.FirstOrDefault(r => r.PrimaryResult.ResultKind == result.ResultKind);
                if (null != removeUiModel)
                {
                    CurrentResults.Remove(removeUiModel);

                    // Cleared before disposing so the binding never holds a disposed wrapper.
                    if (SelectedPrimaryResult == removeUiModel)
                    {
                        SelectedPrimaryResult = null;
                    }

                    removeUiModel.Dispose();
                }
            }
        }

        /// <summary>Invokes an UI dialog to add primary results.</summary>
        private void ShowAddPrimaryResultsDialogCommandExecute()
        {
            DialogService.ShowAddNewPrimaryResultsDialog(Results);
        }

        private void ShowAddDerivedResultDialogCommandExecute(object arg)
        {
            var secondary = arg != null;
            var primaryResult = SelectedPrimaryResult?.PrimaryResult;
            DialogService.ShowAddNewDerivedResultDialog(Results, primaryResult, secondary);
        }

        private bool ShowAddDerivedResultDialogCommandCanExecute(object arg)
        {
            return CurrentResults.Count > 0;
        }

        private void AddResultFromFileCommandExecute(object arg)
        {
            var resultDetail = (CustomResultType)arg;
            AddCustomResultFromFile(resultDetail);
        }

        #endregion

        private void ShowSelectRightAxisResultDialog(PrimaryResultUiModel primary)
        {
            DialogService.ShowRightAxisPrimaryResultSelectionDialog(Results, primary);
        }

        #endregion

        #region private helper methods

        /// <summary>Method that provides suppressed logic when primary result reordering occurs.</summary>
        /// <param name="action">A method performing the logic that is suppressed.</param>
        private void PerformSuppressedUpdateAction(Action action)
        {
            try
            {
                // Reset in finally so an exception in the action cannot leave events suppressed
                // forever; the resync also runs on failure.
                _reorderingResults = true;
                action.Invoke();
            }
            finally
            {
                _reorderingResults = false;
                SyncResultUiModelsToSourceList();
            }
        }

        /// <summary>Gets a string for prompting users to delete results in the list.</summary>
        /// <returns>A message string indicating details of what will happen if the user chooses to delete the selected results.</returns>
        private string GetDeleteResultMessage()
        {
            var selectedResultCount = SelectedResultCount;
            // Only a single selection names dependents; the name is taken from the checked item.
            if (selectedResultCount == 1)
            {
                var resultKind = CurrentResults.First(r => r.IsSelected).PrimaryResult.ResultKind;

                var resultsBasedOnMe = Results?.GetDependentResults(resultKind, false);
                if (resultsBasedOnMe != null && resultsBasedOnMe.Count > 0)
                {
                    var dependentContent = new StringBuilder();

                    foreach (var dependentResult in resultsBasedOnMe)
                    {
                        // Joins names with ", ": dependents X and Y give "X, Y".
                        if (dependentContent.Length > 0)
                        {
                            dependentContent.AppendFormat(", {0}", dependentResult.Name.Value);
                        }
                        else
                        {
                            dependentContent.Append(dependentResult.Name.Value);
                        }
                    }

                    return string.Format(Resources.AreYouSureDeleteResultAndDependents, resultKind.Name.Value,
                        dependentContent);
                }

                return string.Format(Resources.AreYouSureDeleteQuote, resultKind.Name.Value);
            }

            // Also reached with zero selected, though the command's CanExecute normally prevents
            // that.
            return string.Format(Resources.AreYouSureDeleteNResultsAndDependents, selectedResultCount);
        }

        #endregion

        #region overrides

        protected override void Dispose(bool disposing)
        {
            // Detached before clearing so the Clear below does not raise command updates on
            // commands about to be disposed.
            CurrentResults.CollectionChanged -= SelectedPrimaryResults_CollectionChanged;
            CurrentResults.ItemPropertyChanged -= CurrentPrimaryResults_ItemPropertyChanged;

            _selectedPrimaryResult = null;

            foreach (var result in CurrentResults)
            {
                result.Dispose();
            }

            CurrentResults.Clear();

            Results.ResultsRemoved -= ResultsOnResultsRemoved;
            Results.ResultsInsertedOrMoved -= ResultsOnResultsInsertedOrMoved;
            // Nulled after unsubscribing; members that read Results will throw after disposal.
            Results = null;

            _deleteSelectedResultsCommand.Dispose();
            _deleteSelectedResultsCommand = null;

            _moveSelectedItemsUpCommand.Dispose();
            _moveSelectedItemsUpCommand = null;

            _moveSelectedItemsDownCommand.Dispose();
            _moveSelectedItemsDownCommand = null;

            _showAddPrimaryResultsDialogCommand.Dispose();
            _showAddPrimaryResultsDialogCommand = null;

            _showAddDerivedResultDialogCommand.Dispose();
            _showAddDerivedResultDialogCommand = null;

            _addCustomResultFromFileCommand.Dispose();
            _addCustomResultFromFileCommand = null;

            _sortDefaultCommand.Dispose();
            _sortDefaultCommand = null;

            _sortAlphaCommand.Dispose();
            _sortAlphaCommand = null;

            _sortInputThenAlphaCommand.Dispose();
            _sortInputThenAlphaCommand = null;

            base.Dispose(disposing);
        }

        #endregion
    }
}
