/*
 * Exposes Bluetooth LE control as setting wrappers bound to the statebase Bluetooth5 object and to
 * the signal-path setup context, plus async device actions (inquiry, name lookup, broadcast, pair,
 * unpair). The constructor ties each setting to a Bluetooth5 variable and sends Bluetooth5 errors
 * to ErrorService. Most async actions catch failures and report them through ErrorService instead
 * of throwing; ResolveUnknownAsync ignores them, and PairRsiAsync lets them propagate. The
 * blocking members Scan, Pair and the ConnectProfile setter check demo mode first, then wait on
 * those tasks, and ConnectProfile polls until the device reports the requested profile. Dispose
 * releases every setting and drops both references, so profile reads fail afterwards.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Services;
using static DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace DalleVex.FenmeVio.UserModel.BluetoothLe
{
    public class BluetoothLeSettings : MarshalByRefObject, IDisposable, IBluetoothLeSettings, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Statebase Bluetooth5 object, taken from OmManager in the constructor and set to null by
        /// Dispose.
        /// </summary>
        private State.Statebase.Statevars.Concrete.Bluetooth5Kind _bt5;
        /// <summary>
        /// Setup context that supplies the active profile and the broadcast and unicast
        /// sub-settings; set to null by Dispose.
        /// </summary>
        private SignalPathSetupContext _context;

        public StringReadOnlySetting Name { get; }
        public StringReadOnlySetting Address { get; }

        public StringReadOnlySetting BroadcastName { get; }

        public BoolSetting IsBroadcastingSetting { get; }
        public StringSetting DeviceClassSetting { get; }

        public IntUnitSetting InquiryTimeSetting { get; }
        public BluetoothLeDeviceList DeviceList { get; }

        public BoolSetting GetUnknownDevicesNamesSetting { get; }

        public StringSetting AddressFilterValueSetting { get; }
        public StringReadOnlySetting PairedAddressSetting { get; }

        /// <summary>
        /// The profile the device reports as connected, as opposed to ActiveBleProfile, which the
        /// ConnectProfile setter writes and then waits for this value to match.
        /// </summary>
        public IEnumKind_ReadOnly<BleProfile> ConnectedProfile
        {
            get
            {
                return _bt5.ConnectedProfile;
            }
        }

        public StringSetting PairMacAddressSetting { get; }

        public BoolSetting IsPairingSetting { get; }

        public BluetoothLeBroadcastSettings BroadcastSettings { get; }

        public BluetoothLeUnicastMusicSettings UnicastMusicSettings { get; }
        public BluetoothLeUnicastVoiceSettings UnicastVoiceSettings { get; }

        public IEnumKind_ReadOnly<BleProfile> ActiveBleProfile
        {
            get
            {
                return _context.ActiveBleProfile;
            }
        }

        /// <summary>
        /// Rejects nothing: it strips every non-hex character and does not check the length, e.g.
        /// "AA:bb-01" becomes "AAbb01".
        /// </summary>
        private string ValidateMacAddress(string macAddress)
        {
            return System.Text.RegularExpressions.Regex.Replace(macAddress, "[^a-fA-F0-9]", "");
        }

        /// <summary>
        /// Used as the validator for DeviceClassSetting. An invalid proposal throws
        /// BluetoothDeviceClassInvalid, with the device-class warning text as the inner exception's
        /// message; otherwise the object's Text is stored rather than the raw proposal.
        /// </summary>
        private static string ValidateDeviceClass(string deviceClassProposal)
        {
            using (var bdc = new Bluetooth.BluetoothDeviceClass(deviceClassProposal, true))
            {
                if (!bdc.ValidateDeviceClass())
                {
                    throw ApiExtensions.MakeException(APError.BluetoothDeviceClassInvalid, new Exception(bdc.Warning));
                }
                return bdc.Text;
            }
        }

        public EnumSetting<BlePairingStrategy> PairingStrategySetting { get; }

        public BoolSetting IsConnecting { get; }

        /// <summary>
        /// Combines two flags into four states, e.g. ActiveBleProfile None while IsConnecting is
        /// true gives ConnectingProfileDisabled, and Music while not connecting gives
        /// ConnectedProfileActive.
        /// </summary>
        public virtual BleConnectStatus ConnectStatus
        {
            get
            {
                if (ActiveBleProfile.Value == BleProfile.None)
                    return IsConnecting.Value ? BleConnectStatus.ConnectingProfileDisabled : BleConnectStatus.ConnectedProfileDisabled;
                else
                    return IsConnecting.Value ? BleConnectStatus.ConnectingProfileActive : BleConnectStatus.ConnectedProfileActive;
            }
        }

        public BluetoothLeSettings(SignalPathSetupContext context, string fieldIdentifier)
        {
            _bt5 = OmManager.Instance.Statebase.Bluetooth5;
            // Errors raised by the statebase object go to ErrorService with the same false flag
            // that the catch blocks below use.
            _bt5.ConnectErrorServices(ex =>
            {
                ErrorService.ReportError(ex, false);
            });

            _context = context;

            Name = new StringReadOnlySetting(_bt5.TelvirixName);

            Address = new StringReadOnlySetting(_bt5.TelvirixAddress);

            BroadcastName = new StringReadOnlySetting(_bt5.TelvirixBroadcastName);

            DeviceClassSetting = new StringSetting(_bt5.DeviceClass, ValidateDeviceClass);

            DeviceList = new BluetoothLeDeviceList(_bt5.DeviceList);

            InquiryTimeSetting = new IntUnitSetting(_bt5.InquiryTimeout, Unit.Seconds);

            GetUnknownDevicesNamesSetting = new BoolSetting(_bt5.GetUnknownDevicesNames);

            AddressFilterValueSetting = new StringSetting(_bt5.AddressFilterValue, null);

            // Built with the five-argument overload and an empty callback, as is IsConnecting
            // below, unlike the other BoolSettings.
            IsBroadcastingSetting = new BoolSetting(_bt5.IsBroadcasting, b => { }, null, null, false);

            PairedAddressSetting = new StringReadOnlySetting(_bt5.PairedAddress);

            PairMacAddressSetting = new StringSetting(_bt5.PairMacAddress, ValidateMacAddress);

            IsPairingSetting = new BoolSetting(_bt5.IsPairing);

            // Suffix appended to the report keys in SerializeReportSettings.
            FieldIdentifier = fieldIdentifier;

            BroadcastSettings = new BluetoothLeBroadcastSettings(context.BroadcastSettings);

            UnicastMusicSettings = new BluetoothLeUnicastMusicSettings(context.UnicastMusicSettings);

            UnicastVoiceSettings = new BluetoothLeUnicastVoiceSettings(context.UnicastVoiceSettings);

            PairingStrategySetting = new EnumSetting<BlePairingStrategy>(_bt5.PairingStrategy);

            IsConnecting = new BoolSetting(_bt5.IsConnecting, b => { }, null, null, false);
        }

        /// <summary>
        /// Perform Inquiry Action on Bluetooth Device
        /// </summary>
        /// <returns>True if successful; false otherwise</returns>
        public async Task<bool> InquiryAsync()
        {
            try
            {
                // The list clear and the timeout read both go through DoInvoke, while the inquiry
                // itself is awaited directly.
                DoInvoke(() => _bt5.DeviceList.ClearItems());
                var inquiryTimeout = DoInvoke(() => InquiryTimeSetting.Value);
                // ConfigureAwait(false) keeps the continuation off the captured context, so Scan
                // can block on .Result without waiting for that context to free up.
                return await _bt5.InquiryAsync(inquiryTimeout).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                // Any failure is reported as BluetoothActionFailed and turns into a false result
                // instead of propagating.
                ErrorService.ReportError(ApiExtensions.MakeException(APError.BluetoothActionFailed, e), false);
            }
            return false;
        }

        /// <summary>
        /// Perform Query Device Name on this address
        /// </summary>
        /// <param name="address">full adress string without ':' or '-'</param>
        public async Task DeviceNameAsync(string address)
        {
            try
            {
                await _bt5.DeviceName(address).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                ErrorService.ReportError(ApiExtensions.MakeException(APError.BluetoothActionFailed, e), false);
            }
        }

        /// <summary>
        /// Try to resolve the name of unknown device
        /// </summary>
        /// <returns>Always true</returns>
        public async Task<bool> ResolveUnknownAsync()
        {
            try
            {
                // Reads the unknown addresses through OmManager.Instance.Statebase.Bluetooth5
                // rather than the _bt5 field.
                var l = DoInvoke(() => OmManager.Instance.Statebase.Bluetooth5.DeviceList.GetUnknowns());
                foreach (string address in l)
                {
                    try
                    {
                        // Each lookup is awaited in turn, and its exception is dropped so one
                        // failing address does not stop the rest; no ConfigureAwait here, so
                        // continuations resume on the captured context.
                        await _bt5.DeviceName(address);
                    }
                    catch (Exception)
                    { }//silent
                }
                await Task.Delay(500);// wait for last device
            }
            catch (Exception)
            { }//silent
            // Returns true even when listing the unknowns or every lookup failed.
            return true;
        }

        /// <summary>
        /// Start or stop broadcasting
        /// </summary>
        /// <param name="on">to broadcast or not</param>
        public async Task BroadcastAsync(bool on)
        {
            try
            {
                await _bt5.Broadcast(on).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                ErrorService.ReportError(ApiExtensions.MakeException(APError.BluetoothActionFailed, e), false);
            }
        }

        /// <summary>
        /// Actual implement of the pairing procedure
        /// </summary>
        /// <param name="address">mac wanted to pair to </param>
        /// <param name="addressType">0 - Public, 1 - Random </param>
        /// <returns>if successfull</returns>
        public async Task<bool> PairLeAsync(string address, int addressType)
        {
            try
            {
                // Any exception is reported as BluetoothConnectFailed and the method returns
                // false.
                return await _bt5.PairLeAsync(address, addressType).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                ErrorService.ReportError(ApiExtensions.MakeException(APError.BluetoothConnectFailed, e), false);
                return false;
            }
        }

        /// <summary>
        /// Has no catch, so exceptions reach the caller; in Pair they land in its catch block.
        /// </summary>
        public async Task<bool> PairRsiAsync(string address)
        {
            return await _bt5.PairRsiAsync(address).ConfigureAwait(false);
        }

        /// <summary>
        /// Unpair the currently paired device
        /// </summary>
        /// <returns>True if successful; false otherwise</returns>
        public async Task<bool> UnpairAsync()
        {
            try
            {
                // Success means only that UnpairAsync finished without throwing; a failure is
                // reported as BluetoothDisconnectFailed.
                await _bt5.UnpairAsync();
                return true;
            }
            catch (Exception e)
            {
                ErrorService.ReportError(ApiExtensions.MakeException(APError.BluetoothDisconnectFailed, e), false);
                return false;
            }
        }

        /// <summary>
        /// Check if it is mac address,
        /// return if it is or throw overwise
        /// </summary>
        /// <param name="address">Mac address string</param>
        /// <returns> verified string of the address</returns>
        private string CheckValidMacAddress(string address)
        {
            // Trim only removes separators at the ends, so "AA:BB:CC:DD:EE:FF" keeps its inner
            // colons and fails the match, while ":AABBCCDDEEFF-" becomes "AABBCCDDEEFF". The
            // pattern is not anchored, so a longer string containing twelve hex characters in a
            // row passes and is returned whole.
            var addressname = address.Trim(':', '-', ' ');
            if (!System.Text.RegularExpressions.Regex.Match(addressname, @"(?<address>[a-fA-F0-9]{12})").Success)
            {
                throw ApiExtensions.MakeException(APError.BluetoothInvalidMacAddress);
            }
            return addressname;
        }

        /// <summary>
        /// Guard that runs before Scan, Pair and the ConnectProfile setter do any work.
        /// </summary>
        private void CheckDemoMode()
        {
            if (OmManager.Instance.IsDemoMode)
                throw ApiExtensions.MakeException(APError.BluetoothNotAvailableDemo);
        }

        #region Setting

        /// <summary>
        /// Passes straight through to InquiryTimeSetting, whose unit is seconds.
        /// </summary>
        public int ScanTime
        {
            get => InquiryTimeSetting.Value;
            set => InquiryTimeSetting.Value = value;
        }

        public bool GetUnknownDevicesNames
        {
            get => GetUnknownDevicesNamesSetting.Value;
            set => GetUnknownDevicesNamesSetting.Value = value;
        }

        /// <summary>
        /// Blocks on InquiryAsync and ignores its boolean, so after a failed inquiry the collection
        /// is still built from whatever DeviceList holds.
        /// </summary>
        public IBluetoothLeDeviceCollection Scan()
        {
            CheckDemoMode();
            var ret = InquiryAsync().Result;
            return DeviceList.CreateCollection();
        }

        public bool Pair(string macAddress)
        {
            CheckDemoMode();
            try
            {
                var address = CheckValidMacAddress(macAddress);
                // Compares the paired address with the caller's original string, not the trimmed
                // one. A match returns early, and the finally block still clears IsPairing.
                if (PairedAddressSetting.Text.Equals(macAddress, StringComparison.CurrentCultureIgnoreCase))
                    return true;

                // Stays true while pairing runs; the finally block resets it on every path,
                // including the early return and exceptions.
                IsPairingSetting.Value = true;
                // Address type 0 means a public address, per PairLeAsync's parameter doc.
                var ret = PairLeAsync(address, 0).Result;
                if (ret)
                {
                    // RSI pairing is attempted only after LE pairing succeeds. Its result is
                    // discarded, so the return value reflects only the LE step.
                    var rsi = PairRsiAsync(address).Result;
                }
                return ret;
            }
            catch (Exception e)
            {
                // Catches invalid-address errors and exceptions from PairRsiAsync, which arrive
                // wrapped in an AggregateException by .Result; the method then returns false.
                ErrorService.ReportError(ApiExtensions.MakeException(APError.BluetoothConnectFailed, e), false);
            }
            finally
            {
                IsPairingSetting.Value = false;
            }
            return false;
        }

        public Bluetooth5Profile ConnectProfile
        {
            get
            {
                // Maps the connected BleProfile onto the public enum; any unlisted value reads as
                // None.
                return DoInvoke(() =>
                {
                    switch (ConnectedProfile.Value)
                    {
                        case BleProfile.None:
                            return Bluetooth5Profile.None;
                        case BleProfile.Music:
                            return Bluetooth5Profile.Music;
                        case BleProfile.Voice:
                            return Bluetooth5Profile.Voice;
                        case BleProfile.Broadcast:
                            return Bluetooth5Profile.Broadcast;
                        default:
                            return Bluetooth5Profile.None;
                    }
                });
            }
            set
            {
                CheckDemoMode();
                try
                {
                    DoInvoke(() =>
                    {
                        BleProfile pn;
                        switch (value)
                        {
                            case Bluetooth5Profile.None:
                                pn = BleProfile.None;
                                break;
                            case Bluetooth5Profile.Music:
                                pn = BleProfile.Music;
                                break;
                            case Bluetooth5Profile.Voice:
                                pn = BleProfile.Voice;
                                break;
                            case Bluetooth5Profile.Broadcast:
                                pn = BleProfile.Broadcast;
                                break;
                            default:
                                // An unmapped value throws, and the catch below reports any
                                // exception that leaves DoInvoke as BluetoothSetProfileFailed.
                                throw new ArgumentException("Invalid Profile");
                        }
                        var foundValue = ConnectedProfile.Value;
                        // Nothing is committed or awaited when the device already reports the
                        // requested profile.
                        if (!foundValue.Equals(pn))
                        {
                            // The requested profile is committed to the context's
                            // ActiveBleProfile, cast to IScalarKind for the ScalarChange, rather
                            // than written to ConnectedProfile.
                            OmManager.Instance.CommitMultipleChanges(new List<StatebaseChange> { new ScalarChange((IScalarKind)ActiveBleProfile, pn) }, false);
                            var stopWatch = new System.Diagnostics.Stopwatch();
                            stopWatch.Start();
                            var connected = false;
                            // Elapsed.Seconds is the seconds component of the TimeSpan, which
                            // within the first minute equals total seconds. The loop ends when the
                            // profile matches or after about 20 seconds, and a timeout raises no
                            // error.
                            while ((!connected) && (stopWatch.Elapsed.Seconds < 20))
                            {
                                // Each pass sleeps 200 ms and calls DoIdleWork before rereading
                                // ConnectedProfile, about 100 passes at most, blocking the calling
                                // thread throughout.
                                System.Threading.Thread.Sleep(200);
                                OmManager.Instance.DoIdleWork();
                                connected = _bt5.ConnectedProfile.Value.Equals(pn);
                            }
                        }
                    });
                }
                catch (Exception e)
                {
                    ErrorService.ReportError(ApiExtensions.MakeException(APError.BluetoothSetProfileFailed, e), false);
                }
            }
        }

        /// <summary>
        /// Direct pass-through to PairingStrategySetting.
        /// </summary>
        public BlePairingStrategy PairingStrategy
        {
            get
            {
                return PairingStrategySetting.Value;
            }
            set { PairingStrategySetting.Value = value; }
        }

        #endregion Setting

        #region Disposable

        /// <summary>
        /// Each member is disposed with a null-conditional call and both references are then
        /// cleared, so ConnectedProfile and ActiveBleProfile throw NullReferenceException after
        /// Dispose.
        /// </summary>
        public virtual void Dispose()
        {
            Name?.Dispose();
            Address?.Dispose();
            BroadcastName?.Dispose();
            DeviceClassSetting?.Dispose();
            DeviceList?.Dispose();
            InquiryTimeSetting?.Dispose();
            GetUnknownDevicesNamesSetting?.Dispose();
            AddressFilterValueSetting?.Dispose();
            IsBroadcastingSetting?.Dispose();
            PairedAddressSetting?.Dispose();
            PairMacAddressSetting?.Dispose();
            IsPairingSetting?.Dispose();
            BroadcastSettings?.Dispose();
            UnicastMusicSettings?.Dispose();
            UnicastVoiceSettings?.Dispose();
            PairingStrategySetting?.Dispose();
            IsConnecting?.Dispose();
            _context = null;
            _bt5 = null;
        }

        #endregion Disposable

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises nothing when the default comparer finds the values equal;
        /// otherwise it stores the value, then raises PropertyChanged.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected string FieldIdentifier { get; set; }

        /// <summary>
        /// Report keys carry the FieldIdentifier suffix, e.g. "2" gives "Name2" and "Address2",
        /// which keeps entries from separate instances apart.
        /// </summary>
        protected void SerializeReportSettings(ReportSection section)
        {
            section.AddSetting(ReportLabel.BluetoothDeviceName, null, Name, "Name" + FieldIdentifier);
            section.AddSetting(ReportLabel.BluetoothMacAddress, null, Address, "Address" + FieldIdentifier);
        }
    }
}
