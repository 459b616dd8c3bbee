using System;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Why the Bluetooth module cannot give a signal path's input or output its profile now; None when it can.</summary>
    [Flags]
    public enum BluetoothProfileValidFlags
    {
        None = 0,
        /// <summary>The module's profile set has no such profile for this direction (or it is switched off).</summary>
        ProfileNotEnabled = 1,
        /// <summary>The profile's link to the device is not open.</summary>
        NotConnected = 2,
        /// <summary>The module's firmware must be updated first.</summary>
        FirmwareUpgradeNeeded = 4,
    }

    /// <summary>What a signal path's Bluetooth profile is.</summary>
    public static class BluetoothProfileExtensions
    {
        public static bool IsHfp(this BluetoothProfile profile)
        {
            return profile == BluetoothProfile.HFPAudioGateway || profile == BluetoothProfile.HFPHandsFree || profile == BluetoothProfile.Hfp;
        }

        public static bool IsHsp(this BluetoothProfile profile)
        {
            return profile == BluetoothProfile.HSPAudioGateway || profile == BluetoothProfile.HSPHeadset || profile == BluetoothProfile.Hsp;
        }

        public static bool IsA2dp(this BluetoothProfile profile)
        {
            return profile == BluetoothProfile.A2DPSource || profile == BluetoothProfile.A2DPSink || profile == BluetoothProfile.A2dp || profile == BluetoothProfile.BluetoothProfile_A2dp;
        }

        /// <summary>The audio a profile carries: A2DP, HFP or HSP (AVRCP carries none).</summary>
        public static BluetoothAudioProfile ToAudioProfile(this BluetoothProfile profile)
        {
            return profile.IsA2dp() ? BluetoothAudioProfile.A2DP : profile.IsHfp() ? BluetoothAudioProfile.HFP : profile.IsHsp() ? BluetoothAudioProfile.HSP : BluetoothAudioProfile.None;
        }
    }
}
