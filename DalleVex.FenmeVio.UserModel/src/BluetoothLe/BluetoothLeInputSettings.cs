/*
 * Exposes Bluetooth LE input settings on top of the shared BluetoothLeSettings base and adds a
 * connected-profile setting limited to A2DP and HFP. ConnectStatus combines that profile with the
 * IsConnecting flag. The report serializer writes the base entries first, then the paired address,
 * the connected profile and, for HFP only, the unicast voice sample rate.
 */
namespace DalleVex.FenmeVio.UserModel.BluetoothLe
{
    using DalleVex.API;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.FenmeVio.UserModel.Reports;
    using DalleVex.Core;
    using DalleVex.Om.Common;

    using Reports = DalleVex.FenmeVio.Reports;
    public class BluetoothLeInputSettings : BluetoothLeSettings, IBluetoothLeInputSettings
    {
        private readonly BluetoothLeInputKind _input;
        public BluetoothLeInputSettings(SignalPathSetupContext context) : base(context, "Input")
        {
            _input = context.BluetoothLeInput;
            // IncludeProfile is passed along with the active profile and accepts only A2dp and
            // Hfp; any other value reads as Disconnected in ConnectStatus.
            ConnectedSetting = new EnumSetting<BleProfile>(context.ActiveBleProfile, IncludeProfile);
        }

        public EnumSetting<BleProfile> ConnectedSetting { get; }
        public override BleConnectStatus ConnectStatus
        {
            get
            {
                switch (ConnectedSetting.Value)
                {
                    case BleProfile.A2dp:
                        // For example, A2dp with IsConnecting true yields ConnectingA2dp, and with
                        // IsConnecting false it yields ConnectedA2dp.
                        return IsConnecting.Value ? BleConnectStatus.ConnectingA2dp : BleConnectStatus.ConnectedA2dp;
                    case BleProfile.Hfp:
                        return IsConnecting.Value ? BleConnectStatus.ConnectingHfp : BleConnectStatus.ConnectedHfp;
                    default :
                        return BleConnectStatus.Disconnected;
                }
            }
        }

        public IBoolKind_ReadOnly IsActiveConnector => _input.IsActiveConnector;
        public IBoolKind_ReadOnly IsConnectEnabled => _input.IsConnectEnabled;

        public BleSampleRate UnicastVoiceSampleRate
        {
            get { return UnicastVoiceSettings.SampleRateSetting.Value; }

            set { UnicastVoiceSettings.SampleRateSetting.Value = value; }
        }

        private bool IncludeProfile(BleProfile profile)
        {
            switch (profile)
            {
                case BleProfile.A2dp:
                case BleProfile.Hfp:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Declared with new, so it hides the base method rather than overriding it; a call made
        /// through a BluetoothLeSettings reference runs only the base version.
        /// </summary>
        public new void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            var connectedString = "Disconnected";
            // Only HFP gets a localized profile name, and every other profile, A2DP included, is
            // reported as Disconnected.
            if (ConnectedProfile.Value == BleProfile.Hfp) { connectedString = ResourceService.GetString(ConnectedProfile.Value); }

            // A null or empty paired address is reported as None.
            var addressValue = string.IsNullOrEmpty(PairedAddressSetting.Text) ? "None" : PairedAddressSetting.Text;
            section.AddSetting(Reports.ReportLabel.PairedDevice, null, addressValue, Reports.ReportLabel.PairedDevice + FieldIdentifier);
            section.AddSetting(Reports.ReportLabel.ConnectedProfile, null, connectedString, Reports.ReportLabel.ConnectedProfile + FieldIdentifier);
            if (ConnectedProfile.Value == BleProfile.Hfp)
            {
                section.AddSetting(Reports.ReportLabel.UnicastVoiceSampleRate, UnicastVoiceSettings.SampleRateSetting);
            }
        }

        public override void Dispose()
        {
            base.Dispose();
            ConnectedSetting?.Dispose();
        }
    }
}
