/*
 * Presents Bluetooth LE settings to a WPF view by wrapping the settings object's scan, name
 * lookup, pairing, unpairing and broadcast operations in commands, and mirroring their progress
 * and status into bindable properties. Every AsyncCommand shares one subject that receives the
 * IsExecuting value, so starting or ending an operation feeds the commands' can-execute checks. An
 * observer over four settings state values also pushes into that subject. Command progress events
 * are turned into a percentage of ProgressMax, and command exceptions are reported through the
 * error service. Child models for broadcast, unicast music, unicast voice and the device list are
 * built from the same settings and are disposed with this model.
 */
using static FenmeVio.UiModel.Common.DialogUtilities;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using System;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using System.Linq;
using DalleVex.Common;
using System.Windows;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Core;
using System.Reactive.Subjects;
using DalleVex.FenmeVio.UserModel.BluetoothLe;
using DalleVex.API;
using DalleVex.Om.SbServices.Statebase.General;

namespace FenmeVio.UiModel
{
	/// <summary>
	/// UiModel for BluetoothLeSettings.
	/// </summary>
	public class BluetoothLeUiModel : ConnectorUiModel, IAcceptCancelUiModel
	{
		/// <summary>
		/// Error codes that each operation wraps its failure in before reporting it, so the user
		/// sees which kind of operation failed.
		/// </summary>
		private const APError BluetoothDeviceCallFailed = APError.BluetoothCommandFailed;
		private const APError BluetoothScanEmpty = APError.NoBluetoothDevicesFound;
		private const APError PairingFailed = APError.BluetoothPairDeviceFailed;
		private const APError UnpairingFailed = APError.BluetoothUnpairDeviceFailed;

		private BluetoothLeSettings _settings;
		/// <summary>
		/// Passed to each AsyncCommand and exposed as IsExecutingObserver. It receives every
		/// IsExecuting assignment and a true from SignalCanExecute.
		/// </summary>
		private readonly Subject<bool> _canExecuteSubject = new Subject<bool>() ;
		private BluetoothLeDeviceUiModel _selectedDevice;
		private string _status;
		private int _progress;
		private bool _isExecuting;
		private int _progressMax;
		private bool _progessIndeterminate;
		/// <summary>
		/// Kept so that Dispose can end the settings subscription made in the constructor.
		/// </summary>
		private readonly IDisposable _canExecuteSubscriber;

		public BluetoothLeBroadcastUiModel BroadcastModel { get; }
		public BluetoothLeUnicastMusicUiModel UnicastMusicModel { get; }
		public BluetoothLeUnicastVoiceUiModel UnicastVoiceModel { get; }

		public IObservable<bool> IsExecutingObserver
		{
			get { return _canExecuteSubject; }
		}

		public BluetoothLeUiModel(BluetoothLeSettings settings)
		{
			_settings = settings;
			InquiryCommand = new AsyncCommand(InquiryAsync, CanExecute, _canExecuteSubject);
			InquiryCommand.Progress += OnProgressChanged;
			InquiryCommand.Exception += OnException;
			TogglePairCommand = new AsyncCommand(TogglePair, CanExecute, _canExecuteSubject);
			TogglePairCommand.Progress += OnProgressChanged;
			TogglePairCommand.Exception += OnException;
			// Uses BroadcastEnabled instead of CanExecute, so the connected profile can block this
			// command as well as a running operation.
			ToggleBroadcastCommand = new AsyncCommand(ToggleBroadcast, BroadcastEnabled, _canExecuteSubject);
			ToggleBroadcastCommand.Progress += OnProgressChanged;
			ToggleBroadcastCommand.Exception += OnException;
			DeviceNameCommand = new AsyncCommand(DeviceNameAsync, CanExecute, _canExecuteSubject);
			DeviceNameCommand.Progress += OnProgressChanged;
			DeviceNameCommand.Exception += OnException;
			PairMacAddressCommand = new AsyncCommand(PairMacAddress, CanExecutePairMacAddress, _canExecuteSubject);
			PairMacAddressCommand.Progress += OnProgressChanged;
			PairMacAddressCommand.Exception += OnException;
			// A BasicCommand does not take the subject, so this one is attached to IsExecuting
			// property changes instead.
			ShowPairScanCommand = new BasicCommand(ScanPrompt, CanExecute).Observe(this, nameof(IsExecuting));
			CopyCommand = new BasicCommand(CopyValue);
			BroadcastModel = new BluetoothLeBroadcastUiModel(_settings);
			UnicastMusicModel = new BluetoothLeUnicastMusicUiModel(settings.UnicastMusicSettings);
			UnicastVoiceModel = new BluetoothLeUnicastVoiceUiModel(settings.UnicastVoiceSettings);
			DeviceList = new BluetoothLeDeviceCollectionUiModel(_settings);

			// When the address to pair, the connected profile, the paired address or the active
			// profile changes, a value is pushed into the subject. CanExecutePairMacAddress and
			// BroadcastEnabled read some of these inputs.
			_canExecuteSubscriber = PropertiesObserver
				.Create(_settings.PairMacAddressSetting.StateVariable,
				 _settings.ConnectedProfile,
				 _settings.PairedAddressSetting.StateVariable,
				 _settings.ActiveBleProfile)
				.Subscribe(SignalCanExecute);
			// ConnectStatus is read straight from the settings and has no setter here, so its
			// change is announced whenever IsConnecting changes.
			_settings.IsConnecting.ValueChanged += OnIsConnectingChanged;
		}

