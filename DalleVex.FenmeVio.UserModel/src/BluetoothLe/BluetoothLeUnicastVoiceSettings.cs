/*
 * Wraps the unicast voice values of a state kind (sample rate, frame duration and read-only QoS
 * set) in setting objects behind typed properties. Unlike the music settings it has no latency,
 * and it limits sample rate to 16000 and 32000 in two places: as the setting's filter and as a
 * check in the SampleRate setter. A rejected rate is reported through ErrorService and leaves the
 * stored value unchanged. Report serialization writes sample rate, frame duration and QoS set.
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
    public class BluetoothLeUnicastVoiceSettings : MarshalByRefObject, IBluetoothLeUnicastVoice
    {
        public BluetoothLeUnicastVoiceSettings(BluetoothLeUnicastVoiceSettingsKind settings)
        {
            // The filter limits the sample rates this setting offers to those
            // IncludeSampleRateVoice accepts.
            SampleRateSetting = new EnumSetting<BleSampleRate>(settings.SampleRate, IncludeSampleRateVoice);
            FrameDurationSetting = new EnumSetting<BleFrameDuration>(settings.FrameDuration);
            QosSetReading = new StringReadOnlySetting(settings.QosSet);
        }

        /// <summary>
        /// Only F16000 and F32000 pass; F24000, F48000 and any other value fall through to false.
        /// </summary>
        private bool IncludeSampleRateVoice(BleSampleRate sampleRate)
        {
            switch (sampleRate)
            {
                case BleSampleRate.F16000:
                case BleSampleRate.F32000:
                    return true;
                case BleSampleRate.F24000:
                case BleSampleRate.F48000:
                default: 
                    return false;
            }
        }

        public EnumSetting<BleSampleRate> SampleRateSetting { get; }

        public EnumSetting<BleFrameDuration> FrameDurationSetting { get; }

        public StringReadOnlySetting QosSetReading { get; }

        public BleSampleRate SampleRate
        {
            get => SampleRateSetting.Value;
            set
            {
                // The same filter guards direct writes: assigning F48000 reports an error and
                // returns without storing, so the previous rate stays; assigning F16000 is stored.
                if (!IncludeSampleRateVoice(value))
                {
                    ErrorService.ReportError(APError.UnalignedArrayIndex, false); 
                    return;   
                }
                SampleRateSetting.Value = value;
            }
        }

        /// <summary>
        /// Frame duration has no filter and is written through unchecked.
        /// </summary>
        public BleFrameDuration FrameDuration
        {
            get => FrameDurationSetting.Value;
            set
            {
                FrameDurationSetting.Value = value;
            }
        }

        public string QosSet
        {
            get
            {
                return QosSetReading.Text;
            }
        }

        /// <summary>
        /// Disposes the three settings built in the constructor, skipping any that are null.
        /// </summary>
        public void Dispose()
        {
            SampleRateSetting?.Dispose();
            FrameDurationSetting?.Dispose();
            QosSetReading?.Dispose();
        }

        /// <summary>
        /// Same order as the music report but without a latency entry; enum values are turned into
        /// display strings, and the QoS entry gets the setting object.
        /// </summary>
        public void SerializeReportSettings(ReportSection section)
        {
            section.AddSetting(ReportLabel.SampleRate, ResourceService.GetString(SampleRateSetting.Value));
            section.AddSetting(ReportLabel.FrameDuration, ResourceService.GetString(FrameDurationSetting.Value));
            section.AddSetting(ReportLabel.QoSSettings, QosSetReading);
        }
    }
}
