/*
 * Exposes the output side of a Bluetooth LE signal path by wrapping the context's output kind in
 * setting objects for the active profile, the default volume and whether that volume is applied.
 * Broadcast start and stop are refused in demo mode and otherwise go to the base class's
 * BroadcastAsync. The broadcast, unicast music and unicast voice configurations are handed out as
 * interface views of objects held by the base class. The plain properties read and write straight
 * through the wrapped settings. Report serialization writes the base settings, then the paired
 * device and connection type, then only the active mode's configuration, then the default-volume
 * fields.
 */
using DalleVex.API;
using DalleVex.FenmeVio;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Core;
using DalleVex.Om.Common;
using System.Text;

namespace DalleVex.FenmeVio.UserModel.BluetoothLe
{
    public class BluetoothLeOutputSettings : BluetoothLeSettings, IBluetoothLeOutputSettings
    {
        /// <summary>
        /// Output kind taken from the context once in the constructor; IsInputBluetooth and the
        /// default-volume settings are built from it.
        /// </summary>
        readonly BluetoothLeOutputKind _bleOutputKind;

        public BluetoothLeOutputSettings(SignalPathSetupContext context) 
                : base(context, "Output")
        {
            _bleOutputKind = context.BluetoothLeOutput;
            // The profile setting is given IncludeProfile as a filter, so it offers only the
            // profiles that method accepts.
            ConnectedSetting = new EnumSetting<Core.BleProfile>(context.ActiveBleProfile, IncludeProfile);
            DefaultVolumeSetting = new IntSetting(_bleOutputKind.DefaultVolume);
            SetDefaultVolumeSetting = new BoolSetting(_bleOutputKind.SetDefaultVolume);
        }

        public IBoolKind_ReadOnly IsInputBluetooth 
        {
            get { return _bleOutputKind.IsInputBluetooth; }
        }
            
        public EnumSetting<Core.BleProfile> ConnectedSetting { get; }

        public IntSetting DefaultVolumeSetting { get; }

        public BoolSetting SetDefaultVolumeSetting { get; }   
        
        /// <summary>
        /// Accepts Disconnected and the three source profiles; any other profile value is excluded.
        /// </summary>
        private bool IncludeProfile(Core.BleProfile profile)
        {
            switch (profile)
            {
                case Core.BleProfile.Disconnected:
                case Core.BleProfile.BroadcastSource:
                case Core.BleProfile.UnicastMusicSource:
                case Core.BleProfile.UnicastVoiceSource:
                    return true;
                default:
                    return false;
            }
        }

        public void StartBroadcast()
        {
            // The demo-mode check throws before BroadcastAsync is reached, so no broadcast call is
            // made in demo mode.
            if (OmManager.Instance.IsDemoMode)
            {
                throw ApiExtensions.MakeException(APError.CannotPerformInDemoMode);
            }
            BroadcastAsync(true);
        }

        public void StopBroadcast()
        {
            if (OmManager.Instance.IsDemoMode)
            {
                throw ApiExtensions.MakeException(APError.CannotPerformInDemoMode);
            }
            // Stop mirrors start, passing false where StartBroadcast passes true.
            BroadcastAsync(false);
        }

        public IBluetoothLeBroadcast BroadcastConfig
        {
            get
            {
                return BroadcastSettings;
            }
        }

        public IBluetoothLeUnicastMusic UnicastMusicConfig
        {
            get 
            {
                return UnicastMusicSettings;
            }
        }

        public IBluetoothLeUnicastVoice UnicastVoiceConfig
        {
            get
            {
                return UnicastVoiceSettings;
            }
        }
        
        /// <summary>
        /// Reads and writes the wrapped BoolSetting, so this flag and SetDefaultVolumeSetting.Value
        /// always agree.
        /// </summary>
        public bool EnableDefaultVolume
        {
            get => SetDefaultVolumeSetting.Value;
            set
            {
                SetDefaultVolumeSetting.Value = value;
            }
        }

        public int DefaultVolume
        {
            get => DefaultVolumeSetting.Value;
            set
            {
                DefaultVolumeSetting.Value = value;
            }
        }

        /// <summary>
        /// The base is disposed first, then the three settings created in the constructor; the
        /// null-conditional calls skip any that are null.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            ConnectedSetting?.Dispose();
            DefaultVolumeSetting?.Dispose();
            SetDefaultVolumeSetting?.Dispose();
        }

        public void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            // The literal "Disconnected" stays for every profile other than the two unicast ones,
            // including BroadcastSource when IsBroadcastingSetting is false.
            string connectedType = "Disconnected";
            if (ConnectedProfile.Value == Core.BleProfile.UnicastMusicSource || ConnectedProfile.Value == Core.BleProfile.UnicastVoiceSource)
            {
                connectedType = ResourceService.GetString(ConnectedProfile.Value);
            }

            // Checked after the unicast test, so broadcasting wins: with UnicastMusicSource
            // connected and broadcasting on, the report shows the broadcast label.
            if (IsBroadcastingSetting.Value)
            {
                connectedType = ResourceService.GetString(Core.BleProfile.BroadcastSource);
            }

            // A null or empty paired address is reported as "None".
            string deviceAddress = string.IsNullOrEmpty(PairedAddressSetting.Text) ? "None" : PairedAddressSetting.Text;

            // Each entry's key is the label's name with FieldIdentifier appended.
            section.AddSetting(ReportLabel.PairedDevice, null, deviceAddress, ReportLabel.PairedDevice.ToString() + FieldIdentifier);
            section.AddSetting(ReportLabel.BluetoothType, null, connectedType, ReportLabel.BluetoothType.ToString() + FieldIdentifier);
           
            // The same precedence as above picks one subsection: broadcast if broadcasting, else
            // the connected unicast profile's settings, else none.
            if(IsBroadcastingSetting.Value)
            {
                section.AddSetting(ReportLabel.BroadcastName, BroadcastName);
                BroadcastSettings.SerializeReportSettings(section);
            } else if (ConnectedProfile.Value == Core.BleProfile.UnicastMusicSource)
            {
                UnicastMusicSettings.SerializeReportSettings(section);
            } else if (ConnectedProfile.Value == Core.BleProfile.UnicastVoiceSource)
            {
                UnicastVoiceSettings.SerializeReportSettings(section);
            }

            section.AddSetting(ReportLabel.SetDefaultVolume, null, SetDefaultVolumeSetting.Value.ToString(), ReportLabel.SetDefaultVolume.ToString() + FieldIdentifier);
            // The default volume is written only when it is enabled; the enable flag itself is
            // always written.
            if (SetDefaultVolumeSetting.Value)
            {
                section.AddSetting(ReportLabel.DefaultVolume, null, DefaultVolumeSetting.Value.ToString(), ReportLabel.DefaultVolume.ToString() + FieldIdentifier);
            }
        }
    }
}