		private void OnIsConnectingChanged(object sender, EventArgs e)
		{
			RaisePropertyChanged(nameof(ConnectStatus));
		}


		/// <summary>
		/// The value from the observer is ignored, and true is always pushed. Derived classes can
		/// override this.
		/// </summary>
		protected virtual void SignalCanExecute(bool next)
		{
			_canExecuteSubject.OnNext(true);
		}

		public AsyncCommand InquiryCommand { get; private set; }

		public AsyncCommand TogglePairCommand { get; private set; }

		public AsyncCommand ToggleBroadcastCommand { get; private set; }

		public AsyncCommand DeviceNameCommand { get; private set; }

		public AsyncCommand PairMacAddressCommand { get; private set; }

		public BasicCommand ShowPairScanCommand { get; }

		public BasicCommand CopyCommand { get; }

		/// <summary>
		/// Accept and Cancel do nothing, and a new no-op command is created on each read.
		/// </summary>
		public IBasicCommand AcceptCommand => new BasicCommand(() => { });

		public IBasicCommand CancelCommand => new BasicCommand(() => { });

		public BluetoothLeDeviceCollectionUiModel DeviceList { get; }
		public StringReadOnlySetting Name => _settings.Name;

		public StringReadOnlySetting Address => _settings.Address;

		public StringReadOnlySetting BroadcastName => _settings.BroadcastName;

		public IntUnitSetting InquiryTimeSetting => _settings.InquiryTimeSetting;

		public StringSetting DeviceClass => _settings.DeviceClassSetting;

		public BoolSetting GetUnknownDevicesNames => _settings.GetUnknownDevicesNamesSetting;

		public StringSetting AddressFilterValue => _settings.AddressFilterValueSetting;

		public BoolSetting IsBroadcasting => _settings.IsBroadcastingSetting;
		public StringReadOnlySetting PairedAddressSetting => _settings.PairedAddressSetting;

		public EnumSetting<BlePairingStrategy> PairingStrategySetting => _settings.PairingStrategySetting;

		public BleConnectStatus ConnectStatus => _settings.ConnectStatus;

		public BoolSetting IsConnecting => _settings.IsConnecting;

		private async Task InquiryAsync(object obj)
		{
			try
			{
				IsExecuting = true;
				ProgressIndeterminate = false;
				// Command progress events are scaled against this value in OnProgressChanged. For
				// example, with an inquiry time of 10, a progress of 4 shows as 40.
				ProgressMax = InquiryTimeSetting.Value;
				Status = (UserModelResources.Scanning);
				// ConfigureAwait(false) lets the rest run off the UI thread. This is why the
				// Status and progress setters raise their change notifications through
				// InvokeServices.
				await _settings.InquiryAsync().ConfigureAwait(false);
				// Name resolution has no measurable progress, so the bar is reset to 0 and
				// switched to indeterminate while it runs.
				if (GetUnknownDevicesNames.Value)
				{
					Status = (UserModelResources.ResolveUnknownNames);
					Progress = 0;
					ProgressIndeterminate = true;
					await _settings.ResolveUnknownAsync().ConfigureAwait(false);
				}
			}
			catch (Exception e)
			{
				ErrorService.ReportError(BluetoothDeviceCallFailed.MakeException(e), false);
			}
			finally
			{
				Status = string.Empty;
				Progress = 0;
				ProgressIndeterminate = false;
				IsExecuting = false;
				// This runs after both success and failure, so a failed scan that leaves the list
				// empty reports two errors.
				if (DeviceList.Count == 0)
				{
					ErrorService.ReportError(BluetoothScanEmpty.MakeException(), false);
				}
			}
		}

