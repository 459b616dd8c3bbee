/*
 * Backs the impedance analysis settings view. It forwards measurement, Thiele-Small fit and driver
 * settings, and exposes visibility flags derived from the test configuration and Is517. It also
 * manages the amplifier correction curve through a choice list that ends in two action entries.
 * The constructor subscribes to several settings events and to the shared blob store. Each handler
 * either announces dependent properties again or re-evaluates a command. Dispose removes every
 * subscription and disposes the three commands. The two measure actions and the free-air flag are
 * supplied by the caller.
 */
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.UserModel;
using FenmeVio.UiModel.Common;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;
using static FenmeVio.UiModel.Common.DialogUtilities;

namespace FenmeVio.UiModel
{
	public class ImpedanceAnalysisSettingsUiModel : DisposableNotifiableBase
	{
		private DalleVex.FenmeVio.UserModel.Measurements.ImpedanceAnalysisSettings _settings;
		public BasicCommand EditCurveCommand { get; private set; }
		public BasicCommand MeasureCurveCommand { get; private set; }
		public BasicCommand MeasureAddedMassCommand { get; private set; }
		/// <summary>
		/// The single list instance that AvailableCorrectionCurves returns; its contents are
		/// replaced on each read, so bindings keep the same object.
		/// </summary>
		readonly ObservableList<string> _availableCurves = new ObservableList<string>();

		private IBoolKind_ReadOnly _hasFreeAir;

		/// <summary>
		/// Cached flag for whether the test configuration is Vdrvr_Only; OnTestConfigurationChanged
		/// keeps it in step.
		/// </summary>
		private bool _isVdrvrOnly;




		public ImpedanceAnalysisSettingsUiModel(DalleVex.FenmeVio.UserModel.Measurements.ImpedanceAnalysisSettings settings, Action measureCorrectionCurve, Action measureAddedMass, IBoolKind_ReadOnly hasFreeAir)
		{
			_settings = settings;
			_settings.AmplifierSettings.BlobHandle.ActiveChanged += OnAmplifierCorrectionActiveChanged;
			_settings.AmplifierSettings.AmplifierCorrectionCurveHandle.ValueChanged += OnCurveChanged;
			BlobStore.Changed += BlobStoreOnChanged;

			// The edit command is enabled only while the correction curve handle has a value, and
			// OnCurveChanged re-evaluates it.
			EditCurveCommand = new BasicCommand(EditCurve, CanExecuteEditCurve);

			_hasFreeAir = hasFreeAir;
			_hasFreeAir.ValueChanged += OnHasFreeAirChanged;

			// The measure-curve command is built without a can-execute delegate, while the
			// added-mass command follows the free-air flag passed in.
			MeasureCurveCommand = new BasicCommand(measureCorrectionCurve);
			MeasureAddedMassCommand = new BasicCommand(measureAddedMass, HasFreeAir);


			AddedMassAvailable = settings.CanMeasureAddedMass;

			_settings.AmplifierGainActive.ValueChanged += OnAmplifierGainActiveChanged;
			_settings.TestConfigurationSetting.ValueChanged += OnTestConfigurationChanged;
			// The flag is seeded from the current value here, because the change handler only
			// covers later changes.
			_isVdrvrOnly = _settings.TestConfigurationSetting.Value == ImpedanceMeasurementType.Vdrvr_Only;
			DriverCollectionSetting = new DriverChannelUiModel(_settings.Drivers);
		}

		/// <summary>
		/// Yields the two state objects a view can watch for changes: amplifier gain active and the
		/// amplifier channel state variable, both cast to INotifyPropertyChanged.
		/// </summary>
		public IEnumerable<System.ComponentModel.INotifyPropertyChanged> ObserveVariables
		{
			get
			{
				yield return (System.ComponentModel.INotifyPropertyChanged)_settings.AmplifierGainActive;
				yield return (System.ComponentModel.INotifyPropertyChanged)_settings.AmplifierSettings.AmplifierChannelSetting.StateVariable;
			}
		}

		private void OnAmplifierGainActiveChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(nameof(AmplifierGainActive));
		}

