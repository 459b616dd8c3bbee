/*
 * Exposes one Bluetooth state object (BtKind) through typed setting wrappers and forwards its
 * properties and change events. It also runs long operations as blocking actions with progress
 * reporting: pairing, connecting, AT and gateway commands, friendly-name queries and inquiries.
 * Each blocking call builds a BlockingAction from BlockingActionFactory and starts it. The BtKind
 * callbacks then report through UpdateStatus or the inquiry handlers and finish through
 * ConnectComplete or InquiryComplete, which call End. The fields commandException, connectProfile,
 * progressHandler and _blockingAction are shared by all these paths and hold the state of the
 * operation in flight, so they are set before Start and cleared in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using System.Threading;
using static DalleVex.Common.InvokeServices;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Bluetooth2;
using BTDeviceInfo = DalleVex.Common.BTDeviceInfo;
using System.Diagnostics.CodeAnalysis;
using MarshalByRefObject = System.MarshalByRefObject;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Om.Common;
using DalleVex.Om.RealTimeComm;
using DalleVex.Om.RealTimeComm.Internal;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.Bluetooth {
    /// <summary>
    /// Holds one setting wrapper per BtKind state variable plus grouped sub-setting objects; the
    /// public API properties further down are thin pass-throughs to these wrappers' Value or to
    /// BtKind itself.
    /// </summary>
    public class BluetoothSettings : MarshalByRefObject, IBluetoothSettings {
        /// <summary>
        /// Failure of the current blocking operation, written by UpdateStatus or ConnectComplete
        /// from callbacks and rethrown by ConnectToDevice or DoBlockingCall after Start; both reset
        /// it to null at their start.
        /// </summary>
        private Exception commandException;
        /// <summary>
        /// Non-null only while ConnectToDevice runs; ConnectComplete uses it to tell a connect from
        /// other blocking calls and to detect ConnectAllEnabled when reporting partial failures.
        /// </summary>
        private BluetoothConnectProfile? connectProfile;

        /// <summary>
        /// Blocking action of the operation in flight, created per call and disposed and nulled in
        /// the caller's finally block; callbacks call End on it when the BtKind operation finishes.
        /// </summary>
        private BlockingAction _blockingAction;
        /// <summary>
        /// Worker that ticks inquiry progress during ScanForDevices; InquiryComplete cancels and
        /// nulls it, and that null is what makes InquiryComplete act once per scan.
        /// </summary>
        private BackgroundWorker timerInquiry;
        /// <summary>
        /// Start of the current inquiry, the basis of InquiryProgressPercent.
        /// </summary>
        private DateTime inquiryStartTime;
        /// <summary>
        /// Progress callback handed in by the blocking action; UpdateStatus and
        /// ReportInquiryProgress forward to it, and it is cleared when the operation ends.
        /// </summary>
        private MeasurementProgressEventHandler progressHandler;

        /// <summary>
        /// Device count reported by the inquiry, reset to 0 for each scan; while it is 0, progress
        /// falls back to elapsed time.
        /// </summary>
        private int numDevicesFound;
        /// <summary>
        /// True once the inquiry has reported its device count; after that the timer shows the
        /// waiting-for-names message instead of time-based progress.
        /// </summary>
        private bool inquiryComplete;
        /// <summary>
        /// Last percent passed to ReportInquiryProgress, stored before capping; reused by the timer
        /// once the inquiry is complete so the bar does not jump back to a time-based value.
        /// </summary>
        private double lastInquiryProgressPercent;
        /// <summary>
        /// Time of the last partial device result; the progress timer measures its 60 second limit
        /// from here.
        /// </summary>
        private DateTime _lastReportedInquiryResultTime;

        public IntSetting InquiryTimeoutSetting { get; private set; }
        public EnumSetting<BluetoothDiscoverAndConnectMode> DiscoverSetting { get; set; }
        public ProfileSetSetting ProfilesSetting { get; private set; }
        public BoolSetting AutoClassOfDeviceSetting { get; private set; }
        public StringSetting CustomClassOfDeviceSetting { get; private set; }
        public BoolSetting EnableA2dpSetting { get; private set; }
        public BoolSetting EnableHfpHspSetting { get; private set; }
        public BoolSetting AutoAnswerCallsSetting { get; private set; }
        public EnumSetting<BluetoothSspPairingMode> SspModeSetting { get; private set; }
        public BoolSetting GetFriendlyNamesSetting { get; private set; }
        public BoolSetting EnableWidebandSpeechSetting { get; private set; }
        public BoolSetting KeepConnectionAliveSetting { get; private set; }
        public BoolSetting FindAllDevicesSetting { get; private set; }
        public MinMaxIntSetting MaxInquiryDevicesSetting { get; private set; }
        public IntSetting InquiryDeviceClassSetting { get; private set; }
        public EnumSetting<BluetoothTransmitPower> TxPowerLevelSetting { get; private set; }
        public BluetoothPacketSettings InternaleScoSettings { get; private set; }
        public BluetoothPacketSettings InternalMsbcSettings { get; private set; }
        public BluetoothCodecSettings InternalCodecSettings { get; private set; }
        public BluetoothAvrcpTargetSettings InternalAvrcpTargetSettings { get; private set; }
        public BluetoothAvrcpControllerSettings InternalAvrcpControllerSettings { get; private set; }
        public BoolSetting EnableDebugMessagesSetting { get; private set; }
        public BoolSetting ResetAfterDisconnectSetting { get; private set; }
        public BluetoothA2dpSinkSettings A2dpSinkSettings { get; private set; }
        public BluetoothA2dpSourceSettings A2dpSourceSettings { get; private set; }
        public BoolSetting I2sClockMasterSetting { get; private set; }
        public BoolSetting SraEnabledSetting { get; private set; }
        public BoolSetting AnswerExtraAtCommandsSetting { get; private set; }
        public BluetoothKind BtKind { get; }

        /// <summary>
        /// Wraps each BtKind state variable in a setting. Settings built with a second argument
        /// also receive a BtKind setter method, such as SetDiscoverAndConnectMode, SetProfiles,
        /// SetA2dpEnabled or SetHfpHspEnabled. The profile choices are filtered by IncludeProfile.
        /// </summary>
        public BluetoothSettings(BluetoothKind bt, ICustomKind_ReadOnly<ReferencedValues> unitRefs) {
            BtKind = bt;
            InquiryTimeoutSetting = new IntSetting(bt.InquiryTimeout);
            DiscoverSetting = new EnumSetting<BluetoothDiscoverAndConnectMode>(bt.DiscoverAndConnectMode, bt.SetDiscoverAndConnectMode);
            ProfilesSetting = new ProfileSetSetting(bt.Profiles, bt.SetProfiles, IncludeProfile);
            AutoClassOfDeviceSetting = new BoolSetting(bt.AutoClassOfDevice);
            CustomClassOfDeviceSetting = new StringSetting(bt.ClassOfDevice, ValidateDeviceClass);
            EnableA2dpSetting = new BoolSetting(bt.A2dpEnabled, bt.SetA2dpEnabled);
            EnableHfpHspSetting = new BoolSetting(bt.HfpHspEnabled, bt.SetHfpHspEnabled);
            AutoAnswerCallsSetting = new BoolSetting(bt.AutoAnswerCalls);
            SspModeSetting = new EnumSetting<BluetoothSspPairingMode>(bt.SspMode);
            GetFriendlyNamesSetting = new BoolSetting(bt.GetFriendlyNames);
            EnableWidebandSpeechSetting = new BoolSetting(bt.WidebandEnabled);
            KeepConnectionAliveSetting = new BoolSetting(bt.KeepConnectionAlive);
            FindAllDevicesSetting = new BoolSetting(bt.InquiryFilterSettings.FindAllDevices);
            // The range comes from the state variable's own Min and Max, so the setting is bounded
            // by the same limits as the stored value.
            MaxInquiryDevicesSetting = new MinMaxIntSetting(bt.InquiryFilterSettings.MaxDevices, bt.InquiryFilterSettings.MaxDevices.Min.Value, bt.InquiryFilterSettings.MaxDevices.Max.Value);
            // Uses the nested DeviceClassIntSetting so that text input is checked as a device
            // class before it is stored.
            InquiryDeviceClassSetting = new DeviceClassIntSetting(bt.InquiryFilterSettings.DeviceClass);
            TxPowerLevelSetting = new EnumSetting<BluetoothTransmitPower>(bt.TxPowerLevel);
            EnableDebugMessagesSetting = new BoolSetting(bt.DebugMessagesEnabled);
            ResetAfterDisconnectSetting = new BoolSetting(bt.ResetAfterDisconnect);
            InternaleScoSettings = new BluetoothPacketSettings(bt.eScoLatency, bt.eScoRetx, bt.eScoPackets);
            InternalMsbcSettings = new BluetoothPacketSettings(bt.mSbcLatency, bt.mSbcRetx, bt.mSbcPackets);
            InternalCodecSettings = new BluetoothCodecSettings(BtKind.CodecSettings);
            InternalAvrcpTargetSettings = new BluetoothAvrcpTargetSettings(BtKind.AvrcpSettings);
            InternalAvrcpControllerSettings = new BluetoothAvrcpControllerSettings(BtKind);
            A2dpSinkSettings = new BluetoothA2dpSinkSettings(bt, unitRefs);
            A2dpSourceSettings = new BluetoothA2dpSourceSettings(bt);
            I2sClockMasterSetting = new BoolSetting(bt.I2sClockMaster);
            // ClockRecovery maps a true SraEnabled to ActiveFrequencyHopping and false to
            // Adaptive, the same order as the two resource texts passed here.
            SraEnabledSetting = new BoolSetting(bt.SraEnabled, ResourceService.GetString(BluetoothClockRecovery.ActiveFrequencyHopping), ResourceService.GetString(BluetoothClockRecovery.Adaptive));
            AnswerExtraAtCommandsSetting = new BoolSetting(bt.AnswerAtCommands);
        }

        /// <summary>
        /// Subscribes one cancellable handler to the A2DP, HFP/HSP, I2S clock master and SRA
        /// settings and to both AVRCP setting groups, so a single listener can veto any of these
        /// changes; undo it with RemoveBeforeValueChangedHandler and the same delegate.
        /// </summary>
        public void AddBeforeValueChangedHandler(CancelEventHandler handler) {
            EnableA2dpSetting.BeforeValueChanged += handler;
            EnableHfpHspSetting.BeforeValueChanged += handler;
            I2sClockMasterSetting.BeforeValueChanged += handler;
            SraEnabledSetting.BeforeValueChanged += handler;
            InternalAvrcpTargetSettings.AddBeforeValueChangedHandler(handler);
            InternalAvrcpControllerSettings.AddBeforeValueChangedHandler(handler);
        }

        /// <summary>
        /// Mirror of AddBeforeValueChangedHandler; it must unsubscribe from the same six sources,
        /// so keep the two lists in step when settings are added.
        /// </summary>
        public void RemoveBeforeValueChangedHandler(CancelEventHandler handler) {
            EnableA2dpSetting.BeforeValueChanged -= handler;
            EnableHfpHspSetting.BeforeValueChanged -= handler;
            I2sClockMasterSetting.BeforeValueChanged -= handler;
            SraEnabledSetting.BeforeValueChanged -= handler;
            InternalAvrcpTargetSettings.RemoveBeforeValueChangedHandler(handler);
            InternalAvrcpControllerSettings.RemoveBeforeValueChangedHandler(handler);
        }

        /// <summary>
        /// Validator for CustomClassOfDeviceSetting: parses the proposal as a device class and
        /// throws ClassOfDeviceInvalid, with the class's Warning text as inner exception, when
        /// validation fails; otherwise it returns the input unchanged.
        /// </summary>
        private static string ValidateDeviceClass(string deviceClassProposal) {
            using (var devClass = new BluetoothDeviceClass(deviceClassProposal, true))
                if (!devClass.ValidateDeviceClass())
                    throw ApiExtensions.MakeException(APError.ClassOfDeviceInvalid, new Exception(devClass.Warning));

            return deviceClassProposal;
        }

        /// <summary>
        /// Derived from BtKind's module version, so it throws for any version not listed in
        /// ComputeNewSettingsVisibility.
        /// </summary>
        public bool NewSettingsVisible => ComputeNewSettingsVisibility(ModuleVersion);

        /// <summary>
        /// Only AzulJunior modules show the newer settings; the two legacy versions and HostOnly
        /// return false, and any other enum value throws ArgumentOutOfRangeException instead of
        /// falling back to a default.
        /// </summary>
        public static bool ComputeNewSettingsVisibility(BluetoothModuleVersion moduleVersion) {
            switch (moduleVersion) {
                case BluetoothModuleVersion.Legacy:
                case BluetoothModuleVersion.LegacyWithAvrcp:
                case BluetoothModuleVersion.HostOnly:
                    return false;
                case BluetoothModuleVersion.AzulJunior:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Fills a fresh list with BtKind's current values, which can later be compared through
        /// AnyChanges.
        /// </summary>
        public IEnumerable<StatebaseChange> CacheValues() {
            var result = new List<StatebaseChange>();
            BtKind.CacheValues(result);
            return result;
        }

        /// <summary>
        /// Defers entirely to BtKind to decide whether the given changes touch its values.
        /// </summary>
        public bool AnyChanges(IEnumerable<StatebaseChange> changes) {
            return BtKind.AnyChanges(changes);
        }

        /// <summary>
        /// Filter for the profile choices: a set is offered when it is not Unknown and the hardware
        /// reports it valid, and the currently selected set is always kept, so an existing value
        /// stays listed even when the hardware rejects it.
        /// </summary>
        private bool IncludeProfile(BluetoothProfileSet profile) {
            return (profile != BluetoothProfileSet.Unknown && OmManager.Instance.HardwareInfo.IsValidBluetoothProfileSet(profile)) || profile == ProfileSet;
        }

        #region API --------------------------------------------

        /// <summary>
        /// Reads the stored device list directly, without DoInvoke; the explicit interface version
        /// further down wraps the list in a collection instead.
        /// </summary>
        public IEnumerable<BTDeviceInfo> DeviceList => BtKind.DeviceList.Value;
        public event EventHandler DeviceListChanged {
            add { BtKind.DeviceList.ValueChanged += value; }
            remove { BtKind.DeviceList.ValueChanged -= value; }
        }

        /// <summary>
        /// This property and the similar ones below pass through to the setting wrappers, so API
        /// writes go through the same setting objects as every other user of them.
        /// </summary>
        public BluetoothProfileSet ProfileSet {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return ProfilesSetting.Value; }
            set { ProfilesSetting.Value = value; }
        }

        public bool AutoClassOfDevice {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return AutoClassOfDeviceSetting.Value; }
            set { AutoClassOfDeviceSetting.Value = value; }
        }

        public event EventHandler AutoClassOfDeviceChanged {
            add { BtKind.AutoClassOfDevice.ValueChanged += value; }
            remove { BtKind.AutoClassOfDevice.ValueChanged -= value; }
        }

        public string CustomClassOfDevice {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return CustomClassOfDeviceSetting.Value; }
            set { CustomClassOfDeviceSetting.Value = value; }
        }
        public event EventHandler ProfilesChanged {
            add { BtKind.Profiles.ValueChanged += value; }
            remove { BtKind.Profiles.ValueChanged -= value; }
        }

        public event EventHandler IsA2dpStreamingStartedChanged {
            add { BtKind.IsA2dpStreamingStarted.ValueChanged += value; }
            remove { BtKind.IsA2dpStreamingStarted.ValueChanged -= value; }
        }


        public event EventHandler AvrcpEnabledChanged
        {
            add { BtKind.AvrcpEnabledChanged += value; }
            remove { BtKind.AvrcpEnabledChanged -= value; }
        }

        public int InquiryTimeout {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return InquiryTimeoutSetting.Value; }
            set { InquiryTimeoutSetting.Value = value; }
        }

        public BluetoothDiscoverAndConnectMode DiscoverAndConnectMode {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return DiscoverSetting.Value; }
            set { DiscoverSetting.Value = value; }
        }

        public event EventHandler DiscoverAndConnectModeChanged {
            add { BtKind.DiscoverAndConnectMode.ValueChanged += value; }
            remove { BtKind.DiscoverAndConnectMode.ValueChanged -= value; }
        }

        /// <summary>
        /// Read and written directly on BtKind through DoInvoke, with no setting wrapper in
        /// between.
        /// </summary>
        public string FriendlyName {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return InvokeServices.DoInvoke(() => BtKind.FriendlyName); }
            set { InvokeServices.DoInvoke(() => BtKind.FriendlyName = value); }
        }

        public event EventHandler FriendlyNameChanged {
            add { BtKind.FriendlyNameChanged += value; }
            remove { BtKind.FriendlyNameChanged -= value; }
        }

        /// <summary>
        /// Returns a clone of BtKind's address string, taken inside DoInvoke.
        /// </summary>
        public string DeviceAddress {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return (string)InvokeServices.DoInvoke(() => BtKind.DeviceAddress.Clone()); }
        }

        /// <summary>
        /// First hardware address, taken from the hardware info rather than from BtKind.
        /// </summary>
        public string SourceDeviceAddress => (string)InvokeServices.DoInvoke(() => OmManager.Instance.HardwareInfo.AzulAddress1.Clone());

        /// <summary>
        /// Uses the second hardware address, or falls back to SourceDeviceAddress when that address
        /// parses as empty, so a unit with a single address reports it for both roles.
        /// </summary>
        public string SinkDeviceAddress {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get {
                return
                    InvokeServices.DoInvoke(
                        () => {
                            BTAddr addr = new BTAddr(OmManager.Instance.HardwareInfo.AzulAddress2);
                            return addr.IsEmpty ? SourceDeviceAddress : addr.ToString();
                        }
                    );
            }
        }

        /// <summary>
        /// Clears only the Known list; use the overload for the other list types.
        /// </summary>
        public void ClearDeviceList() {
            ClearDeviceList(BluetoothDeviceListType.Known);
        }

        /// <summary>
        /// Shows a waiting cursor while BtKind clears the chosen pair list; this is not a blocking
        /// action, so there is no progress or cancel.
        /// </summary>
        public void ClearDeviceList(BluetoothDeviceListType listType) {
            InvokeServices.DoInvoke(() => {
                using (new WaitingCursor()) {
                    BtKind.ClearPairList(listType);
                }
            });            
        }

        /// <summary>
        /// Pairs without a PIN by passing an empty string.
        /// </summary>
        public bool PairWithDevice(string addr) {
            return PairWithDevice(addr, string.Empty);
        }

        /// <summary>
        /// success is set in the completion callback and is true only for an empty message. A
        /// non-empty message also makes ConnectComplete store a BluetoothPairFailure exception,
        /// which DoBlockingCall rethrows, so a failed pair normally surfaces as an exception rather
        /// than a false return.
        /// </summary>
        public bool PairWithDevice(string addr, string pin) {
            bool success = false;

            DoBlockingCall(() => BtKind.PairWithDevice(addr, pin, UpdateStatus, m => {
                success = string.IsNullOrEmpty(m);
                ConnectComplete(m, APError.BluetoothPairFailure);
            }));

            return success;
        }

        /// <summary>
        /// Asks BtKind for one device's name inside a blocking call while a separate worker moves
        /// the progress bar over about five seconds. On success the name comes from the updated
        /// DeviceList entry whose address equals the argument, and stays empty if none matches. On
        /// failure ConnectComplete stores a CommandFailure that DoBlockingCall rethrows. The using
        /// block disposes the worker once the blocking call returns.
        /// </summary>
        public string QueryFriendlyName(string address) {
            string friendlyName = string.Empty;
            using (BackgroundWorker timerFriendlyName = new BackgroundWorker { WorkerSupportsCancellation = true, WorkerReportsProgress = true }) {
                // These handlers are detached again in TimerFriendlyNameOnRunWorkerCompleted.
                timerFriendlyName.ProgressChanged += TimerFriendlyNameOnProgressChanged;
                timerFriendlyName.DoWork += TimerFriendlyNameOnDoWork;
                timerFriendlyName.RunWorkerCompleted += TimerFriendlyNameOnRunWorkerCompleted;

                DoBlockingCall(() => {
                    UpdateStatus(0, ResourceService.GetString(BluetoothStatusMessage.QueryingFriendlyName, address));

                    // The FriendlyNameInfo records the start time that the worker measures
                    // progress from.
                    timerFriendlyName.RunWorkerAsync(new FriendlyNameInfo(address));

                    BtKind.GetFriendlyName(new BTAddr(address), (addr, deviceNum, name) => {

                        // The progress worker is stopped first; the name is then reported through
                        // the inquiry name handler so that the progress text shows it.
                        timerFriendlyName.CancelAsync();
                        InquiryFoundDeviceName(addr, deviceNum, name);
                        foreach (BTDeviceInfo info in DeviceList) {
                            if (info.Addr.Equals(address)) {
                                friendlyName = info.FriendlyName;
                                break;
                            }
                        }
                        // An empty message means success; connectProfile is null on this path, so
                        // ConnectComplete only ends the blocking action.
                        ConnectComplete(string.Empty, APError.None);
                    }, s => {
                        timerFriendlyName.CancelAsync();
                        ConnectComplete(s, APError.CommandFailure);
                    });
                });
            }
            return friendlyName;
        }

        /// <summary>
        /// Forwards the worker's percent together with the querying message for the address carried
        /// in UserState.
        /// </summary>
        private void TimerFriendlyNameOnProgressChanged(object sender, ProgressChangedEventArgs e) {
            FriendlyNameInfo friendlyNameInfo = (FriendlyNameInfo)e.UserState;
            UpdateStatus(e.ProgressPercentage, ResourceService.GetString(BluetoothStatusMessage.QueryingFriendlyName, friendlyNameInfo.Address));
        }

        /// <summary>
        /// Detaches the three handlers so the worker no longer refers back to this object; disposal
        /// is left to the using block in QueryFriendlyName.
        /// </summary>
        private void TimerFriendlyNameOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
            backgroundWorker.ProgressChanged -= TimerFriendlyNameOnProgressChanged;
            backgroundWorker.DoWork -= TimerFriendlyNameOnDoWork;
            backgroundWorker.RunWorkerCompleted -= TimerFriendlyNameOnRunWorkerCompleted;
        }

        /// <summary>
        /// Passed as the worker argument and returned as UserState; StartTime is fixed when the
        /// object is created, just before RunWorkerAsync.
        /// </summary>
        private class FriendlyNameInfo {
            public readonly string Address;
            public readonly DateTime StartTime = DateTime.Now;

            public FriendlyNameInfo(string addr) {
                Address = addr;
            }
        }

        /// <summary>
        /// Ticks every 250 ms until cancelled and reports elapsed time on a five second scale
        /// capped at 100: after 2.5 s it reports 50, after 5 s or more it reports 100 and stays
        /// there if the name takes longer.
        /// </summary>
        private void TimerFriendlyNameOnDoWork(object sender, DoWorkEventArgs e) {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
            FriendlyNameInfo fInfo = (FriendlyNameInfo)e.Argument;
            while (!backgroundWorker.CancellationPending) {
                Thread.Sleep(250);
                double elapsedTime = DateTime.Now.Subtract(fInfo.StartTime).TotalSeconds;
                double progress = Math.Min(100, 100 * (elapsedTime / 5));
                backgroundWorker.ReportProgress((int)progress, e.Argument);
            }
        }

        #endregion

        #region StateStore ---

        /// <summary>
        /// Interface views of the internal setting objects; they return the same instances.
        /// </summary>
        public IBluetoothPacketSettings eScoSettings => InternaleScoSettings;

        public IBluetoothPacketSettings mSbcSettings => InternalMsbcSettings;

        public bool SupportsWidebandSpeech => BtKind.SupportsWidebandSpeech;

        [Obsolete("obsolete", true)]
        public IBluetoothAvrcpCommandInfoLog AvrcpReceivedCommandsLog { get { throw new NotSupportedException(); } }

        /// <summary>
        /// Builds a new log wrapper over BtKind's AVRCP command log on each access.
        /// </summary>
        public IBluetoothAvrcpCommandInfoLog AvrcpCommandsLog =>
            InvokeServices.DoInvoke(() => new BluetoothAvrcpCommandInfoLog(BtKind.AvrcpSettings.CommandLog));        

        /// <summary>
        /// Builds a new wrapper over BtKind's AT command list on each access.
        /// </summary>
        public IBluetoothAtCommandInfoLog AtCommandsLog => InvokeServices.DoInvoke(() => new BluetoothAtCommandInfoLogModel(BtKind.AtCommands));

        public bool WidebandSpeechEnabled {
            get { return EnableWidebandSpeechSetting.Value; }
            set { EnableWidebandSpeechSetting.Value = value; }
        }

        public bool MaintainConnection {
            get { return KeepConnectionAliveSetting.Value; }
            set { KeepConnectionAliveSetting.Value = value; }
        }

        public bool FindAllDevicesInInquiry {
            get { return FindAllDevicesSetting.Value; }
            set { FindAllDevicesSetting.Value = value; }
        }

        public int MaxDevicesInInquiry {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return MaxInquiryDevicesSetting.Value; }
            set { MaxInquiryDevicesSetting.Value = value; }
        }

        public string InquiryDeviceClass {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return InquiryDeviceClassSetting.Value.ToString("X6"); }
            // Writes through Text so the DeviceClassIntSetting check runs on the string before it
            // is stored.
            set { InquiryDeviceClassSetting.Text = value; }
        }

        public IBluetoothCodecSettings CodecSettings => InternalCodecSettings;

        public BluetoothModuleVersion ModuleVersion => BtKind.ModuleVersion;

        public BluetoothTransmitPower TransmitPower {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return TxPowerLevelSetting.Value; }
            set { TxPowerLevelSetting.Value = value; }
        }

        public IBluetoothAvrcpTargetSettings AvrcpTarget => InternalAvrcpTargetSettings;

        public IBluetoothAvrcpControllerSettings AvrcpController => InternalAvrcpControllerSettings;

        public IBluetoothA2dpSinkSettings A2dpSink => A2dpSinkSettings;

        public IBluetoothA2dpSourceSettings A2dpSource => A2dpSourceSettings;

        public BluetoothSspPairingMode SspMode {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return SspModeSetting.Value; }
            set { SspModeSetting.Value = value; }
        }

        /// <summary>
        /// Direct call on BtKind, with no blocking action or progress.
        /// </summary>
        public void UnpairDevice(string addr) {
            InvokeServices.DoInvoke(() => {
                BtKind.UnpairDevice(addr);
            });                        
        }

        /// <summary>
        /// Connected means BtKind's connected-device value is non-null.
        /// </summary>
        public bool IsConnected => InvokeServices.DoInvoke(() => BtKind.ConnectedDevice.Value != null);

        /// <summary>
        /// Returns the first device-list entry flagged Connected, wrapped with QueryFriendlyName as
        /// its name lookup, or EmptyDevice when no entry is connected.
        /// </summary>
        public IBluetoothDevice ConnectedDevice => InvokeServices.DoInvoke(() => {
            foreach (BTDeviceInfo info in BtKind.DeviceList.Value) {
                if (info.Connected) {
                    return new BluetoothDevice(info, QueryFriendlyName);
                }
            }

            return BluetoothDevice.EmptyDevice;            
        });

        public event EventHandler ConnectedDeviceChanged {
            add { BtKind.ConnectedDevice.ValueChanged += value; }
            remove { BtKind.ConnectedDevice.ValueChanged -= value; }
        }

        public event EventHandler ConnectedStateChanged {
            add { BtKind.ConnectedState.ValueChanged += value; }
            remove { BtKind.ConnectedState.ValueChanged -= value; }
        }

        /// <summary>
        /// Answers only for names valid in the current profile set: sink sets accept A2dp, Hfp, Hsp
        /// and Avrcp, and source sets accept the source, gateway and controller names. Both map
        /// onto the same four BtKind flags. A name from the other side returns false, Unknown
        /// returns false through the final return, and any other set throws.
        /// </summary>
        public bool IsProfileConnected(BluetoothProfile profile) {
            return InvokeServices.DoInvoke(delegate
              {
                  BluetoothProfileSet profileSet = BtKind.Profiles.Value;
                  switch (profileSet) {
                      // Breaks out to the closing return false.
                      case BluetoothProfileSet.Unknown:
                          break;
                      case BluetoothProfileSet.Sink_HFP:
                      case BluetoothProfileSet.Sink_HSP: {
                              switch (profile) {
                                  case BluetoothProfile.A2dp:
                                      return BtKind.IsA2dpConnected.Value;
                                  case BluetoothProfile.Hfp:
                                      return BtKind.IsHfpConnected.Value;
                                  case BluetoothProfile.Hsp:
                                      return BtKind.IsHspConnected.Value;
                                  case BluetoothProfile.Avrcp:
                                      return BtKind.IsAvrcpConnected.Value;
                                  default:
                                      return false;
                              }
                          }
                      case BluetoothProfileSet.Source_HFP:
                      case BluetoothProfileSet.Source_HSP: {
                              switch (profile) {
                                  case BluetoothProfile.A2dpSource:
                                      return BtKind.IsA2dpConnected.Value;
                                  case BluetoothProfile.HfpAudioGateway:
                                      return BtKind.IsHfpConnected.Value;
                                  case BluetoothProfile.HspAudioGateway:
                                      return BtKind.IsHspConnected.Value;
                                  case BluetoothProfile.AvrcpController:
                                      return BtKind.IsAvrcpConnected.Value;
                                  default:
                                      return false;
                              }
                          }
                      default:
                          throw new ArgumentOutOfRangeException();
                  }

                  // Reached only for the Unknown profile set.
                  return false;
              }
          );            
        }

        /// <summary>
        /// These connect helpers differ only in the BluetoothConnectProfile they pass; the codec
        /// overload of ConnectA2dp supplies codec, sample rate and channel mode, and the others
        /// leave them null.
        /// </summary>
        public void ConnectAll(string addr)
        {
            ConnectToDevice(addr, BluetoothConnectProfile.ConnectAllEnabled);
        }

        public void ConnectA2dp(string addr) {
            ConnectToDevice(addr, BluetoothConnectProfile.Sink);
        }

        public void ConnectA2dp(string addr, BluetoothA2dpCodec codec, BluetoothA2dpSampleRate sampleRate, BluetoothSbcChannelMode channelMode) {
            ConnectToDevice(addr, BluetoothConnectProfile.Sink, codec, sampleRate, channelMode);
        }

        public void ConnectHfp(string addr) {
            ConnectToDevice(addr, BluetoothConnectProfile.Hfp);
        }

        public void ConnectHsp(string addr) {
            ConnectToDevice(addr, BluetoothConnectProfile.Hsp);
        }

        public void ConnectAvrcp(string addr) {
            ConnectToDevice(addr, BluetoothConnectProfile.Avrcp);
        }

        /// <summary>
        /// Runs a connect as a blocking action and rethrows after Start any exception the callbacks
        /// stored. connectProfile is set so that ConnectComplete treats the result as a connect.
        /// APException passes through as is, and anything else is wrapped as
        /// BluetoothConnectFailure. The finally block clears connectProfile and progressHandler and
        /// disposes the action, so none of this state carries over to the next call.
        /// </summary>
        private void ConnectToDevice(string addr, BluetoothConnectProfile profile, BluetoothA2dpCodec? codec = null, BluetoothA2dpSampleRate? sampleRate = null, BluetoothSbcChannelMode? channelMode = null) {
            InvokeServices.DoInvoke(() => {
                try {
                    // Reset so that a failure from an earlier call is not rethrown here.
                    commandException = null;
                    connectProfile = profile;
                    _blockingAction = BlockingActionFactory.CreateBlockingAction(
                        progress => DoConnect(addr, profile, codec, sampleRate, channelMode, progress)
                    );
                    _blockingAction.Start();

                    // Callbacks record failures in commandException instead of throwing, so the
                    // result is checked here once Start has returned.
                    if (commandException != null) {
                        throw commandException;
                    }
                } catch (APException) {
                    throw;
                } catch (Exception ex) {
                    throw ApiExtensions.MakeException(APError.BluetoothConnectFailure, ex);
                } finally {
                    connectProfile = null;
                    progressHandler = null;
                    _blockingAction.Dispose();
                    _blockingAction = null;
                }
            });            
        }

        /// <summary>
        /// Progress callback given to BtKind operations, posted with BeginInvoke. A CancelException
        /// from the progress handler is treated as a cancel: the cancel flag is reset, BtKind
        /// aborts the connect, and the stored result is cleared so that nothing is rethrown before
        /// the action ends. Any other exception is stored for rethrow and also ends the action.
        /// </summary>
        private void UpdateStatus(double percent, string message) {
            InvokeServices.BeginInvoke(() => {
                try {
                    if (progressHandler != null) {
                        progressHandler(percent, message);
                    }
                } catch (CancelException) {
                    _blockingAction.ResetCancel();
                    BtKind.CancelConnect();
                    commandException = null;
                    connectProfile = null;
                    _blockingAction?.End();
                } catch (Exception ex) {
                    commandException = ex;
                    _blockingAction?.End();
                }
            });
        }

        /// <summary>
        /// Body of the connect blocking action: it stores the progress callback first so
        /// UpdateStatus can reach it, then starts the BtKind connect with ConnectComplete as
        /// completion.
        /// </summary>
        private void DoConnect(string addr, BluetoothConnectProfile profile, BluetoothA2dpCodec? codec, BluetoothA2dpSampleRate? sampleRate, BluetoothSbcChannelMode? channelMode, MeasurementProgressEventHandler progress) {
            progressHandler = progress;

            BtKind.ConnectToDevice(addr, profile, codec, sampleRate, channelMode, UpdateStatus, (m) => ConnectComplete(m, APError.BluetoothConnectFailure));
        }

        /// <summary>
        /// Shared completion for blocking operations, where an empty message means success. On
        /// failure the message gets two line breaks, and a failed ConnectAllEnabled connect adds
        /// one line per link still in ConnectedState and switches to
        /// BluetoothConnectFailurePartial. For example, ConnectAll failing with one live link
        /// yields the message, a blank line and one issue line under the partial code. The finally
        /// block ends the action in every case.
        /// </summary>
        private void ConnectComplete(string errorMessages, APError errorCode) {
            try {
                if (!string.IsNullOrEmpty(errorMessages)) {
                    StringBuilder sbmessage = new StringBuilder(errorMessages);
                    sbmessage.AppendLine();
                    sbmessage.AppendLine();
                    if (errorCode == APError.BluetoothConnectFailure) {
                        if (connectProfile == BluetoothConnectProfile.ConnectAllEnabled) {
                            foreach (ConnectedLink link in BtKind.ConnectedState.Value) {
                                if (link != null) {
                                    errorCode = APError.BluetoothConnectFailurePartial;
                                    sbmessage.AppendLine(ResourceService.GetString(ResourceString.BluetoothConnectFailIssues, BluetoothServiceExtensions.GetChannelTypeString(link.Protocol, link.ChannelType)));
                                }
                            }
                        }
                    }

                    // The inner APException always carries BluetoothConnectFailure, while the
                    // outer exception carries the code worked out above.
                    commandException = ApiExtensions.MakeException(errorCode, new APException(sbmessage.ToString(), APError.BluetoothConnectFailure));
                } else {
                    // Only ConnectToDevice sets connectProfile, so only connects wait for the
                    // sequencer's connect delay; cancel is disabled for that wait, and a
                    // CancelException during it is swallowed so the connect still counts as a
                    // success.
                    if (connectProfile != null) {
                        _blockingAction.CancelEnabled = false;
                        try {
                            SequencerKind.DoBluetoothConnectDelay(OmManager.Instance.ActiveSignalPath.SignalPathSetup, OmManager.Instance.Statebase.Sequencer.SequenceProperties.OutputSampleRateChangeDelay.Value, () => OmManager.Instance.Statebase.Bluetooth.AudioRouting.Value, progressHandler);
                        } catch (CancelException) {
                        }
                    }
                }
            } finally {
                _blockingAction?.End();
            }
        }

        /// <summary>
        /// Generic blocking wrapper: the action runs inside the blocking action after
        /// progressHandler is set, failures stored in commandException are rethrown after Start,
        /// APException passes through, and other exceptions are wrapped as CommandFailure. It does
        /// not set connectProfile, so ConnectComplete skips the connect delay for these calls.
        /// </summary>
        private void DoBlockingCall(Action action) {
            InvokeServices.DoInvoke(() => {
                try {
                    commandException = null;
                    _blockingAction = BlockingActionFactory.CreateBlockingAction(
                        progress => {
                            progressHandler = progress;
                            action();
                        }
                    );
                    _blockingAction.Start();

                    if (commandException != null) {
                        throw commandException;
                    }
                } catch (APException) {
                    throw;
                } catch (Exception ex) {
                    throw ApiExtensions.MakeException(APError.CommandFailure, ex);
                } finally {
                    progressHandler = null;
                    _blockingAction.Dispose();
                    _blockingAction = null;
                }
            });   
        }

        /// <summary>
        /// Disconnect failures are reported under BluetoothDisconnectFailure.
        /// </summary>
        public void Disconnect() {
            DoBlockingCall(() => BtKind.Disconnect(UpdateStatus, (m) => ConnectComplete(m, APError.BluetoothDisconnectFailure)));            
        }

        /// <summary>
        /// Sent directly with a waiting cursor, without a blocking action or completion check.
        /// </summary>
        public void SendAvrcpCommand(BluetoothAvrcpCommand command) {
            InvokeServices.DoInvoke(() => {
                using (new WaitingCursor()) {
                    BtKind.SendAvrcpCommand(command);
                }
            });
        }

        /// <summary>
        /// Uses BtKind's default wait by passing null. Commands shorter than two characters, for
        /// example "A", are rejected with BtUnsupportedATCommand, and in this overload the check
        /// runs inside the action given to DoBlockingCall.
        /// </summary>
        public void SendATCommand(string command) {
            DoBlockingCall(() => {
                if (string.IsNullOrEmpty(command) || command.Length < 2) {
                    throw ApiExtensions.MakeException(APError.BtUnsupportedATCommand);
                }
                BtKind.SendATCommand(command, null, UpdateStatus, m => ConnectComplete(m, APError.CommandFailure));
            });
        }

        /// <summary>
        /// Same length check as the other overload, but done before the blocking action starts, so
        /// it throws straight to the caller.
        /// </summary>
        public void SendATCommand(string command, BluetoothAtCommandWait waitType) {
            if (string.IsNullOrEmpty(command) || command.Length < 2) {
                throw ApiExtensions.MakeException(APError.BtUnsupportedATCommand);
            }

            DoBlockingCall(() => {
                bool? waitValue;
                // Maps the wait option onto BtKind's three-state flag: Default becomes null,
                // AwaitResponse true and NoWait false; any other value throws.
                switch (waitType) {
                    case BluetoothAtCommandWait.Default:
                        waitValue = null;
                        break;
                    case BluetoothAtCommandWait.AwaitResponse:
                        waitValue = true;
                        break;
                    case BluetoothAtCommandWait.NoWait:
                        waitValue = false;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(waitType), waitType, null);
                }

                BtKind.SendATCommand(command, waitValue, UpdateStatus, m => ConnectComplete(m, APError.CommandFailure));
            });

        }

        /// <summary>
        /// StartA2dpStreaming and StopA2dpStreaming set streaming directly under a waiting cursor;
        /// the resulting state can be read back through IsA2dpStreamingStarted.
        /// </summary>
        public void StartA2dpStreaming() {
            InvokeServices.DoInvoke(() => {
                using (new WaitingCursor()) {
                    BtKind.SetA2dpStreaming(true);
                }
            });
        }

        public void StopA2dpStreaming() {
            InvokeServices.DoInvoke(() => {
                using (new WaitingCursor()) {
                    BtKind.SetA2dpStreaming(false);
                }
            });
        }

        public bool IsA2dpStreamingStarted => InvokeServices.DoInvoke(() => BtKind.IsA2dpStreamingStarted.Value);

        /// <summary>
        /// The four gateway and headset command methods share one pattern: a blocking call with
        /// UpdateStatus for progress and ConnectComplete under CommandFailure for the result.
        /// </summary>
        public void HfpAudioGatewayCommand(BluetoothHfpAgCommand command) {
            DoBlockingCall(() => BtKind.HfpAgCommand(command, UpdateStatus, m => ConnectComplete(m, APError.CommandFailure)));
        }

        public void HspAudioGatewayCommand(BluetoothHspAgCommand command) {
            DoBlockingCall(() => BtKind.HspAgCommand(command, UpdateStatus, m => ConnectComplete(m, APError.CommandFailure)));
        }

        public void HfpHfpCommand(BluetoothHfpHfCommand command) {
            DoBlockingCall(() => BtKind.HfpHfCommand(command, UpdateStatus, m => ConnectComplete(m, APError.CommandFailure)));
        }

        public void HspHsCommand(BluetoothHspHsCommand command) {
            DoBlockingCall(() => BtKind.HspHsCommand(command, UpdateStatus, m => ConnectComplete(m, APError.CommandFailure)));
        }
                
        /// <summary>
        /// Obsolete as an error; it always reads false and ignores writes.
        /// </summary>
        [Obsolete("this property is obsolete", true)]
        public bool DCCoupled { get { return false; } set { } }
        #endregion StateStore

        #region Client ----------------------

        public bool GetFriendlyNamesDuringInquiry {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return GetFriendlyNamesSetting.Value; }
            set { GetFriendlyNamesSetting.Value = value; }
        }

        /// <summary>
        /// Explicit interface version of DeviceList: wraps the current list in a new collection
        /// that looks names up through QueryFriendlyName.
        /// </summary>
        IBluetoothDeviceCollection IBluetoothSettings.DeviceList =>
            InvokeServices.DoInvoke(() => new BluetoothDeviceCollection(BtKind.DeviceList.Value, QueryFriendlyName));

        /// <summary>
        /// Runs an inquiry of 1 to 48 seconds as a blocking action and returns the device list as
        /// it stands afterwards. A duration outside that range throws InvalidParameter before any
        /// state is touched. The counters are reset so progress starts from zero, and failure is
        /// taken from the blocking action's own Exception rather than from commandException.
        /// </summary>
        public IBluetoothDeviceCollection ScanForDevices(int durationInSeconds) {
            return InvokeServices.DoInvoke(() => {
                try {
                    if (durationInSeconds < 1 || durationInSeconds > 48) {
                        throw ApiExtensions.MakeException(APError.InvalidParameter, null, durationInSeconds, 1, 48);
                    }

                    numDevicesFound = 0;
                    inquiryComplete = false;
                    lastInquiryProgressPercent = 0;

                    _blockingAction = BlockingActionFactory.CreateBlockingAction(progress => DoInquiry(durationInSeconds, progress));
                    _blockingAction.Start();

                    if (_blockingAction.Exception != null) {
                        throw _blockingAction.Exception;
                    }

                    return new BluetoothDeviceCollection(BtKind.DeviceList.Value, QueryFriendlyName);
                } finally {
                    // Null-checked because the range check can throw before any action is created.
                    if (_blockingAction != null) {
                        _blockingAction.Dispose();
                        _blockingAction = null;
                    }
                }
            });
        }

        /// <summary>
        /// Body of the inquiry action: stores the progress callback, starts the 250 ms progress
        /// worker and records the start time. It then starts the BtKind inquiry with callbacks for
        /// the device count, each partial device, each name and completion. The timeout is cast to
        /// a byte, which the 1 to 48 range checked by ScanForDevices fits.
        /// </summary>
        private void DoInquiry(int timeout, MeasurementProgressEventHandler progress) {
            progressHandler = progress;

            timerInquiry = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            timerInquiry.DoWork += TimerInquiryOnDoWork;
            timerInquiry.ProgressChanged += TimerInquiryOnProgressChanged;
            timerInquiry.RunWorkerCompleted += TimerInquiryOnRunWorkerCompleted;

            inquiryStartTime = DateTime.Now;
            timerInquiry.RunWorkerAsync();

            BtKind.StartInquiry((byte)timeout, BtKind.InquiryFilterSettings, InquiryReportNumDevices, InquiryFoundPartialDevice, InquiryFoundDeviceName, InquiryComplete);

        }

        /// <summary>
        /// Inquiry worker cleanup: detaches the handlers and disposes the worker, which unlike the
        /// friendly-name worker is not held in a using block.
        /// </summary>
        private void TimerInquiryOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
            backgroundWorker.DoWork -= TimerInquiryOnDoWork;
            backgroundWorker.ProgressChanged -= TimerInquiryOnProgressChanged;
            backgroundWorker.RunWorkerCompleted -= TimerInquiryOnRunWorkerCompleted;
            backgroundWorker.Dispose();
        }

        /// <summary>
        /// Runs on each worker tick and chooses percent and message: before the device count
        /// arrives, progress is elapsed time against the inquiry timeout; after it, the last
        /// reported percent is kept and the names message is shown.
        /// </summary>
        private void TimerInquiryOnProgressChanged(object sender, ProgressChangedEventArgs e) {
            double progress;
            string message;

            if (inquiryComplete) {
                progress = lastInquiryProgressPercent;
                message = Properties.UserModelResources.WaitingForDeviceNames;

                // there was some significant iterations of the StateStore that didn't always call the InquiryComplete, so we want 
                // to allow extra time for the Name request, but we are capping this at some arbitrary amount of time
                if (DateTime.Now.Subtract(_lastReportedInquiryResultTime).TotalSeconds > 60) {
                    // Only pending name requests remain at this point, so the inquiry is cancelled
                    // together with the name calls, and the call waits for the cancel.
                    BtKind.CancelInquiry(cancelNameCalls: true, waitForCancel: true);
                }
            } else {
                progress = InquiryProgressPercent;
                message = ResourceService.GetString(ResourceString.PerformingInquiry);
            }
            ReportInquiryProgress(progress, message);
        }

        /// <summary>
        /// Serves only as a clock: it reports 0 every 250 ms, and the ProgressChanged handler
        /// computes the real percent itself.
        /// </summary>
        private void TimerInquiryOnDoWork(object sender, DoWorkEventArgs e) {
            BackgroundWorker backgroundWorker = (BackgroundWorker)sender;
            while (!backgroundWorker.CancellationPending) {
                Thread.Sleep(250);
                backgroundWorker.ReportProgress(0);
            }
        }

        /// <summary>
        /// Records the uncapped percent, then forwards it capped at 100. A CancelException from the
        /// handler cancels the tick worker if it is not already cancelling, resets the cancel flag
        /// and cancels the inquiry without waiting; name calls are cancelled too only once the
        /// device count has arrived.
        /// </summary>
        private void ReportInquiryProgress(double percent, string message) {
            try {
                lastInquiryProgressPercent = percent;
                if (progressHandler != null) {                    
                    progressHandler(Math.Min(100, percent), message);
                }
            } catch (CancelException) {
                if (timerInquiry != null && !timerInquiry.CancellationPending) {
                    timerInquiry.CancelAsync();
                }
                _blockingAction.ResetCancel();
                BtKind.CancelInquiry(cancelNameCalls: inquiryComplete, waitForCancel: false);
            }
        }

        /// <summary>
        /// Marks the inquiry phase as complete; when names are requested, progress is reset to 0
        /// with the names message, which also makes later timer ticks show 0.
        /// </summary>
        private void InquiryReportNumDevices(int numDevices) {
            numDevicesFound = numDevices;
            inquiryComplete = true;
            if (GetFriendlyNamesDuringInquiry) {
                // keep the progress bar visible while we are still calling NameRequest
                ReportInquiryProgress(0, Properties.UserModelResources.WaitingForDeviceNames);
            }
        }

        /// <summary>
        /// With a known count, progress is the device's position in it, so device 3 of 4 gives 75;
        /// with no count yet it falls back to elapsed time. Each call restarts the 60 second name
        /// limit.
        /// </summary>
        private void InquiryFoundPartialDevice(BTAddr addr, int deviceNum) {
            if (numDevicesFound > 0) {
                ReportInquiryProgress(100.0 * deviceNum / numDevicesFound, addr.ToString());
            } else {
                ReportInquiryProgress(InquiryProgressPercent, addr.ToString());
            }
            _lastReportedInquiryResultTime = DateTime.Now;
        }

        /// <summary>
        /// Same progress rule as InquiryFoundPartialDevice, but shows the name and leaves the 60
        /// second timer alone; QueryFriendlyName also calls it.
        /// </summary>
        private void InquiryFoundDeviceName(BTAddr addr, int deviceNum, string name) {
            if (numDevicesFound > 0) {
                ReportInquiryProgress(100.0 * deviceNum / numDevicesFound, name);
            } else {
                ReportInquiryProgress(InquiryProgressPercent, name);
            }
        }

        /// <summary>
        /// Final inquiry callback; the null check makes repeat calls do nothing. It cancels the
        /// tick worker, ends the blocking action and drops the progress handler.
        /// </summary>
        private void InquiryComplete() {
            if (timerInquiry == null)
                return;
            timerInquiry.CancelAsync();
            timerInquiry = null;
            _blockingAction?.End();
            progressHandler = null;
        }

        /// <summary>
        /// Elapsed seconds over BtKind's stored InquiryTimeout, capped at 100: with a 10 s timeout,
        /// 4 s elapsed gives 40 and 12 s gives 100.
        /// </summary>
        private double InquiryProgressPercent {
            get {
                double elapsedTime = DateTime.Now.Subtract(inquiryStartTime).TotalSeconds;
                return Math.Min(100, 100 * (elapsedTime / BtKind.InquiryTimeout.Value));
            }
        }

        /// <summary>
        /// Profile-set setting that can also serve as a string setting and as a variable list: the
        /// string value maps onto the enum's Text, and every text change also raises ListChanged.
        /// </summary>
        public class ProfileSetSetting : EnumSetting<BluetoothProfileSet>, IVariableListSetting, IStringSetting {
            public ProfileSetSetting(IEnumKind_ReadOnly<BluetoothProfileSet> sv, Action<BluetoothProfileSet> setValue, Func<BluetoothProfileSet, bool> includeFn) : base(sv, setValue, includeFn) { }

            /// <summary>
            /// Always empty, because this list has no file filter.
            /// </summary>
            public string FileFilter {
                get { return string.Empty; }
            }

            string IStringSetting.Value {
                get { return Text; }
                set { Text = value; }
            }

            protected internal override void OnTextChanged(object sender, EventArgs e) {
                base.OnTextChanged(sender, e);
                if (ListChanged != null) {
                    ListChanged(this, EventArgs.Empty);
                }
            }

            public event EventHandler ListChanged;
        }

        #endregion

        /// <summary>
        /// Integer setting for the inquiry device class: text is validated as a Bluetooth device
        /// class before it is parsed, and parse failures map to ClassOfDeviceInvalid.
        /// </summary>
        private class DeviceClassIntSetting : IntSetting {

            public DeviceClassIntSetting(IIntKind_ReadWrite sv) : base(sv, true, 6) {
            }

            public override string Text {
                get { return base.Text; }
                // Validation comes first, so an invalid class never reaches base.Text; the error
                // carries the class's Warning text as inner exception.
                set {
                    using (var devClass = new BluetoothDeviceClass(value))
                        if (!devClass.ValidateDeviceClass())
                            throw ApiExtensions.MakeException(APError.ClassOfDeviceInvalid, new Exception(devClass.Warning));

                    base.Text = value;
                }
            }

            protected override Exception MakeParseException() {
                return ApiExtensions.MakeException(APError.ClassOfDeviceInvalid);
            }
        }
        
        #region DISPOSE METHODS

        public event EventHandler Disposing;

        /// <summary>
        /// Raises Disposing first, while all settings are still alive, then disposes each setting
        /// and sets its property to null, so these properties are null once Dispose has run.
        /// </summary>
        public void Dispose() {
            // Create temporary references in case someone modifies the event handler delegate from within the event handler
            EventHandler temp = Disposing;
            if (temp != null) {
                temp(this, EventArgs.Empty);
            }

            InquiryTimeoutSetting.Dispose();
            InquiryTimeoutSetting = null;
            DiscoverSetting.Dispose();
            DiscoverSetting = null;
            ProfilesSetting.Dispose();
            ProfilesSetting = null;
            AutoClassOfDeviceSetting.Dispose();
            AutoClassOfDeviceSetting = null;
            CustomClassOfDeviceSetting.Dispose();
            CustomClassOfDeviceSetting = null;
            EnableA2dpSetting.Dispose();
            EnableA2dpSetting = null;
            EnableHfpHspSetting.Dispose();
            EnableHfpHspSetting = null;
            AutoAnswerCallsSetting.Dispose();
            AutoAnswerCallsSetting = null;
            SspModeSetting.Dispose();
            SspModeSetting = null;
            GetFriendlyNamesSetting.Dispose();
            GetFriendlyNamesSetting = null;
            EnableWidebandSpeechSetting.Dispose();
            EnableWidebandSpeechSetting = null;
            KeepConnectionAliveSetting.Dispose();
            KeepConnectionAliveSetting = null;
            InternaleScoSettings.Dispose();
            InternaleScoSettings = null;
            InternalMsbcSettings.Dispose();
            InternalMsbcSettings = null;
            FindAllDevicesSetting.Dispose();
            FindAllDevicesSetting = null;
            MaxInquiryDevicesSetting.Dispose();
            MaxInquiryDevicesSetting = null;
            InquiryDeviceClassSetting.Dispose();
            InquiryDeviceClassSetting = null;
            InternalCodecSettings.Dispose();
            InternalCodecSettings = null;
            TxPowerLevelSetting.Dispose();
            TxPowerLevelSetting = null;
            InternalAvrcpTargetSettings.Dispose();
            InternalAvrcpTargetSettings = null;
            InternalAvrcpControllerSettings.Dispose();
            InternalAvrcpControllerSettings = null;
            EnableDebugMessagesSetting.Dispose();
            EnableDebugMessagesSetting = null;
            ResetAfterDisconnectSetting.Dispose();
            ResetAfterDisconnectSetting = null;
            A2dpSinkSettings.Dispose();
            A2dpSinkSettings = null;
            A2dpSourceSettings.Dispose();
            A2dpSourceSettings = null;
            I2sClockMasterSetting.Dispose();
            I2sClockMasterSetting = null;
            SraEnabledSetting.Dispose();
            SraEnabledSetting = null;
            AnswerExtraAtCommandsSetting.Dispose();
            AnswerExtraAtCommandsSetting = null;
        }

        /// <summary>
        /// Direct BtKind query, with no DoInvoke.
        /// </summary>
        public bool IsProfileEnabled(BluetoothConnectProfile profile)
        {
            return BtKind.IsProfileEnabled(profile);
        }

        /// <summary>
        /// ConnectAllEnabled counts as connected only when A2DP, AVRCP and the hands-free profile
        /// of the current set (HFP or HSP) are all connected; Unknown gives false, and other sets
        /// or unlisted profiles throw.
        /// </summary>
        public bool IsProfileConnected(BluetoothConnectProfile profile)
        {
            switch (profile)
            {
                case BluetoothConnectProfile.ConnectAllEnabled:
                    switch (BtKind.Profiles.Value)
                    {
                        case BluetoothProfileSet.Unknown:
                            return false;
                        case BluetoothProfileSet.Sink_HFP:
                        case BluetoothProfileSet.Source_HFP:
                            return BtKind.IsA2dpConnected.Value && BtKind.IsHfpConnected.Value && BtKind.IsAvrcpConnected.Value;
                        case BluetoothProfileSet.Sink_HSP:
                        case BluetoothProfileSet.Source_HSP:
                            return BtKind.IsA2dpConnected.Value && BtKind.IsHspConnected.Value && BtKind.IsAvrcpConnected.Value;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                case BluetoothConnectProfile.Sink:
                    return BtKind.IsA2dpConnected.Value;
                case BluetoothConnectProfile.Avrcp:
                    return BtKind.IsAvrcpConnected.Value;
                case BluetoothConnectProfile.Hfp:
                    return BtKind.IsHfpConnected.Value;
                case BluetoothConnectProfile.Hsp:
                    return BtKind.IsHspConnected.Value;
                default:
                    throw new ArgumentOutOfRangeException(nameof(profile));
            }
        }

        /// <summary>
        /// The codec properties below read and write BtKind's codec settings through DoInvoke using
        /// the legacy API values; the channel mode is converted with ToChannelMode in both
        /// directions.
        /// </summary>
        public BluetoothA2dpSampleRate PreferredA2dpSampleRate
        {
            get { return InvokeServices.DoInvoke(() => BtKind.CodecSettings.LegacyApiSampleRateValue); }
            set { InvokeServices.DoInvoke(() => BtKind.CodecSettings.LegacyApiSampleRateValue = value); }
        }

        public BluetoothSbcChannelMode SbcChannelMode
        {
            get { return InvokeServices.DoInvoke(() => BtKind.CodecSettings.Sbc.ChannelMode.Value.ToChannelMode()); }
            set { InvokeServices.DoInvoke(() => BtKind.CodecSettings.Sbc.ChannelMode.Value = value.ToChannelMode(false)); }
        }

        public BluetoothA2dpCodec A2dpCodec
        {
            get { return InvokeServices.DoInvoke(() => BtKind.CodecSettings.LegacyApiCodecValue); }
            set { InvokeServices.DoInvoke(() => BtKind.CodecSettings.LegacyApiCodecValue = value); }
        }

        public bool AutoAnswerHfpHspCalls
        {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return AutoAnswerCallsSetting.Value; }
            set { AutoAnswerCallsSetting.Value = value; }
        }

        public bool AcceptA2dpConnections
        {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return EnableA2dpSetting.Value; }
            set { EnableA2dpSetting.Value = value; }
        }

        /// <summary>
        /// Obsolete as an error; the getter reads AvrcpTarget.Enabled and the setter ignores its
        /// value.
        /// </summary>
        [Obsolete("this property is obsolete", true)]
        public bool AcceptAvrcpConnections
        {
            get
            {
                return AvrcpTarget.Enabled;
            }
            set { }
        }

        public bool AcceptHfpHspConnections
        {
            [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
            get { return EnableHfpHspSetting.Value; }
            set { EnableHfpHspSetting.Value = value; }
        }

        public bool IsFirmwareUpdateRequired => InvokeServices.DoInvoke(() => BtKind.IsFirmwareUpdateRequired.Value);

        public event EventHandler IsFirmwareUpdateRequiredChanged
        {
            add { BtKind.IsFirmwareUpdateRequired.ValueChanged += value; }
            remove { BtKind.IsFirmwareUpdateRequired.ValueChanged -= value; }
        }

        /// <summary>
        /// Two-way mapping onto the SraEnabled flag: ActiveFrequencyHopping is stored as true, any
        /// other value writes false, and false reads back as Adaptive.
        /// </summary>
        public BluetoothClockRecovery ClockRecovery {
            get { return InvokeServices.DoInvoke(() => BtKind.SraEnabled.Value ? BluetoothClockRecovery.ActiveFrequencyHopping : BluetoothClockRecovery.Adaptive); }
            set { InvokeServices.DoInvoke(() => BtKind.SraEnabled.Value = value == BluetoothClockRecovery.ActiveFrequencyHopping); }
        }

        /// <summary>
        /// Read from BtKind through DoInvoke.
        /// </summary>
        public bool IsAddressProgrammedCorrectly => InvokeServices.DoInvoke(() => BtKind.IsBluetoothAddressProgrammedCorrectly);

        /// <summary>
        /// Builds a new known-device list on every read.
        /// </summary>
        public IBluetoothDeviceInfoCollection KnownDevices
        {
            get
            {
                return InvokeServices.DoInvoke(() => new BluetoothKnownDeviceList());
                
            }
        }
        #endregion
    }
}
