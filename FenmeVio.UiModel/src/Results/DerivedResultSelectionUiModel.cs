using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;
using System.Collections.ObjectModel;
using System.Linq;

namespace FenmeVio.UiModel.Results
{
	/// <summary>
	/// The choice of a derived result: the result it is computed from (the source) and its kind.
	/// Accept adds it to the measurement, after the source; made for a right axis, the new result
	/// is shown on the right axis of the primary result's graph (only graph kinds are offered).
	/// </summary>
	public class DerivedResultSelectionUiModel : DisposableNotifiableBase, IAcceptCancelUiModel
	{
		private BasicCommand _acceptCommand;
		private ResultCollection _results;
		private ResultBase _rightAxisTarget;
		private ResultBase _selectedSource;
		private MeasurementResultType _selectedDerivedResultType;
		private ObservableCollection<MeasurementResultType> _availableDerivedResultTypes = new ObservableCollection<MeasurementResultType>();

		private DerivedResultSelectionUiModel(ResultCollection results, ResultBase source, bool isSourceLocked, ResultBase rightAxisTarget)
		{
			_results = results ?? throw new System.ArgumentNullException(nameof(results));
			_rightAxisTarget = rightAxisTarget;
			IsSourceLocked = isSourceLocked;
			// A locked source is the only one offered; else every result the measurement shows
			// the way the source is shown (graphs only for a right axis).
			var sources = isSourceLocked
				? new[] { source }
				: results.Where(r => !r.IsSecondary && r.ResultType.DisplayType == source.ResultType.DisplayType).ToArray();
			AvailableSources = new ObservableCollection<ResultBase>(sources);
			_acceptCommand = new BasicCommand(Accept, CanAccept);
			SelectedSource = AvailableSources.Contains(source) ? source : AvailableSources.FirstOrDefault();
		}

		/// <summary>The choice of a derived result computed from one of the measurement's results, shown on the right axis of <paramref name="primaryResult"/>'s graph.</summary>
		public static DerivedResultSelectionUiModel CreateUiModelForSettingRightAxis(ResultCollection results, ResultBase primaryResult)
		{
			return new DerivedResultSelectionUiModel(results, primaryResult, false, primaryResult);
		}

		/// <summary>The choice of a new derived result of <paramref name="sourcePrimaryResult"/> (or, unless the source is locked, of another result shown the same way).</summary>
		public static DerivedResultSelectionUiModel CreateUiModelForCreatingDerivedResult(ResultCollection results, ResultBase sourcePrimaryResult, bool isSourceLocked)
		{
			return new DerivedResultSelectionUiModel(results, sourcePrimaryResult, isSourceLocked, null);
		}

		IBasicCommand IAcceptCancelUiModel.AcceptCommand => _acceptCommand;

		/// <summary>No cancel command: only Accept changes the measurement.</summary>
		IBasicCommand IAcceptCancelUiModel.CancelCommand => null;

		public bool HasChanges => false;

		public bool HasError => false;

		/// <summary>Whether the source is fixed (the result whose menu opened the dialog).</summary>
		public bool IsSourceLocked { get; }

		/// <summary>Whether the new result goes on the right axis of the primary result's graph.</summary>
		public bool IsForRightAxis => _rightAxisTarget != null;

		public ObservableCollection<ResultBase> AvailableSources { get; }

		public ResultBase SelectedSource
		{
			get => _selectedSource;
			set
			{
				if (SetValue(ref _selectedSource, value))
				{
					RefreshAvailableDerivedResultTypes();
				}
			}
		}

		public ObservableCollection<MeasurementResultType> AvailableDerivedResultTypes
		{
			get => _availableDerivedResultTypes;
			private set => SetValue(ref _availableDerivedResultTypes, value);
		}

		/// <summary>The result Accept added; null until then.</summary>
		public ResultKindBase DerivedResult { get; private set; }

		public MeasurementResultType SelectedDerivedResultType
		{
			get => _selectedDerivedResultType;
			set
			{
				if (SetValue(ref _selectedDerivedResultType, value))
				{
					_acceptCommand?.RaiseCanExecuteChanged();
				}
			}
		}

		private void RefreshAvailableDerivedResultTypes()
		{
			AvailableDerivedResultTypes = _selectedSource == null
				? new ObservableCollection<MeasurementResultType>()
				: new ObservableCollection<MeasurementResultType>(_results.ParentContext.GetAvailableDerivedResults(_selectedSource.ResultKind, IsForRightAxis));
			SelectedDerivedResultType = AvailableDerivedResultTypes.FirstOrDefault();
		}

		private bool CanAccept()
		{
			return SelectedSource != null && SelectedDerivedResultType != null;
		}

		private void Accept()
		{
			if (!CanAccept())
			{
				return;
			}
			DerivedResult = _results.ParentContext.AddDerivedResult(SelectedSource.ResultKind, SelectedDerivedResultType, 0, _rightAxisTarget?.ResultKind);
		}

		protected override void Dispose(bool disposing)
		{
			_acceptCommand?.Dispose();
			_acceptCommand = null;
			_results = null;
			_rightAxisTarget = null;
			_selectedSource = null;
			base.Dispose(disposing);
		}
	}
}
