/*
 * Exposes a Bluetooth connect sequence step's settings through the public API interfaces by
 * reading and writing values under the step model's ConnectSettings. Property accessors and the
 * public Enable/Is methods all run their work inside InvokeServices.DoInvoke. Codec settings are
 * reached through the nested ConnectStepCodecSettings wrapper, which is built anew on each
 * CodecSettings read. That wrapper in turn creates one per-codec wrapper per request by mapping an
 * a2dp_codec_type to the matching branch of the codec settings collection. The per-codec wrappers
 * switch flag values such as sample rates, channel modes and MPEG versions on or off through
 * UpdateSettingValue and test them with HasFlag.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.BT;
using DalleVex.Common;
using DalleVex.Om;
using DalleVex.Om.Bluetooth2;
using DalleVex.Om.Statebase.Statevars.Concrete;
using System;
using System.Collections.Generic;
using APAPI = DalleVex.API;


namespace DalleVex.FenmeVio.UserModel
{
    internal class ConnectBluetoothDeviceStep : BaseSequenceStep<ConnectBluetoothDeviceStepKind>, IConnectBluetoothDeviceStep
    {
        /// <summary>
        /// Step and the collection go to the base class; every property below reaches the model
        /// through the Step it exposes.
        /// </summary>
        public ConnectBluetoothDeviceStep(ConnectBluetoothDeviceStepKind step, SequenceStepCollectionKind stepCollection) : base(step, stepCollection) { }

        /// <summary>
        /// The integer is passed through unchanged; no unit conversion or range check happens here.
        /// </summary>
        public int ScanDuration
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.ScanDuration.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.ScanDuration.Value = value);
        }

        public bool FindAllDevicesInInquiry
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.InquiryFilterSettings.FindAllDevices.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.InquiryFilterSettings.FindAllDevices.Value = value);
        }

        public int MaxDevicesInInquiry
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.InquiryFilterSettings.MaxDevices.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.InquiryFilterSettings.MaxDevices.Value = value);
        }

        public string InquiryDeviceClass
        {
            // X6 gives uppercase hex padded to at least six digits: 0x1F00 reads back as "001F00",
            // and a stored -1 reads back as "FFFFFFFF", because six is a minimum width.
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.InquiryFilterSettings.DeviceClass.Value.ToString("X6"));
            set => InvokeServices.DoInvoke(() =>
            {
                // HexNumber accepts bare hex digits with optional surrounding whitespace, so
                // "240404" parses but "0x240404" fails, and so does null. Up to eight digits fit,
                // with "FFFFFFFF" becoming -1; a ninth digit overflows and fails.
                if (int.TryParse(value, System.Globalization.NumberStyles.HexNumber, null, out var deviceClass))
                {
                    Step.ConnectSettings.InquiryFilterSettings.DeviceClass.Value = deviceClass;
                }
                else
                {
                    // The model value is assigned only after a successful parse, so invalid text
                    // leaves the stored device class as it was and reports the API error instead.
                    throw APAPI.ApiExtensions.MakeException(APAPI.APError.XmlDocument_InvalidFormat);
                }
            });
        }

        public APAPI.BluetoothDeviceAutoConnectType ConnectType
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.ConnectType.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.ConnectType.Value = value);
        }

        public bool SelectFirstDevice
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.SelectFirstDevice.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.SelectFirstDevice.Value = value);
        }

        /// <summary>
        /// Backed by ConnectSettings.Address, which is a different model field from the one behind
        /// SpecificAddress.
        /// </summary>
        public string PartialAddress
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.Address.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.Address.Value = value);
        }

        public bool PinRequired
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.PinRequired.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.PinRequired.Value = value);
        }

        public string Pin
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.Pin.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.Pin.Value = value);
        }

        public bool ForcePairing
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.ForcePairing.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.ForcePairing.Value = value);
        }

        public APAPI.BluetoothConnectProfile Profile
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.Profile.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.Profile.Value = value);
        }


        // legacy settings provided as weak API: dotnet uses new interface CodecSettings to access Bluetooth codec settings    
        public APAPI.BluetoothA2dpSampleRate A2dpSampleRate
        {
            // No single value field backs this property; it goes through LegacyApiSampleRateValue
            // on the codec collection, which does any translation between the legacy enum and the
            // per-codec settings.
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.CodecSettings.LegacyApiSampleRateValue);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.CodecSettings.LegacyApiSampleRateValue = value);
        }

        public APAPI.BluetoothSbcChannelMode SbcChannelMode
        {
            // The getter converts the model's SBC channel mode with ToChannelMode(). The setter
            // converts with the ToChannelMode(false) overload and overwrites the stored value as a
            // whole, rather than going through UpdateSettingValue the way EnableChannelMode does.
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.CodecSettings.Sbc.ChannelMode.Value.ToChannelMode());
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.CodecSettings.Sbc.ChannelMode.Value = value.ToChannelMode(false));
        }

        // legacy settings provided as weak API: dotnet uses new interface CodecSettings to access Bluetooth codec settings    
        public APAPI.BluetoothA2dpCodec A2dpCodec
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.CodecSettings.LegacyApiCodecValue);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.CodecSettings.LegacyApiCodecValue = value);
        }


        public APAPI.IBluetoothCodecSettings CodecSettings
        {
            // Each read wraps Step.ConnectSettings.CodecSettings in a new
            // ConnectStepCodecSettings, so two reads never return the same instance and a
            // reference comparison between them fails.
            get => InvokeServices.DoInvoke(() =>
            {
                return new ConnectStepCodecSettings(Step.ConnectSettings.CodecSettings);
            });
        }

        public string SpecificAddress
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.SpecificAddress.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.SpecificAddress.Value = value);
        }

        public string DeviceAddressVariable
        {
            get => InvokeServices.DoInvoke(() => Step.ConnectSettings.DeviceAddressVariable.Value);
            set => InvokeServices.DoInvoke(() => Step.ConnectSettings.DeviceAddressVariable.Value = value);
        }


        
        /// <summary>
        /// Adapts the step's codec settings collection to IBluetoothCodecSettings, handing out one
        /// typed wrapper per codec.
        /// </summary>
        internal class ConnectStepCodecSettings : BluetoothCodecSettingsBase, APAPI.IBluetoothCodecSettings
        {
            public ConnectStepCodecSettings(BluetoothCodecSettingsCollectionKind settings) : base(settings)
            {
            }

            /// <summary>
            /// Lists five codec models in a fixed order (SBC, aptX, aptX Low Latency, AAC, aptX
            /// HD), each a new wrapper built by GetCodecSettings.
            /// </summary>
            protected override IEnumerable<BluetoothCodecModel> GetCodecModels()
            {
                return new BluetoothCodecModel[]
                {
                    GetCodecSettings(a2dp_codec_type.SBC),
                    GetCodecSettings(a2dp_codec_type.APTX),
                    GetCodecSettings(a2dp_codec_type.APTX_LL),
                    GetCodecSettings(a2dp_codec_type.AAC),
                    GetCodecSettings(a2dp_codec_type.APTX_HD),
                };
            }


            /// <summary>
            /// The codec type stored on Settings.Sbc picks the GetCodecSettings branch. The cast
            /// succeeds only when that branch yields a wrapper implementing the SBC interface; any
            /// other branch throws InvalidCastException. The four properties below follow the same
            /// pattern for their codecs.
            /// </summary>
            public override APAPI.IBluetoothSbcCodecSettings Sbc => (APAPI.IBluetoothSbcCodecSettings)InvokeServices.DoInvoke(() => GetCodecSettings(Settings.Sbc.CodecType));

            public override APAPI.IBluetoothAptxCodecSettings Aptx => (APAPI.IBluetoothAptxCodecSettings)InvokeServices.DoInvoke(() => GetCodecSettings(Settings.Aptx.CodecType));

            public override APAPI.IBluetoothAptxLowLatencyCodecSettings AptxLowLatency => (APAPI.IBluetoothAptxLowLatencyCodecSettings)InvokeServices.DoInvoke(() => GetCodecSettings(Settings.AptxLowLatency.CodecType));

            public override APAPI.IBluetoothAptxHdCodecSettings AptxHd => (APAPI.IBluetoothAptxHdCodecSettings)InvokeServices.DoInvoke(() => GetCodecSettings(Settings.AptxHd.CodecType));

            public override APAPI.IBluetoothAacCodecSettings Aac => (APAPI.IBluetoothAacCodecSettings)InvokeServices.DoInvoke(() => GetCodecSettings(Settings.Aac.CodecType));


            /// <summary>
            /// Allocates a new wrapper on every call, giving it both the whole collection and the
            /// codec's own settings branch. A type outside the five listed cases throws
            /// ArgumentOutOfRangeException.
            /// </summary>
            private BluetoothCodecModel GetCodecSettings(a2dp_codec_type codecType)
            {
                switch (codecType)
                {
                    case a2dp_codec_type.SBC: return new ConnectStepSbcCodecSettings(Settings, Settings.Sbc);
                    case a2dp_codec_type.APTX: return new ConnectStepAptxCodecSettings(Settings, Settings.Aptx);
                    case a2dp_codec_type.APTX_LL: return new ConnectStepAptxLowLatencyCodecSettings(Settings, Settings.AptxLowLatency);
                    case a2dp_codec_type.AAC: return new ConnectStepAacCodecSettings(Settings, Settings.Aac);
                    case a2dp_codec_type.APTX_HD: return new ConnectStepAptxHdCodecSettings(Settings, Settings.AptxHd);
                    default: throw new ArgumentOutOfRangeException(nameof(codecType));
                }
            }


            /// <summary>
            /// Only the SBC wrapper derives from SbcCodecModelBase; the other codec wrappers derive
            /// directly from BluetoothCodecModel.
            /// </summary>
            private class ConnectStepSbcCodecSettings : SbcCodecModelBase, APAPI.IBluetoothSbcCodecSettings
            {
                /// <summary>
                /// Kept as the concrete SBC settings type so SampleFreq and ChannelMode can be
                /// reached without casting.
                /// </summary>
                private readonly SbcCodecSettingsKind _settings;

                public ConnectStepSbcCodecSettings(BluetoothCodecSettingsCollectionKind collection, SbcCodecSettingsKind settings) : base(collection, settings)
                {
                    _settings = settings;
                }
                /// <summary>
                /// ToSbc converts the API sample rate into the model's flag value, and
                /// UpdateSettingValue applies the enabled state to SampleFreq.
                /// </summary>
                public void EnableSampleRate(APAPI.BluetoothSbcSampleRate rate, bool enabled) => InvokeServices.DoInvoke(() =>
                 {
                     UpdateSettingValue(rate.ToSbc(), enabled, _settings.SampleFreq);
                 });
                

                /// <summary>
                /// HasFlag is true only when every bit of the converted rate is set in the stored
                /// value, so any value that converted to zero would always report as enabled.
                /// </summary>
                public bool IsSampleRateEnabled(APAPI.BluetoothSbcSampleRate rate) => InvokeServices.DoInvoke(() => _settings.SampleFreq.Value.HasFlag(rate.ToSbc()));

                /// <summary>
                /// Same pattern as EnableSampleRate, applied to the ChannelMode setting after
                /// ToChannelMode converts the API value.
                /// </summary>
                public void EnableChannelMode(APAPI.BluetoothSbcChannelMode channelMode, bool enabled) => InvokeServices.DoInvoke(() =>
                 {
                     UpdateSettingValue(channelMode.ToChannelMode(), enabled, _settings.ChannelMode);
                 });

                public bool IsChannelModeEnabled(APAPI.BluetoothSbcChannelMode channelMode) => InvokeServices.DoInvoke(() => _settings.ChannelMode.Value.HasFlag(channelMode.ToChannelMode()));


                /// <summary>
                /// Joins the sample rate part and the channel mode part with ", ", where each part
                /// comes from GetDescription queried through the matching Is...Enabled predicate.
                /// </summary>
                public override string Description => InvokeServices.DoInvoke(() => $"{GetDescription<APAPI.BluetoothSbcSampleRate>(IsSampleRateEnabled)}, {GetDescription<APAPI.BluetoothSbcChannelMode>(IsChannelModeEnabled)}");

            }

            /// <summary>
            /// Covers aptX sample rates only, with no channel mode setting.
            /// </summary>
            private class ConnectStepAptxCodecSettings : BluetoothCodecModel, APAPI.IBluetoothAptxCodecSettings
            {
                private readonly AptxCodecSettingsKind _settings;

                public ConnectStepAptxCodecSettings(BluetoothCodecSettingsCollectionKind settingsCollection, AptxCodecSettingsKind settings) : base(settingsCollection, settings)
                {
                    _settings = settings;
                }
                /// <summary>
                /// ToRate converts the API rate into the model flag, and UpdateSettingValue applies
                /// the enabled state to SampleFreq.
                /// </summary>
                public void EnableSampleRate(APAPI.BluetoothAptxSampleRate rate, bool enabled) => InvokeServices.DoInvoke(() =>
                {
                    UpdateSettingValue(rate.ToRate(), enabled, _settings.SampleFreq);
                });

                public bool IsSampleRateEnabled(APAPI.BluetoothAptxSampleRate rate) => InvokeServices.DoInvoke(() => _settings.SampleFreq.Value.HasFlag(rate.ToRate()));


                /// <summary>
                /// Built only from the sample rates reported as enabled by IsSampleRateEnabled.
                /// </summary>
                public override string Description => InvokeServices.DoInvoke(() => $"{GetDescription<APAPI.BluetoothAptxSampleRate>(IsSampleRateEnabled)}");
            }

            /// <summary>
            /// Same shape as the aptX wrapper, but bound to the low latency settings branch and its
            /// own sample rate enum.
            /// </summary>
            private class ConnectStepAptxLowLatencyCodecSettings : BluetoothCodecModel, APAPI.IBluetoothAptxLowLatencyCodecSettings
            {
                private readonly AptxLowLatencyCodecSettingsKind _settings;

                public ConnectStepAptxLowLatencyCodecSettings(BluetoothCodecSettingsCollectionKind settingsCollection, AptxLowLatencyCodecSettingsKind settings) : base(settingsCollection, settings)
                {
                    _settings = settings;
                }

                public void EnableSampleRate(APAPI.BluetoothAptxLowLatencySampleRate rate, bool enabled) => InvokeServices.DoInvoke(() =>
                {
                    UpdateSettingValue(rate.ToRate(), enabled, _settings.SampleFreq);
                });

                /// <summary>
                /// True only when all bits of the converted rate are present in SampleFreq.
                /// </summary>
                public bool IsSampleRateEnabled(APAPI.BluetoothAptxLowLatencySampleRate rate) => InvokeServices.DoInvoke(() => _settings.SampleFreq.Value.HasFlag(rate.ToRate()));

                public override string Description => InvokeServices.DoInvoke(() => $"{GetDescription<APAPI.BluetoothAptxLowLatencySampleRate>(IsSampleRateEnabled)}");

            }

            /// <summary>
            /// Same shape as the aptX wrapper, but bound to the aptX HD settings branch and its own
            /// sample rate enum.
            /// </summary>
            private class ConnectStepAptxHdCodecSettings : BluetoothCodecModel, APAPI.IBluetoothAptxHdCodecSettings
            {
                private readonly AptxHdCodecSettingsKind _settings;

                public ConnectStepAptxHdCodecSettings(BluetoothCodecSettingsCollectionKind settingsCollection, AptxHdCodecSettingsKind settings) : base(settingsCollection, settings)
                {
                    _settings = settings;
                }

                public void EnableSampleRate(APAPI.BluetoothAptxHdSampleRate rate, bool enabled) => InvokeServices.DoInvoke(() =>
                {
                    UpdateSettingValue(rate.ToRate(), enabled, _settings.SampleFreq);
                });

                /// <summary>
                /// True only when all bits of the converted rate are present in SampleFreq.
                /// </summary>
                public bool IsSampleRateEnabled(APAPI.BluetoothAptxHdSampleRate rate) => InvokeServices.DoInvoke(() => _settings.SampleFreq.Value.HasFlag(rate.ToRate()));

                public override string Description => InvokeServices.DoInvoke(() => $"{GetDescription<APAPI.BluetoothAptxHdSampleRate>(IsSampleRateEnabled)}");

            }


            /// <summary>
            /// Adds a variable bit rate switch and MPEG version flags; unlike the other codec
            /// wrappers, it has no sample rate methods.
            /// </summary>
            private class ConnectStepAacCodecSettings : BluetoothCodecModel, APAPI.IBluetoothAacCodecSettings
            {
                private readonly AacCodecSettingsKind _settings;

                public ConnectStepAacCodecSettings(BluetoothCodecSettingsCollectionKind settingsCollection, AacCodecSettingsKind settings) : base(settingsCollection, settings)
                {
                    _settings = settings;
                }

                /// <summary>
                /// A plain boolean read and written directly on the AAC settings, not a flag set.
                /// </summary>
                public bool VariableBitRate
                {
                    get => InvokeServices.DoInvoke(() => _settings.VariableBitRate.Value);
                    set => InvokeServices.DoInvoke(() => _settings.VariableBitRate.Value = value);
                }

                /// <summary>
                /// ToMpegType converts the API version into the model flag, and UpdateSettingValue
                /// applies the enabled state to MpegType.
                /// </summary>
                public void EnableMpegVersion(APAPI.BluetoothAacMpegVersion mpeg, bool enabled) => InvokeServices.DoInvoke(() =>
                {
                    UpdateSettingValue(mpeg.ToMpegType(), enabled, _settings.MpegType);
                });

                /// <summary>
                /// True only when all bits of the converted version are present in MpegType.
                /// </summary>
                public bool IsMpegVersionEnabled(APAPI.BluetoothAacMpegVersion mpeg) => InvokeServices.DoInvoke(() => _settings.MpegType.Value.HasFlag(mpeg.ToMpegType()));

                /// <summary>
                /// Returns the model's own Description rather than building one with GetDescription
                /// as the other wrappers do.
                /// </summary>
                public override string Description => InvokeServices.DoInvoke(() => _settings.Description);
            }
        }
    }
}
