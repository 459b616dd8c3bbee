using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace FenmeVio.UiModel.Results
{
    /// <summary>
    /// A primary result of a measurement as the filmstrip, graph panels and floating graph windows show it:
    /// whether it is selected in the list, its right axis (secondary) result, and its data grid.
    /// </summary>
    public class PrimaryResultUiModel : ResultUiModel
    {
        private readonly Func<string, ResultBase> _findResultByGuid;
        private readonly Action<ResultKindBase, MeasurementResultType, int> _addSecondaryResult;
        private readonly Action<ResultKindBase> _removeSecondaryResult;
        private readonly Action<PrimaryResultUiModel> _showSelectRightAxisResultDialog;
        private readonly Action _showDataGrid;
        private bool _isSelected;

        /// <param name="result">The primary result.</param>
        /// <param name="parentCollection">The results it belongs to, or null for a result shown on its own (a monitor).</param>
        /// <param name="findResultByGuid">Finds a result of the collection by its GUID (the right axis result), or null.</param>
        /// <param name="addSecondaryResult">Makes a result of a type and input the right axis result of a primary result.</param>
        /// <param name="removeSecondaryResult">Takes the right axis result off a primary result.</param>
        /// <param name="showSelectRightAxisResultDialog">Lets the user choose the right axis result, or null.</param>
        /// <param name="showDataGrid">Shows the data grid of the results, or null.</param>
        public PrimaryResultUiModel(ResultBase result, ResultCollection parentCollection, Func<string, ResultBase> findResultByGuid,
            Action<ResultKindBase, MeasurementResultType, int> addSecondaryResult, Action<ResultKindBase> removeSecondaryResult,
            Action<PrimaryResultUiModel> showSelectRightAxisResultDialog, Action showDataGrid)
            : base(result)
        {
            ParentCollection = parentCollection;
            _findResultByGuid = findResultByGuid;
            _addSecondaryResult = addSecondaryResult;
            _removeSecondaryResult = removeSecondaryResult;
            _showSelectRightAxisResultDialog = showSelectRightAxisResultDialog;
            _showDataGrid = showDataGrid;
        }

        /// <summary>The primary result, or null once disposed.</summary>
        public ResultBase PrimaryResult => Result;

        /// <summary>The results the primary result belongs to, or null.</summary>
        public ResultCollection ParentCollection { get; private set; }

        /// <summary>The name of the primary result as the project names it (a floating graph window's title).</summary>
        public StringKind PrimaryResultsName => PrimaryResult?.ResultKind.Name;

        /// <summary>Whether the result is selected in the results list (several may be).</summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetValue(ref _isSelected, value); }
        }

        /// <summary>The right axis result of the primary result, or null where it has none or it cannot be looked up.</summary>
        public ResultBase SecondaryResult
        {
            get
            {
                string guid = PrimaryResult?.ResultKind.SecondaryResultGuid.Value;
                return string.IsNullOrEmpty(guid) ? null : _findResultByGuid?.Invoke(guid);
            }
        }

        /// <summary>Makes the result of the key's type on the key's input the right axis result.</summary>
        public void SetRightAxisResult(ResultKey key)
        {
            _addSecondaryResult(PrimaryResult.ResultKind, key.ResultType, key.InputIndex);
        }

        /// <summary>Takes the right axis result off the primary result.</summary>
        public void ClearRightAxisResult()
        {
            _removeSecondaryResult(PrimaryResult.ResultKind);
        }

        /// <summary>Lets the user choose the right axis result, where the owner offers that.</summary>
        public void ShowSelectRightAxisResultDialog()
        {
            _showSelectRightAxisResultDialog?.Invoke(this);
        }

        /// <summary>Shows the data grid of the results, where the owner offers one.</summary>
        public void ShowDataGrid()
        {
            _showDataGrid?.Invoke();
        }

        protected override void Dispose(bool disposing)
        {
            ParentCollection = null;
            base.Dispose(disposing);
        }
    }
}