		public bool IsVdrvrOnly
		{
			get
			{
				return _isVdrvrOnly;
			}

			set
			{
				_isVdrvrOnly = value;
				RaisePropertyChanged(nameof(IsVdrvrOnly));
			}
		}

		/// <summary>
		/// A single configuration change affects every property derived from
		/// TestConfigurationSetting, so all of them are announced again; switching to Vsense_Only,
		/// for example, makes both VdrvrChannelVisible and IsVdrvrVisible false.
		/// </summary>
		private void OnTestConfigurationChanged(object sender, EventArgs e)
		{
			IsVdrvrOnly = _settings.TestConfigurationSetting.Value == ImpedanceMeasurementType.Vdrvr_Only;
			RaisePropertyChanged(nameof(CorrectionCurve));
			RaisePropertyChanged(nameof(VdrvrChannelVisible));
			RaisePropertyChanged(nameof(VsenseChannelVisible));
			RaisePropertyChanged(nameof(IsVsenseVisible));
			RaisePropertyChanged(nameof(IsVdrvrVisible));
			RaisePropertyChanged(nameof(ShiftDataGrid));
		}

		public DriverChannelUiModel DriverCollectionSetting { get; }

		private void OnHasFreeAirChanged(object sender, EventArgs e)
		{
			MeasureAddedMassCommand.RaiseCanExecuteChanged();
		}

		private bool HasFreeAir()
		{
			return InvokeServices.DoInvoke(() => _hasFreeAir.Value);
		}

		public IEnumSetting<ImpedanceMeasurementType> MeasureSetting => _settings.TestConfigurationSetting;

		public IBoolKind_ReadOnly IsAmplifierOutput => _settings.IsAmplifierOutput;

		public IDoubleSetting DriverDiameterSetting => _settings.DriverDiameterSetting;

		public IEnumSetting<ThieleSmallReType> ReTypeSetting => _settings.ReTypeSetting;

		public IDoubleSetting DcrSetting => _settings.DcrSetting;

		public IEnumSetting<ThieleSmallModelFit> ModelFitSetting => _settings.ModelFitSetting;

		public IBoolSetting CalculateTsSetting => _settings.CalcTsParsSetting;

		public IEnumSetting<CurveFitRangeType> CurveFitRangeSetting => _settings.FitRangeTypeSetting;

		public IDoubleSetting FitMinFreqSetting => _settings.FitMinimumFrequencySetting;

		public IDoubleSetting FitMaxFreqSetting => _settings.FitMaximumFrequencySetting;

		public IEnumSetting<ThieleSmallMeasurementMode> TsModeSetting => _settings.TsModeSetting;

		public IDoubleSetting AddedMassSetting => _settings.AddedMassSetting;

		public IDoubleSetting VolumeSetting => _settings.VolumeSetting;

		public bool AmplifierGainActive => _settings.AmplifierGainActive.Value;

		public bool CanMeasureAddedMass => _settings.CanMeasureAddedMass;

		public bool IsActive => _settings.CanMeasureImpedance;

		public bool IsMultiDriver => _settings.IsMultiDriver;

		/// <summary>
		/// Hidden whenever Is517 is set, regardless of the configuration; otherwise hidden only for
		/// Vdrvr_Only.
		/// </summary>
		public bool IsVsenseVisible => !_settings.Is517 && _settings.TestConfigurationSetting.Value != ImpedanceMeasurementType.Vdrvr_Only;

		public bool IsVdrvrVisible => !_settings.Is517 && _settings.TestConfigurationSetting.Value != ImpedanceMeasurementType.Vsense_Only;

		/// <summary>
		/// True exactly when IsVsenseVisible is false, that is when Is517 is set or the
		/// configuration is Vdrvr_Only.
		/// </summary>
		public bool ShiftDataGrid => _settings.Is517 || _settings.TestConfigurationSetting.Value == ImpedanceMeasurementType.Vdrvr_Only;

		private void OnCurveChanged(object sender, EventArgs e)
		{
			EditCurveCommand.RaiseCanExecuteChanged();
		}

		private bool CanExecuteEditCurve()
		{
			return _settings.AmplifierSettings.AmplifierCorrectionCurveHandle.Value != null;
		}

