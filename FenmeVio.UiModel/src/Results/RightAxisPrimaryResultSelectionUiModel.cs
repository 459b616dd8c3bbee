/*
 * Backs a dialog for choosing which result, from which input, is shown on the right axis alongside
 * a primary result. The constructor builds one connector per input setting, fills the candidate
 * list with a leading None entry plus the types the parent context allows for the primary result's
 * kind, and preselects whatever the primary result currently pairs with. Accepting either clears
 * the right-axis pairing or sets a ResultKey from the chosen type and connector position.
 * CanExecute depends on the selection, so the selection setter re-raises it.
 */
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Properties;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;
using System.Collections.ObjectModel;
using System.Linq;

namespace FenmeVio.UiModel.Results
{
	public class RightAxisPrimaryResultSelectionUiModel : DisposableNotifiableBase, IAcceptCancelUiModel
	{
		private BasicCommand _acceptDialogResultCommand;
		private ObservableCollection<RightAxisPrimaryResultUiModel> _availableRightAxisResults;
		private PrimaryResultUiModel _primaryUiModel;
		private ResultCollection _results;
		private InputConnectorUiModel _selectedInputConnector;
		private RightAxisPrimaryResultUiModel _selectedRightAxisPrimaryResult;
		private SignalPathSetupContext _setupContext;

		public ObservableCollection<InputConnectorUiModel> AvailableInputConnectors { get; } = new ObservableCollection<InputConnectorUiModel>();

		public RightAxisPrimaryResultSelectionUiModel(ResultCollection results, PrimaryResultUiModel primaryUiModel)
		{
			_results = results ?? throw new System.ArgumentNullException(nameof(results));
			_primaryUiModel = primaryUiModel ?? throw new System.ArgumentNullException(nameof(primaryUiModel));
			_setupContext = results.ParentContext.SetupContext;

			// Uses the input of the result kind matched by the secondary GUID; when none matches,
			// input 0 is used, which still needs at least one input setting for the lookup below.
			var inputIndex = _results.FindResultKind(_primaryUiModel.PrimaryResult.ResultKind.SecondaryResultGuid.Value)?.InputIndex ?? 0;

			// Connector i wraps InputSettings[i], so a connector's position in the list equals its
			// input index; the accept path relies on this through IndexOf.
			for (var i = 0; i < _setupContext.InputSettings.Length; i++)
			{
				AvailableInputConnectors.Add(new InputConnectorUiModel(_setupContext.InputSettings[i], i));
			}

			MeasurementSupportsMultiInput = results.ParentContext.AllowMultiInput;

			_selectedInputConnector = AvailableInputConnectors[inputIndex];
			// The candidate list must be built before matching, since GetMatchingRightAxisUiModel
			// searches AvailableRightAxisResults.
			RefreshAvailableRightAxisResults();
			// The command does not exist yet, so the setter's null-conditional call skips raising
			// CanExecuteChanged here.
			SelectedRightAxisPrimaryResult = GetMatchingRightAxisUiModel(_primaryUiModel.PrimaryResult.ResultKind);

			_acceptDialogResultCommand = new BasicCommand(AcceptDialogResultCommandExecute, AcceptDialogResultCommandCanExecute);
		}

		/// <summary>
		/// No cancel command is offered, and the model always reports no changes and no error.
		/// </summary>
		IBasicCommand IAcceptCancelUiModel.AcceptCommand => _acceptDialogResultCommand;
		IBasicCommand IAcceptCancelUiModel.CancelCommand => null;

		public bool HasChanges => false;
		public bool HasError => false;
		public ObservableCollection<RightAxisPrimaryResultUiModel> AvailableRightAxisResults { get => _availableRightAxisResults; set => SetValue(ref _availableRightAxisResults, value); }
		public RightAxisPrimaryResultUiModel SelectedRightAxisPrimaryResult
		{
			get => _selectedRightAxisPrimaryResult;
			set
			{
				if (SetValue(ref _selectedRightAxisPrimaryResult, value))
				{
					_acceptDialogResultCommand?.RaiseCanExecuteChanged();
				}
			}
		}