		private async Task DeviceNameAsync(object obj)
		{
			try
			{
				// Any other argument does nothing except reset the status. A device that is not
				// unknown only flashes the GettingName status.
				if (obj is BluetoothLeDeviceUiModel device)
				{
					IsExecuting = true;
					Status = UserModelResources.GettingName;
					if (device.IsUnknown)
					{
						await _settings.DeviceNameAsync(device.AddressSetting.Text);
					}
				}
			}
			catch (Exception e)
			{
				ErrorService.ReportError(BluetoothDeviceCallFailed.MakeException(e), false);
			}
			finally
			{
				IsExecuting = false;
				Status = string.Empty;
				Progress = 0;
			}
		}

		private async Task PairMacAddress(object arg)
		{
			try
			{
				// Compares the typed address with the listed device addresses, ignoring case. An
				// address that is not in the list is still paired.
				var address = DeviceList.FirstOrDefault(d => d.AddressSetting.Text.Equals(PairMacAddressSetting.Text, StringComparison.CurrentCultureIgnoreCase));
				if (address?.IsPaired == true)
				{
					return;
				}
				await PairAddressAsync(PairMacAddressSetting.Text);
			}
			catch (Exception e)
			{
				ErrorService.ReportError(PairingFailed.MakeException(e), false);
			}
			finally
			{
				Status = string.Empty;
				Progress = 0;
				ProgressIndeterminate = false;
				IsExecuting = false;
			}
		}

		/// <summary>
		/// Unpairing passes no address; the settings decide what to unpair. Pair and unpair report
		/// their own errors, so the device row is refreshed even after a failure.
		/// </summary>
		private async Task TogglePair(object obj)
		{
			if (obj is BluetoothLeDeviceUiModel model)
			{
				if (model.Paired.Value)
				{
					await UnpairAddressAsync();
				}
				else
				{
					await PairAddressAsync(model.AddressSetting.Text);
				}
				model.RaiseAllPropertyChanges();
			}
		}

		/// <summary>
		/// Pairing runs in two stages. The CSIP stage only runs when PairLeAsync returns true.
		/// IsPairingSetting stays true for both stages and is cleared in finally.
		/// </summary>
		private async Task PairAddressAsync(string address)
		{
			IsExecuting = true;
			ProgressIndeterminate = true;
			Status = UserModelResources.Pairing;
			_settings.IsPairingSetting.Value = true;
			try
			{
				var pairlesuccess = await _settings.PairLeAsync(address, 0);
				if (pairlesuccess)
				{
					Status = UserModelResources.PairingCsip;
					await _settings.PairRsiAsync(address);
				}
			}
			catch (Exception e)
			{
				ErrorService.ReportError(PairingFailed.MakeException(e), false);
			}
			finally
			{
				Status = string.Empty;
				Progress = 0;
				ProgressIndeterminate = false;
				IsExecuting = false;
				_settings.IsPairingSetting.Value = false;
			}
		}


		private async Task UnpairAddressAsync()
		{
			IsExecuting = true;
			ProgressIndeterminate = true;
			Status = UserModelResources.Unpairing;
			try
			{
				await _settings.UnpairAsync();
			}
			catch (Exception e)
			{
				ErrorService.ReportError(UnpairingFailed.MakeException(e), false);
			}
			finally
			{
				Status = string.Empty;
				Progress = 0;
				ProgressIndeterminate = false;
				IsExecuting = false;
			}
		}

		/// <summary>
		/// Requests the opposite of the current broadcasting flag. It does not set IsExecuting, so
		/// other commands stay enabled while it runs.
		/// </summary>
		private async Task ToggleBroadcast(object o)
		{
			try
			{
				await _settings.BroadcastAsync(!IsBroadcasting.Value).ConfigureAwait(false);
			}
			catch (Exception e)
			{
				ErrorService.ReportError(BluetoothDeviceCallFailed.MakeException(e), false);
			}
		}

		private bool BroadcastEnabled(object o)
		{
			// A BassUnicast or Slave connected profile disables broadcasting whatever the
			// executing state is.
			switch (_settings.ConnectedProfile.Value)
			{
				case BleProfile.BassUnicast:
				case BleProfile.Slave: return false;
			}
			return !IsExecuting;
		}

		private void ScanPrompt(object obj)
		{
			DialogService.OpenBluetoothLeScanDialog(this);
		}

		public BluetoothLeDeviceUiModel SelectedDevice
		{
			get
			{
				return _selectedDevice;
			}
			set
			{
				if (_selectedDevice == value)
				{
					return;
				}
				_selectedDevice = value;
				RaisePropertyChanged(nameof(SelectedDevice));
			}
		}

