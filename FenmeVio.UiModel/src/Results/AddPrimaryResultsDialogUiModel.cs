/*
 * Presents the primary result types of a ResultCollection as a checkable list and, when accepted,
 * turns the checked ones into (input index, result type) pairs and passes them to that
 * collection's Add. Any property change on a list item rescans the list into IsAnyResultSelected,
 * and the accept command is set to observe that property, so whether Accept is enabled follows the
 * selection. The sort commands rebuild the list in a new order with Clear then AddRange. For a
 * multi-input measurement, the accept parameter picks one input; without one, each result is added
 * for both inputs.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Results;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace FenmeVio.UiModel.Results
{
    public class AddPrimaryResultsDialogUiModel : DisposableNotifiableBase, IAcceptCancelUiModel
    {
        /// <summary>
        /// Both the source of the listed types and the target of accepted additions; its
        /// UnsortedPrimaryResultTypes order is also what SortDefault restores.
        /// </summary>
        private readonly ResultCollection _results;
        private readonly BasicCommand _sortAlphaBeticalCommand;
        private readonly BasicCommand _sortInputThenAlphaBeticalCommand;
        private readonly BasicCommand _sortDefaultCommand;
        private BasicCommand _acceptDialogCommand;
        private BasicCommand _selectAllCommand;
        private ResultTypeUiModel _selectedResultType;
        private BasicCommand _toggleSelectedResultCommand;
        private BasicCommand _unselectAllCommand;
        /// <summary>
        /// Cached rather than computed on read, so setting it raises the change notification that
        /// the accept command observes.
        /// </summary>
        private bool _isAnyResultSelected;

        public ObservableNotifiableCollection<ResultTypeUiModel> AvailablePrimaryResultsForAdd { get; } =
            new ObservableNotifiableCollection<ResultTypeUiModel>();

        public AddPrimaryResultsDialogUiModel(ResultCollection results)
        {
            _results = results ?? throw new ArgumentNullException(nameof(results));

            // Observe ties the command to IsAnyResultSelected on this model, so Accept can only be
            // enabled while at least one item is checked.
            _acceptDialogCommand =
                new BasicCommand(AcceptDialogCommandExecute, AcceptDialogCommandCanExecute).Observe(this,
                    nameof(IsAnyResultSelected));
            _selectAllCommand = new BasicCommand(SelectAllCommandExecute);
            _unselectAllCommand = new BasicCommand(UnselectAllCommandExecute);
            _toggleSelectedResultCommand = new BasicCommand(ToggleSelectedResultCommandExecute);
            _sortAlphaBeticalCommand = new BasicCommand(() => { SortAvailableResults(ResultSortType.Alphabetical); });
            // Primary result types listed here are not yet tied to an input, so this command
            // sorts them alphabetically.
            _sortInputThenAlphaBeticalCommand = new BasicCommand(() =>
            {
                SortAvailableResults(ResultSortType.InputThenAlphab);
            });
            _sortDefaultCommand = new BasicCommand(() =>
            {
                SortAvailableResults(ResultSortType.Default);
            });

            // The setup context supplies the two input settings; indexes 0 and 1 must both exist
            // or the connector models cannot be built.
            SignalPathSetupContext funcContext = results.ParentContext.SetupContext;
            MeasurementSupportsMultiInput = results.ParentContext.AllowMultiInput;

            Input1 = new InputConnectorUiModel(funcContext.InputSettings[0], 0);
            Input2 = new InputConnectorUiModel(funcContext.InputSettings[1], 1);

            // Subscribed before the items are added, so later changes to any item are caught; any
            // item property change, not only IsSelected, triggers a full rescan.
            AvailablePrimaryResultsForAdd.ItemPropertyChanged += OnResultItemPropertyChanged;

            // Items start in the collection's own order, which is the same order SortDefault later
            // restores.
            foreach (var measurementResultType in results.UnsortedPrimaryResultTypes)
            {
                AvailablePrimaryResultsForAdd.Add(new ResultTypeUiModel(measurementResultType));
            }
        }

        #region IAcceptCancelUiModel
        // since HasChanges and HasError are used to determine whether the accept/cancel buttons can be pressed, always
        // have a method to return just the accept but not cancel button. We don't care to check if the list has changed
        public bool HasChanges => false;
        public bool HasError => false;
        #endregion

        public bool MeasurementSupportsMultiInput { get; }
        public InputConnectorUiModel Input1 { get; }
        public InputConnectorUiModel Input2 { get; }
        public ICommand SelectAllCommand => _selectAllCommand;
        public ICommand UnselectAllCommand => _unselectAllCommand;
        public ICommand ToggleSelectedResultCommand => _toggleSelectedResultCommand;
        public ICommand SortAlphaCommand => _sortAlphaBeticalCommand;
        public ICommand SortInputThenAlphaCommand => _sortInputThenAlphaBeticalCommand;
        public ICommand SortDefaultCommand => _sortDefaultCommand;
        public bool IsAnyResultSelected
        {
            get => _isAnyResultSelected;
            private set => SetValue(ref _isAnyResultSelected, value, nameof(IsAnyResultSelected));
        }

        public ResultTypeUiModel SelectedResultType
        {
            get => _selectedResultType;
            set => SetValue(ref _selectedResultType, value, nameof(SelectedResultType));
        }

        public IBasicCommand AcceptCommand => _acceptDialogCommand;

        public IBasicCommand CancelCommand => null;

        /// <summary>
        /// Any returns false for an empty list, which leaves Accept disabled.
        /// </summary>
        private void OnResultItemPropertyChanged(object sender, ItemPropertyChangedEventArgs args)
        {
            IsAnyResultSelected = AvailablePrimaryResultsForAdd.Any(r => r.IsSelected);
        }

        /// <summary>
        /// InputThenAlphab shares the alphabetical path; an enum value with no case throws.
        /// </summary>
        public void SortAvailableResults(ResultSortType sortType)
        {
            switch (sortType)
            {
                case ResultSortType.Default:
                    SortDefault();
                    break;
                case ResultSortType.Alphabetical:
                case ResultSortType.InputThenAlphab:
                    SortAlphabetical();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(sortType), sortType, null);
            }
        }

        private void SortAlphabetical()
        {
            // ToList takes a snapshot before Clear; OrderBy is lazy over this same collection, so
            // clearing first would leave nothing to add back. OrderBy is stable, so equal names
            // keep their current relative order.
            var sorted = AvailablePrimaryResultsForAdd.OrderBy(r => r.MeasurementResultType.Name).ToList();
            AvailablePrimaryResultsForAdd.Clear();
            AvailablePrimaryResultsForAdd.AddRange(sorted);
        }

        private void SortDefault()
        {
            // Copy from current order, then sort again based on original measurement order (which has correct grouping)
            var defaultSortOrder = _results.UnsortedPrimaryResultTypes.ToList();
            // Each item's key is its position in the original list. Example: original [A, B, C],
            // current [C, A, B] gives keys 2, 0, 1 and the result [A, B, C]. A type no longer in
            // the original list gets -1 and sorts first.
            var sorted = AvailablePrimaryResultsForAdd.OrderBy(r => defaultSortOrder.IndexOf(r.MeasurementResultType)).ToList();
            AvailablePrimaryResultsForAdd.Clear();
            AvailablePrimaryResultsForAdd.AddRange(sorted);
        }

        /// <summary>
        /// The parameter is ignored; only the selection matters.
        /// </summary>
        private bool AcceptDialogCommandCanExecute(object param)
        {
            return IsAnyResultSelected;
        }

        private void AcceptDialogCommandExecute(object param)
        {
            // Execute repeats the guard because it can be invoked without a prior CanExecute
            // check.
            if (!AcceptDialogCommandCanExecute(param))
            {
                return;
            }

            // Taken in the current display order, so the pairs passed to Add follow whatever sort
            // is active.
            List<ResultTypeUiModel> selected = AvailablePrimaryResultsForAdd.Where(r => r.IsSelected).ToList();
            var toAdd = new List<Tuple<int, MeasurementResultType>>();
            if (MeasurementSupportsMultiInput)
            {
                TelviRixInputSelection? allowedInput = null;
                // Only a TelviRixInputSelection counts; null or any other parameter leaves
                // allowedInput empty.
                if (param is TelviRixInputSelection inputSelection)
                {
                    allowedInput = inputSelection;
                }

                foreach (ResultTypeUiModel result in selected)
                {
                    // With no input given, each result yields two pairs. Example: A and B checked
                    // gives (Input1, A), (Input2, A), (Input1, B), (Input2, B).
                    if (!allowedInput.HasValue)
                    {
                        toAdd.Add(new Tuple<int, MeasurementResultType>(TelviRixInputSelection.TelviRixInput1.ToIndex(), result.MeasurementResultType));
                        toAdd.Add(new Tuple<int, MeasurementResultType>(TelviRixInputSelection.TelviRixInput2.ToIndex(), result.MeasurementResultType));
                    }
                    else
                    {
                        toAdd.Add(new Tuple<int, MeasurementResultType>(allowedInput.Value.ToIndex(), result.MeasurementResultType));
                    }
                }
            }
            else
            {
                foreach (ResultTypeUiModel result in selected)
                {
                    // A single-input measurement always uses the first input, whatever the
                    // parameter.
                    toAdd.Add(new Tuple<int, MeasurementResultType>(TelviRixInputSelection.TelviRixInput1.ToIndex(), result.MeasurementResultType));
                }
            }

            // add results accepted in dialog
            _results.Add(toAdd);
        }

        /// <summary>
        /// Does nothing on an empty list.
        /// </summary>
        private void SelectAllCommandExecute()
        {
            foreach (ResultTypeUiModel result in AvailablePrimaryResultsForAdd)
            {
                result.IsSelected = true;
            }
        }

        private void UnselectAllCommandExecute()
        {
            foreach (ResultTypeUiModel result in AvailablePrimaryResultsForAdd)
            {
                result.IsSelected = false;
            }
        }

        /// <summary>
        /// Flips only the highlighted row; with no row highlighted, nothing changes.
        /// </summary>
        private void ToggleSelectedResultCommandExecute()
        {
            if (SelectedResultType != null)
            {
                SelectedResultType.IsSelected = !SelectedResultType.IsSelected;
            }
        }

        /// <summary>
        /// Clears the list, disposes the owned commands, and calls base.Dispose last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            AvailablePrimaryResultsForAdd.Clear();

            _selectAllCommand.Dispose();
            _selectAllCommand = null;

            _unselectAllCommand.Dispose();
            _unselectAllCommand = null;

            _toggleSelectedResultCommand.Dispose();
            _toggleSelectedResultCommand = null;

            _acceptDialogCommand.Dispose();
            _acceptDialogCommand = null;

            _sortAlphaBeticalCommand.Dispose();
            _sortInputThenAlphaBeticalCommand.Dispose();
            _sortDefaultCommand.Dispose();

            base.Dispose(disposing);
        }
    }
}