		public InputConnectorUiModel SelectedInputConnector { get => _selectedInputConnector; set => SetValue(ref _selectedInputConnector, value); }

		public bool MeasurementSupportsMultiInput { get; }

		protected override void Dispose(bool disposing)
		{
			_acceptDialogResultCommand?.Dispose();
			_acceptDialogResultCommand = null;
			_setupContext = null;
			_results = null;
			_primaryUiModel = null;
			_selectedRightAxisPrimaryResult = null;

			foreach (var resultUiModel in _availableRightAxisResults)
			{
				resultUiModel.Dispose();
			}

			_availableRightAxisResults.Clear();
			base.Dispose(disposing);
		}

		private bool AcceptDialogResultCommandCanExecute()
		{
			// The selection is null when the current secondary result's type is not among the
			// candidates, because FirstOrDefault found no match.
			return SelectedRightAxisPrimaryResult != null;
		}

		private void AcceptDialogResultCommandExecute()
		{
			if (AcceptDialogResultCommandCanExecute() == false)
			{
				return;
			}

			// Compared by reference with the single shared None instance.
			if (SelectedRightAxisPrimaryResult == RightAxisPrimaryResultUiModel.None)
			{
				_primaryUiModel.ClearRightAxisResult();
				return;
			}

			// For example, choosing the third connector gives index 2, the same as
			// InputSettings[2].
			var inputIndex = AvailableInputConnectors.IndexOf(SelectedInputConnector);

			_primaryUiModel.SetRightAxisResult(new ResultKey(SelectedRightAxisPrimaryResult.ResultType, inputIndex));
		}

		private RightAxisPrimaryResultUiModel GetMatchingRightAxisUiModel(ResultKindBase primaryResultKind)
		{
			// Resolves the result currently paired with the primary result; no match means nothing
			// is paired, so None is preselected.
			var selectedRightAxisResult = _results.FindResultKind(primaryResultKind.SecondaryResultGuid.Value);

			if (selectedRightAxisResult == null)
			{
				return RightAxisPrimaryResultUiModel.None;
			}

			// Matched by result type only; the input is preselected separately in the constructor.
			return AvailableRightAxisResults.FirstOrDefault(r => r.ResultType == selectedRightAxisResult.ResultType);
		}

		private void RefreshAvailableRightAxisResults()
		{
			AvailableRightAxisResults = GetAvailableRightAxisResults();
		}

		private ObservableCollection<RightAxisPrimaryResultUiModel> GetAvailableRightAxisResults()
		{
			var resultUiModels = new ObservableCollection<RightAxisPrimaryResultUiModel>();

			// None is placed first so clearing the pairing is always offered.
			resultUiModels.Add(RightAxisPrimaryResultUiModel.None);

			foreach (var rightAxisResult in _results.ParentContext.GetRightAxisResultTypes(_primaryUiModel.PrimaryResult.ResultKind))
			{
				resultUiModels.Add(new RightAxisPrimaryResultUiModel(rightAxisResult));
			}

			return resultUiModels;
		}
	}

	public class RightAxisPrimaryResultUiModel : DisposableNotifiableBase
	{
		/// <summary>
		/// A single instance that the selection model detects by reference.
		/// </summary>
		public static RightAxisPrimaryResultUiModel None { get; } = new RightAxisPrimaryResultUiModel();

		private RightAxisPrimaryResultUiModel()
		{
			// A null ResultType marks the None entry; only the public constructor requires a type.
			ResultType = null;
			Name = Resources.RightAxisResultName_None;
		}

		public RightAxisPrimaryResultUiModel(MeasurementResultType resultType)
		{
			ResultType = resultType ?? throw new System.ArgumentNullException(nameof(resultType));
			Name = resultType.Name;
		}

		public string Name { get; }
		public MeasurementResultType ResultType { get; private set; }

		protected override void Dispose(bool disposing)
		{
			ResultType = null;
			base.Dispose(disposing);
		}
	}
}
