/*
 * Exposes the Bluetooth auto-connect configuration held in one BluetoothAutoConnectSettingsKind
 * state object as an API-facing settings object. The constructor wraps each state variable in a
 * typed setting, and most public properties read and write through those wrappers. The sample
 * rate, SBC channel mode and codec properties instead go straight to the codec state inside
 * InvokeServices.DoInvoke. Profile choices are filtered and checked against the Bluetooth profiles
 * enabled in the global statebase, and that same check drives the warning. Dispose releases the
 * wrappers and must be the last call made on an instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.BT;
using DalleVex.Om;
using DalleVex.Om.Bluetooth2;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Bluetooth {
	/// <summary>
	/// Derives from MarshalByRefObject, so callers in another application domain work with this
	/// instance by reference rather than with a copy.
	/// </summary>
	public class BluetoothConnectDeviceSettings : MarshalByRefObject, IConnectBluetoothDeviceSettings {
		/// <summary>
		/// The single state object behind every wrapper and every direct codec property; it is set
		/// once in the constructor and never replaced.
		/// </summary>
		private readonly BluetoothAutoConnectSettingsKind _autoConnect;

		public BluetoothCodecSettings InternalCodecSettings { get; private set; }
		public IntSetting ScanDurationSetting { get; private set; }
		public BoolSetting SelectFirstDeviceSetting { get; private set; }
		public StringSetting PartialAddressSetting { get; private set; }
		public StringSetting SpecificAddressSetting { get; private set; }
		public BoolSetting PinRequiredSetting { get; private set; }
		public StringSetting PinSetting { get; private set; }
		public EnumSetting<BluetoothConnectProfile> ProfileSetting { get; private set; }
		public BoolSetting ForcePairingSetting { get; private set; }
		public EnumSetting<BluetoothDeviceAutoConnectType> ConnectTypeSetting { get; private set; }
		public BoolSetting FindAllDevicesSetting { get; private set; }
		public IntSetting MaxInquiryDevicesSetting { get; private set; }
		public IntSetting InquiryDeviceClassSetting { get; private set; }
		public StringSetting DeviceAddressVariableSetting { get; private set; }

		/// <summary>
		/// Builds one wrapper per state variable, and only ProfileSetting receives a filter
		/// (IncludeProfile). The properties below dereference these wrappers without null checks,
		/// so they are valid only between construction and Dispose.
		/// </summary>
		public BluetoothConnectDeviceSettings(BluetoothAutoConnectSettingsKind autoConnect) {
			this._autoConnect = autoConnect;

			this.InternalCodecSettings = new BluetoothCodecSettings(this._autoConnect.CodecSettings);
			this.ScanDurationSetting = new IntSetting(this._autoConnect.ScanDuration);
			this.SelectFirstDeviceSetting = new BoolSetting(this._autoConnect.SelectFirstDevice);
			this.PartialAddressSetting = new StringSetting(this._autoConnect.Address);
			this.SpecificAddressSetting = new StringSetting(this._autoConnect.SpecificAddress);
			this.PinRequiredSetting = new BoolSetting(this._autoConnect.PinRequired);
			this.PinSetting = new StringSetting(this._autoConnect.Pin);
			this.ProfileSetting = new EnumSetting<BluetoothConnectProfile>(this._autoConnect.Profile, this.IncludeProfile);
			this.ForcePairingSetting = new BoolSetting(this._autoConnect.ForcePairing);
			this.ConnectTypeSetting = new EnumSetting<BluetoothDeviceAutoConnectType>(this._autoConnect.ConnectType);
			this.FindAllDevicesSetting = new BoolSetting(autoConnect.InquiryFilterSettings.FindAllDevices);
			this.MaxInquiryDevicesSetting = new IntSetting(autoConnect.InquiryFilterSettings.MaxDevices);
			this.InquiryDeviceClassSetting = new IntSetting(autoConnect.InquiryFilterSettings.DeviceClass, true, 6);
			this.DeviceAddressVariableSetting = new StringSetting(autoConnect.DeviceAddressVariable);

		}

		public bool NewSettingsVisible { get { return BluetoothSettings.ComputeNewSettingsVisibility(this._autoConnect.ModuleVersion); } }

		/// <summary>
		/// A warning is raised when the current profile is not valid for the enabled Bluetooth
		/// profiles.
		/// </summary>
		public bool HasWarning { get { return !this.Profile.IsValid(OmManager.Instance.Statebase.Bluetooth.Profiles.Value); } }

		/// <summary>
		/// Applies the same validity test as HasWarning, so it is non-empty exactly when HasWarning
		/// is true at that moment. The message text is looked up through ResourceService by error
		/// code.
		/// </summary>
		public string Warning {
			get {
				if (!this.Profile.IsValid(OmManager.Instance.Statebase.Bluetooth.Profiles.Value)) {
					return ResourceService.GetString(APError.BluetoothInquiryProfileDoesNotSupportCodec);
				}
				else {
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// Filter given to ProfileSetting. The profile currently stored in the state is always
		/// accepted, even if the enabled profiles no longer support it, so the current value stays
		/// listed. Any other profile is accepted only when IsValid against the enabled set. The
		/// comparison reads the state variable directly, not ProfileSetting.Value.
		/// </summary>
		private bool IncludeProfile(BluetoothConnectProfile profile) {
			var enabledProfiles = OmManager.Instance.Statebase.Bluetooth.Profiles.Value;
			if (profile == this._autoConnect.Profile.Value) {
				return true;
			}
			else {
				return profile.IsValid(enabledProfiles);
			}
		}

		/// <summary>
		/// Both change-tracking methods act only on the codec settings collection; none of the
		/// other wrappers take part in them.
		/// </summary>
		public void CacheValues(List<StatebaseChange> changes) {
			((CollectionKind)this._autoConnect.CodecSettings).CacheValues(changes);
		}

		public bool AnyChanges(IEnumerable<StatebaseChange> changes) {
			return ((CollectionKind)this._autoConnect.CodecSettings).AnyChanges(changes);
		}

		public int ScanDuration {
			get { return this.ScanDurationSetting.Value; }
			set { this.ScanDurationSetting.Value = value; }
		}

		public BluetoothDeviceAutoConnectType ConnectType {
			get { return this.ConnectTypeSetting.Value; }
			set { this.ConnectTypeSetting.Value = value; }
		}

		public bool SelectFirstDevice {
			get { return this.SelectFirstDeviceSetting.Value; }
			set { this.SelectFirstDeviceSetting.Value = value; }
		}

		public string PartialAddress {
			get { return this.PartialAddressSetting.Value; }
			set { this.PartialAddressSetting.Value = value; }
		}

		public bool PinRequired {
			get { return this.PinRequiredSetting.Value; }
			set { this.PinRequiredSetting.Value = value; }
		}
		public string Pin {
			get { return this.PinSetting.Value; }
			set { this.PinSetting.Value = value; }
		}

		public bool ForcePairing {
			get { return this.ForcePairingSetting.Value; }
			set { this.ForcePairingSetting.Value = value; }
		}

		public BluetoothConnectProfile Profile {
			get { return this.ProfileSetting.Value; }
			set { this.ProfileSetting.Value = value; }
		}

		/// <summary>
		/// These three legacy codec properties bypass the setting wrappers and read or write the
		/// codec state directly, with each access wrapped in InvokeServices.DoInvoke.
		/// </summary>
		public BluetoothA2dpSampleRate A2dpSampleRate {
			get {
				return InvokeServices.DoInvoke(() => this._autoConnect.CodecSettings.LegacyApiSampleRateValue);
			}
			set {
				InvokeServices.DoInvoke(() => this._autoConnect.CodecSettings.LegacyApiSampleRateValue = value);
			}
		}
		public BluetoothSbcChannelMode SbcChannelMode {
			get {
				return InvokeServices.DoInvoke(() => (this._autoConnect.CodecSettings.Sbc.ChannelMode.Value).ToChannelMode());
			}
			set {
				// The setter converts with ToChannelMode(false), while the getter uses the
				// parameterless overload.
				InvokeServices.DoInvoke(() => this._autoConnect.CodecSettings.Sbc.ChannelMode.Value = value.ToChannelMode(false));
			}
		}
		public BluetoothA2dpCodec A2dpCodec {
			get {
				return InvokeServices.DoInvoke(() => this._autoConnect.CodecSettings.LegacyApiCodecValue);
			}
			set {
				InvokeServices.DoInvoke(() => this._autoConnect.CodecSettings.LegacyApiCodecValue = value);
			}
		}

		/// <summary>
		/// Returns the wrapper instance built in the constructor, typed as the interface.
		/// </summary>
		public IBluetoothCodecSettings CodecSettings { get { return this.InternalCodecSettings; } }

		public bool FindAllDevicesInInquiry {
			get { return this.FindAllDevicesSetting.Value; }
			set { this.FindAllDevicesSetting.Value = value; }
		}

		public int MaxDevicesInInquiry {
			get { return this.MaxInquiryDevicesSetting.Value; }
			set { this.MaxInquiryDevicesSetting.Value = value; }
		}

		/// <summary>
		/// The device class is stored as an int but exchanged as hex text. Reading 0x1F gives
		/// "00001F", because X6 pads to six uppercase digits. Writing "5A020C" parses to 5898764.
		/// HexNumber rejects a "0x" prefix, non-hex characters, null and empty text, so "0x1F"
		/// throws InvalidInquiryDeviceClass and leaves the stored value unchanged.
		/// </summary>
		public string InquiryDeviceClass {
			get { return this.InquiryDeviceClassSetting.Value.ToString("X6"); }
			set {
				int val;
				if (int.TryParse(value, NumberStyles.HexNumber, null, out val)) {
					this.InquiryDeviceClassSetting.Value = val;
				}
				else {
					throw ApiExtensions.MakeException(APError.InvalidInquiryDeviceClass);
				}
			}
		}

		/// <summary>
		/// Disposes each wrapper and clears its reference. After this, every wrapper-backed
		/// property would hit a null reference, so no member of this object may be used afterwards.
		/// </summary>
		public void Dispose() {
			this.InternalCodecSettings.Dispose();
			this.InternalCodecSettings = null;
			this.ScanDurationSetting.Dispose();
			this.ScanDurationSetting = null;
			this.SelectFirstDeviceSetting.Dispose();
			this.SelectFirstDeviceSetting = null;
			this.PartialAddressSetting.Dispose();
			this.PartialAddressSetting = null;
			this.PinRequiredSetting.Dispose();
			this.PinRequiredSetting = null;
			this.PinSetting.Dispose();
			this.PinSetting = null;
			this.ProfileSetting.Dispose();
			this.ProfileSetting = null;
			this.ForcePairingSetting.Dispose();
			this.ForcePairingSetting = null;
			this.ConnectTypeSetting.Dispose();
			this.ConnectTypeSetting = null;
			this.SpecificAddressSetting.Dispose();
			this.SpecificAddressSetting = null;
			this.FindAllDevicesSetting.Dispose();
			this.FindAllDevicesSetting = null;
			this.MaxInquiryDevicesSetting.Dispose();
			this.MaxInquiryDevicesSetting = null;
			this.InquiryDeviceClassSetting.Dispose();
			this.InquiryDeviceClassSetting = null;
			this.DeviceAddressVariableSetting.Dispose();
			this.DeviceAddressVariableSetting = null;
		}

		public string SpecificAddress { get { return this.SpecificAddressSetting.Value; } set { this.SpecificAddressSetting.Value = value; } }
		public string DeviceAddressVariable { get { return this.DeviceAddressVariableSetting.Value; } set { this.DeviceAddressVariableSetting.Value = value; } }
	}
}
