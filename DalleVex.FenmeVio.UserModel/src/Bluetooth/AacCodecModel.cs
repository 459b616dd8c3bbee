/*
 * Wraps one AAC codec settings object as an editable model, with MPEG-version flags exposed as
 * toggle items and the variable-bit-rate switch exposed as a BoolSetting. Flag reads and writes
 * run inside InvokeServices.DoInvoke. Dispose unhooks the change handler and releases both
 * wrappers.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Om.Bluetooth2;
using DalleVex.Om.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    public class AacCodecModel : BluetoothCodecModel, IBluetoothAacCodecSettings, IDisposable
    {
        private IEnumerable<CheckableFlaggedEnumSettingBase> _mpegSelections;
        private AacCodecSettingsKind _settings;

        public BoolSetting VbrSetting { get; private set; }

        public AacCodecModel(Om.Statebase.Statevars.Concrete.BluetoothCodecSettingsCollectionKind settingsCollection, Om.Statebase.Statevars.Concrete.AacCodecSettingsKind settings) :
            base(settingsCollection, settings)
        {
            _settings = settings;
            // Subscribed here and removed again in Dispose; the handler itself belongs to the base
            // class.
            _settings.AnyValueChanged += SettingsOnAnyValueChanged;
            VbrSetting = new BoolSetting(settings.VariableBitRate);
        }

        public IEnumerable<CheckableFlaggedEnumSettingBase> MpegSelections
        {
            // GetSelections runs only on the first read, and the sequence it returns is cached
            // until Dispose disposes it and clears the field.
            get { return _mpegSelections ?? (_mpegSelections = GetSelections<BluetoothAacMpegVersion>(EnableMpegVersion, IsMpegVersionEnabled, _settings.MpegType, false)); }
        }

        public void EnableMpegVersion(BluetoothAacMpegVersion mpeg, bool enabled)
        {
            InvokeServices.DoInvoke(() => UpdateSettingValue(mpeg.ToMpegType(), enabled, _settings.MpegType));
        }

        public bool IsMpegVersionEnabled(BluetoothAacMpegVersion mpeg)
        {
            // HasFlag is true only when every bit of the converted MPEG type is set in the stored
            // flag value.
            return InvokeServices.DoInvoke(() => _settings.MpegType.Value.HasFlag(mpeg.ToMpegType()));
        }

        public void Dispose()
        {
            if (_settings != null)
            {
                _settings.AnyValueChanged -= SettingsOnAnyValueChanged;
                _settings = null;
            }
            if (VbrSetting != null)
            {
                VbrSetting.Dispose();
                VbrSetting = null;
            }
            DisposeFlaggedSettings(_mpegSelections);
            _mpegSelections = null;
        }

        public bool VariableBitRate
        {
            // Goes straight through the BoolSetting, not through InvokeServices.DoInvoke as the
            // flag members do.
            get { return VbrSetting.Value; }
            set { VbrSetting.Value = value; }
        }

        public override string Description
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // Returns the settings object's own text instead of building it from the
                    // enabled flags, as the Aptx and Sbc models do.
                    return _settings.Description;
                });
            }
        }
    }
}
