/*
 * Wraps the unicast music values of a state kind (latency, sample rate, frame duration and QoS
 * set) in setting objects and exposes them as typed properties that read and write through those
 * settings. The QoS set is read-only and exposed only as text. Being a MarshalByRefObject, an
 * instance is passed by reference across application domain boundaries. SerializeReportSettings
 * writes the four values into a report section.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Core;
using System;
using System.Text;
using ReportLabel = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.BluetoothLe
{
    public class BluetoothLeUnicastMusicSettings : MarshalByRefObject, IBluetoothLeUnicastMusic
    {
        public BluetoothLeUnicastMusicSettings(BluetoothLeUnicastMusicSettingsKind settings)
        {
            // No filter is passed to any of these settings, unlike the voice class, which
            // restricts its sample rate.
            LatencySetting = new EnumSetting<BleUCastMusicLatency>(settings.LatencyProfile);
            SampleRateSetting = new EnumSetting<BleSampleRate>(settings.SampleRate);
            FrameDurationSetting = new EnumSetting<BleFrameDuration>(settings.FrameDuration);
            QosSetReading = new StringReadOnlySetting(settings.QosSet);
        }

        public EnumSetting<BleUCastMusicLatency> LatencySetting { get; }

        public EnumSetting<BleSampleRate> SampleRateSetting { get; }

        public EnumSetting<BleFrameDuration> FrameDurationSetting { get; }

        public StringReadOnlySetting QosSetReading { get; }

        public BleSampleRate SampleRate
        {
            get => SampleRateSetting.Value;
            set
            {
                SampleRateSetting.Value = value;
            }
        }

        public BleFrameDuration FrameDuration
        {
            get => FrameDurationSetting.Value;
            set
            {
                FrameDurationSetting.Value = value;
            }
        }

        public BleUCastMusicLatency Latency
        {
            get => LatencySetting.Value;
            set
            {
                LatencySetting.Value = value;
            }
        }

        /// <summary>
        /// Has no setter; the QoS set comes only from the state kind.
        /// </summary>
        public string QoSSet
        {
            get
            {
                return QosSetReading.Text;
            }
        }

        /// <summary>
        /// Disposes all four settings built in the constructor, skipping any that are null.
        /// </summary>
        public void Dispose()
        {
            LatencySetting?.Dispose();
            SampleRateSetting?.Dispose();
            FrameDurationSetting?.Dispose();
            QosSetReading?.Dispose();
        }

        /// <summary>
        /// Entries go out in the order sample rate, frame duration, latency, QoS; the three enum
        /// values are turned into display strings through ResourceService, while the QoS entry gets
        /// the setting object itself.
        /// </summary>
        public void SerializeReportSettings(ReportSection section)
        {
            section.AddSetting(ReportLabel.SampleRate, ResourceService.GetString(SampleRateSetting.Value));
            section.AddSetting(ReportLabel.FrameDuration, ResourceService.GetString(FrameDurationSetting.Value));
            section.AddSetting(ReportLabel.Latency, ResourceService.GetString(LatencySetting.Value));
            section.AddSetting(ReportLabel.QoSSettings, QosSetReading);
        }
    }
}