		private void EditCurve()
		{
			// Passes true here, whereas choosing the edit entry in the curve list passes false.
			DialogService.ShowCorrectionCurveDialog(_settings.AmplifierSettings, MeasureCurveCommand, true);
		}

		private void BlobStoreOnChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Announcing the property makes the view read it again, and its getter rebuilds the
			// list from the current curves.
			RaisePropertyChanged(nameof(AvailableCorrectionCurves));
		}

		private void OnAmplifierCorrectionActiveChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(nameof(CorrectionCurveAvailable));
		}

		/// <summary>
		/// True only while the amplifier settings' blob handle is active under the Custom rule.
		/// </summary>
		public bool CorrectionCurveAvailable => _settings.AmplifierSettings.BlobHandle.IsActive(DalleVex.Om.Common.ActiveRuleType.Custom);

		public ObservableList<string> AvailableCorrectionCurves
		{
			get
			{
				// Stored curve names come first, then the edit action and the browse entry; with
				// no stored curves, the list holds only these two entries.
				var curvesList = new List<string>(_settings.AmplifierSettings.AmplifierCorrectionCurves)
				{
					ResourceService.GetString(ResourceString.EditCorrectionCurveAction),
					ResourceService.GetString(ResourceString.BrowseEllipsis)
				};
				_availableCurves.ReplaceList(curvesList);
				return _availableCurves;
			}
		}

		public string CorrectionCurve
		{
			get { return _settings.AmplifierSettings.AmplifierCorrectionCurve; }
			set
			{
				try
				{
					// The two action entries are matched by their localised resource text and open
					// a dialog instead of being stored as the curve name.
					if (value == ResourceService.GetString(ResourceString.BrowseEllipsis))
					{
						DialogService.LoadBlobFromBrowseFile(Properties.Resources.SelectCurve, Properties.Resources.ExtXls, DalleVex.FenmeVio.State.FileFilter.MyCurves, _settings.AmplifierSettings.LoadAmplifierCorrectionCurveFromFile);
					}
					else if (value == ResourceService.GetString(ResourceString.EditCorrectionCurveAction))
					{
						DialogService.ShowCorrectionCurveDialog(_settings.AmplifierSettings, MeasureCurveCommand, false);
					}
					else
					{
						_settings.AmplifierSettings.AmplifierCorrectionCurve = value;
					}
				}
				catch (DalleVex.API.APException apEx)
				{
					DalleVex.FenmeVio.UserModel.Services.ErrorService.ReportError(apEx, false);
				}
				finally
				{
					// Announced in every case, including after an action entry or a failure, so
					// the view reads the curve actually held by the settings rather than keeping
					// the chosen entry.
					RaisePropertyChanged(nameof(CorrectionCurve));
				}
			}
		}

		public bool AddedMassAvailable { get; private set; }

		public bool VsenseChannelVisible => _settings.TestConfigurationSetting.Value != ImpedanceMeasurementType.Vdrvr_Only;

		public bool VdrvrChannelVisible => _settings.TestConfigurationSetting.Value != ImpedanceMeasurementType.Vsense_Only;

		protected override void Dispose(bool disposing)
		{
			// Unsubscribes each handler hooked up in the constructor, then disposes the commands
			// and clears the references.
			base.Dispose(disposing);
			_settings.AmplifierSettings.BlobHandle.ActiveChanged -= OnAmplifierCorrectionActiveChanged;
			_settings.AmplifierSettings.AmplifierCorrectionCurveHandle.ValueChanged -= OnCurveChanged;
			_settings.TestConfigurationSetting.ValueChanged -= OnTestConfigurationChanged;
			_settings.AmplifierGainActive.ValueChanged -= OnAmplifierGainActiveChanged;
			_hasFreeAir.ValueChanged -= OnHasFreeAirChanged;
			_hasFreeAir = null;
			BlobStore.Changed -= BlobStoreOnChanged;

			EditCurveCommand?.Dispose();
			EditCurveCommand = null;

			MeasureCurveCommand?.Dispose();
			MeasureCurveCommand = null;

			MeasureAddedMassCommand.Dispose();
			MeasureAddedMassCommand = null;

			_settings = null;
		}
	}
}
