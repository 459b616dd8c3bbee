/*
 * Wraps each value of a BluetoothLeBroadcastSettingsKind in a setting object and exposes each
 * through a plain property that reads and writes that setting's Value, so every change lands in
 * the kind. Only the broadcast code is checked on the way in, by ValidateBroadcastCode. Dispose
 * releases every setting object the constructor made, and SerializeReportSettings writes a few of
 * them to a report section.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Core;
using System;
using ReportLabel = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.BluetoothLe
{
    /// <summary>
    /// The LE audio broadcast settings of a signal path: whether the broadcast is public and
    /// encrypted (with its broadcast code), its id, the stream's audio settings and presentation
    /// delay; the QoS set is read-only and comes from the kind.
    /// </summary>
    public class BluetoothLeBroadcastSettings : MarshalByRefObject, IBluetoothLeBroadcast, IDisposable
    {
        /// <summary>
        /// Every setting is bound to the matching value of the given kind; the QoS set is wrapped
        /// read-only, so QoSSet has no setter.
        /// </summary>
        public BluetoothLeBroadcastSettings(BluetoothLeBroadcastSettingsKind settings)
        {
            PublicBroadcastSetting = new BoolSetting(settings.PublicBroadcast);
            EncryptedSetting = new BoolSetting(settings.Encrypted);
            IdSetting = new IntSetting(settings.Id);
            // The code setting is given ValidateBroadcastCode as its check.
            BroadcastCodeSetting = new StringSetting(settings.BroadcastCode, ValidateBroadcastCode);
            SampleRateSetting = new EnumSetting<BleSampleRate>(settings.SampleRate);
            FrameDurationSetting = new EnumSetting<BleFrameDuration>(settings.FrameDuration);
            AudioQualitySetting = new EnumSetting<BleAudioQuality>(settings.AudioQuality);
            LatencySetting = new EnumSetting<BleAuracastLatency>(settings.LatencyProfile);
            PresentationDelaySetting = new IntSetting(settings.PresentationDelay);
            AudioChannelsSetting = new EnumSetting<BleAudioChannels>(settings.AudioChannels);
            QosSetReading = new StringReadOnlySetting(settings.QosSet);
        }

        public BoolSetting PublicBroadcastSetting { get; }
        public BoolSetting EncryptedSetting { get; }
        public IntSetting IdSetting { get; }
        public StringSetting BroadcastCodeSetting { get; }
        public EnumSetting<BleSampleRate> SampleRateSetting { get; }
        public EnumSetting<BleFrameDuration> FrameDurationSetting { get; }
        public EnumSetting<BleAudioQuality> AudioQualitySetting { get; }
        public EnumSetting<BleAuracastLatency> LatencySetting { get; }
        public IntSetting PresentationDelaySetting { get; }
        public EnumSetting<BleAudioChannels> AudioChannelsSetting { get; }
        public StringReadOnlySetting QosSetReading { get; }

        /// <summary>A broadcast code longer than 16 characters is refused.</summary>
        private static string ValidateBroadcastCode(string code)
        {
            // A null code passes; a code one character longer than MaxBroadcastCodeLength throws
            // InvalidParameter, and a code of exactly that length is returned as it is.
            if (code != null && code.Length > BluetoothLeBroadcastSettingsKind.MaxBroadcastCodeLength)
                throw ApiExtensions.MakeException(APError.InvalidParameter);
            return code;
        }

        /// <summary>
        /// Marked Obsolete without error, so callers still compile, with a warning.
        /// </summary>
        [Obsolete("This property has been replaced by PublicBroadcast", false)]
        public bool EnablePrivate
        {
            // EnablePrivate is the inverse of PublicBroadcast and keeps no value of its own:
            // setting it to true writes false to PublicBroadcastSetting.
            get => !PublicBroadcast;
            set => PublicBroadcast = !value;
        }

        /// <summary>
        /// This and the properties below only read and write their setting's Value and hold nothing
        /// themselves.
        /// </summary>
        public bool PublicBroadcast
        {
            get => PublicBroadcastSetting.Value;
            set => PublicBroadcastSetting.Value = value;
        }

        public bool Encrypted
        {
            get => EncryptedSetting.Value;
            set => EncryptedSetting.Value = value;
        }

        public int Id
        {
            get => IdSetting.Value;
            set => IdSetting.Value = value;
        }

        public string BroadcastCode
        {
            get => BroadcastCodeSetting.Value;
            set => BroadcastCodeSetting.Value = value;
        }

        public BleSampleRate SampleRate
        {
            get => SampleRateSetting.Value;
            set => SampleRateSetting.Value = value;
        }

        public BleFrameDuration FrameDuration
        {
            get => FrameDurationSetting.Value;
            set => FrameDurationSetting.Value = value;
        }

        public BleAudioQuality AudioQuality
        {
            get => AudioQualitySetting.Value;
            set => AudioQualitySetting.Value = value;
        }

        public BleAuracastLatency LatencyProfile
        {
            get => LatencySetting.Value;
            set => LatencySetting.Value = value;
        }

        public int PresentationDelay
        {
            get => PresentationDelaySetting.Value;
            set => PresentationDelaySetting.Value = value;
        }

        public BleAudioChannels AudioChannels
        {
            get => AudioChannelsSetting.Value;
            set => AudioChannelsSetting.Value = value;
        }

        /// <summary>
        /// Returns the read-only setting's Text; this class offers no way to change it.
        /// </summary>
        public string QoSSet => QosSetReading.Text;

        /// <summary>
        /// Disposes all eleven setting objects that the constructor always makes, in the order they
        /// were made.
        /// </summary>
        public void Dispose()
        {
            PublicBroadcastSetting?.Dispose();
            EncryptedSetting?.Dispose();
            IdSetting?.Dispose();
            BroadcastCodeSetting?.Dispose();
            SampleRateSetting?.Dispose();
            FrameDurationSetting?.Dispose();
            AudioQualitySetting?.Dispose();
            LatencySetting?.Dispose();
            PresentationDelaySetting?.Dispose();
            AudioChannelsSetting?.Dispose();
            QosSetReading?.Dispose();
        }

        /// <summary>As the unicast settings: rates, durations and latency as resource strings, the QoS set as the setting itself.</summary>
        public void SerializeReportSettings(ReportSection section)
        {
            // Only sample rate, frame duration, latency and the QoS set are written; the first
            // three are turned into text with ResourceService.GetString, so the report shows their
            // resource strings.
            section.AddSetting(ReportLabel.SampleRate, ResourceService.GetString(SampleRateSetting.Value));
            section.AddSetting(ReportLabel.FrameDuration, ResourceService.GetString(FrameDurationSetting.Value));
            section.AddSetting(ReportLabel.Latency, ResourceService.GetString(LatencySetting.Value));
            section.AddSetting(ReportLabel.QoSSettings, QosSetReading);
        }
    }
}