		public bool HasChanges => false;

		public bool HasError => false;

		/// <summary>
		/// Command parameters that are not strings are ignored.
		/// </summary>
		private void CopyValue(object obj)
		{
			if (obj is string value)
			{
				Clipboard.SetText(value);
			}

		}

		public bool IsExecuting
		{
			get
			{
				return _isExecuting;
			}
			// Pushes into the shared subject on every assignment, even when the value is
			// unchanged. Unlike the properties below, it raises PropertyChanged directly rather
			// than through InvokeServices.
			set
			{
				_isExecuting = value;
				_canExecuteSubject.OnNext(value);
				RaisePropertyChanged(nameof(IsExecuting));
			}
		}

		public string Status
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
				// The notification goes through InvokeServices because operations continue on
				// other threads after ConfigureAwait(false).
				InvokeServices.DoInvoke(() =>
				{
					RaisePropertyChanged(nameof(Status));
				}
			   );
			}
		}

		public int Progress
		{
			get
			{
				return _progress;
			}
			set
			{
				_progress = value;
				InvokeServices.DoInvoke(() =>
				{
					RaisePropertyChanged(nameof(Progress));
				});
			}
		}

		public int ProgressMax
		{
			get
			{
				return _progressMax;
			}
			set
			{
				_progressMax = value;
				InvokeServices.DoInvoke(() =>
				{
					RaisePropertyChanged(nameof(ProgressMax));
				}
			   );
			}
		}

		public bool ProgressIndeterminate
		{
			get
			{
				return _progessIndeterminate;
			}
			set
			{
				_progessIndeterminate=value;
				InvokeServices.DoInvoke(() =>
				{
					RaisePropertyChanged(nameof(ProgressIndeterminate));
				}
			   );
			}
		}

		private bool CanExecutePairMacAddress(object o)
		{
			return !IsExecuting && IsValidMac(PairMacAddressSetting.Text);
		}

		private bool IsValidMac(string macaddress)
		{
			// Only the start is anchored, so any text that begins with 12 hex digits passes. For
			// example, "A1B2C3D4E5F6" and "A1B2C3D4E5F6XY" both match, but colon-separated
			// "A1:B2:C3:D4:E5:F6" does not.
			return Regex.IsMatch(macaddress, @"^[a-fA-F0-9]{12}");
		}

		private bool CanExecute(object o)
		{
			return !IsExecuting;
		}

		public StringSetting PairMacAddressSetting => _settings.PairMacAddressSetting;

		private void OnProgressChanged(object sender, int progress)
		{
			// Taking the larger of ProgressMax and progress caps the result at 100. For example,
			// with a maximum of 10 and a progress of 15, max becomes 15 and the result is 100.
			var max = Math.Max(ProgressMax, progress);
			var percent = (int)Math.Min(Math.Round(progress * (100.0 / max)), 100.0);
			Progress = percent;
		}

		private void OnException(object sender, ExceptionEventArgs e)
		{
			ErrorService.ReportError(BluetoothDeviceCallFailed.MakeException(e.Exception), false);
		}



		/// <summary>
		/// The commands' event handlers are removed before the commands are disposed. The settings
		/// reference is cleared last, because unhooking IsConnecting still needs it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			DisposeAsyncCommand(InquiryCommand);
			InquiryCommand = null;

			DisposeAsyncCommand(TogglePairCommand);
			TogglePairCommand = null;

			DisposeAsyncCommand(ToggleBroadcastCommand);
			ToggleBroadcastCommand = null;

			DisposeAsyncCommand(DeviceNameCommand);
			DeviceNameCommand = null;

			DisposeAsyncCommand(PairMacAddressCommand);
			PairMacAddressCommand = null;

			CopyCommand?.Dispose();
			ShowPairScanCommand?.Dispose();
			BroadcastModel?.Dispose();
			UnicastMusicModel?.Dispose();
			UnicastVoiceModel?.Dispose();
			DeviceList?.Dispose();
			_settings.IsConnecting.ValueChanged -= OnIsConnectingChanged;
			_canExecuteSubscriber.Dispose();
			_settings = null;
		}

		/// <summary>
		/// Accepts null, which is how Dispose can run without failing on commands that are already
		/// cleared.
		/// </summary>
		private void DisposeAsyncCommand(AsyncCommand command)
		{
			if (command != null)
			{
				command.Progress -= OnProgressChanged;
				command.Exception -= OnException;
			}
			command?.Dispose();
		}
	}
}
