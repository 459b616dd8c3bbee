/*
 * Three near-identical models expose the sample-rate flags of the Aptx, AptxLowLatency and AptxHd
 * codec settings. Each keeps its statebase settings object, hooks that object's AnyValueChanged
 * event to the base-class handler in the constructor, and unhooks it in Dispose. Toggle items
 * built lazily by GetSelections call back into EnableSampleRate and IsSampleRateEnabled. Those
 * methods convert the API rate to the native flag with ToRate and run inside
 * InvokeServices.DoInvoke. Description is built by GetDescription from that same enabled check, so
 * it always reflects the stored value at the moment it is read.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    public class AptxCodecModel : BluetoothCodecModel, IBluetoothAptxCodecSettings, IDisposable
    {
        private IEnumerable<CheckableFlaggedEnumSettingBase> _sampleRateSelections;
        private Om.Statebase.Statevars.Concrete.AptxCodecSettingsKind _settings;

        public AptxCodecModel(Om.Statebase.Statevars.Concrete.BluetoothCodecSettingsCollectionKind settingsCollection, Om.Statebase.Statevars.Concrete.AptxCodecSettingsKind settings) :
            base(settingsCollection, settings)
        {
            // Kept in a field so Dispose can unsubscribe from this same object and then drop it.
            _settings = settings;
            _settings.AnyValueChanged += SettingsOnAnyValueChanged;
        }

        public IEnumerable<CheckableFlaggedEnumSettingBase> SampleRateSelections
        {
            // Built on first read only. Each item is wired to EnableSampleRate and
            // IsSampleRateEnabled against SampleFreq, with the same true flag that every
            // sample-rate list passes.
            get { return _sampleRateSelections ?? (_sampleRateSelections = GetSelections<BluetoothAptxSampleRate>(EnableSampleRate, IsSampleRateEnabled, _settings.SampleFreq, true)); }
        }

        public void EnableSampleRate(BluetoothAptxSampleRate rate, bool enabled)
        {
            // ToRate is evaluated before UpdateSettingValue runs, so a rate outside its switch
            // throws ArgumentOutOfRangeException and nothing is written.
            InvokeServices.DoInvoke(() => UpdateSettingValue(rate.ToRate(), enabled, _settings.SampleFreq));
        }

        public bool IsSampleRateEnabled(BluetoothAptxSampleRate rate)
        {
            // Reads SampleFreq again on every call; HasFlag is true only if every bit of the
            // converted rate is present in the stored value.
            return InvokeServices.DoInvoke(() => _settings.SampleFreq.Value.HasFlag(rate.ToRate()));
        }

        public override string Description
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // string.Format with a lone {0} just yields the text that GetDescription
                    // builds from IsSampleRateEnabled.
                    return string.Format("{0}", GetDescription<BluetoothAptxSampleRate>(IsSampleRateEnabled));
                });
            }
        }

        /// <summary>
        /// The null check means a later call skips the unsubscribe; the cached selections are
        /// disposed and cleared even if they were never built.
        /// </summary>
        public void Dispose()
        {
            if (_settings != null)
            {
                _settings.AnyValueChanged -= SettingsOnAnyValueChanged;
                _settings = null;
            }
            DisposeFlaggedSettings(_sampleRateSelections);
            _sampleRateSelections = null;
        }
    }

    /// <summary>
    /// Same structure as AptxCodecModel, typed for the low-latency settings. Its ToRate maps only
    /// 48000 and 44100, so any other value throws.
    /// </summary>
    public class AptxLowLatencyCodecModel : BluetoothCodecModel, IBluetoothAptxLowLatencyCodecSettings, IDisposable
    {
        private IEnumerable<CheckableFlaggedEnumSettingBase> _sampleRateSelections;
        private Om.Statebase.Statevars.Concrete.AptxLowLatencyCodecSettingsKind _settings;

        public AptxLowLatencyCodecModel(Om.Statebase.Statevars.Concrete.BluetoothCodecSettingsCollectionKind settingsCollection, Om.Statebase.Statevars.Concrete.AptxLowLatencyCodecSettingsKind settings) :
    base(settingsCollection, settings)
        {
            _settings = settings;
            _settings.AnyValueChanged += SettingsOnAnyValueChanged;
        }

        public IEnumerable<CheckableFlaggedEnumSettingBase> SampleRateSelections
        {
            // Lazily built and cached like the Aptx list, but against the low-latency SampleFreq
            // statevar.
            get { return _sampleRateSelections ?? (_sampleRateSelections = GetSelections<BluetoothAptxLowLatencySampleRate>(EnableSampleRate, IsSampleRateEnabled, _settings.SampleFreq, true)); }
        }

        public void EnableSampleRate(BluetoothAptxLowLatencySampleRate rate, bool enabled)
        {
            // An unmapped rate fails inside ToRate before UpdateSettingValue is called.
            InvokeServices.DoInvoke(() => UpdateSettingValue(rate.ToRate(), enabled, _settings.SampleFreq));
        }

        public bool IsSampleRateEnabled(BluetoothAptxLowLatencySampleRate rate)
        {
            return InvokeServices.DoInvoke(() => _settings.SampleFreq.Value.HasFlag(rate.ToRate()));
        }

        public override string Description
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // The text is built from the two-case low-latency enum through
                    // IsSampleRateEnabled.
                    return string.Format("{0}", GetDescription<BluetoothAptxLowLatencySampleRate>(IsSampleRateEnabled));
                });
            }
        }
        public void Dispose()
        {
            if (_settings != null)
            {
                _settings.AnyValueChanged -= SettingsOnAnyValueChanged;
                _settings = null;
            }
            DisposeFlaggedSettings(_sampleRateSelections);
            _sampleRateSelections = null;
        }
    }

    /// <summary>
    /// Mirrors the low-latency model for AptxHd. Its ToRate also accepts only 48000 and 44100.
    /// </summary>
    public class AptxHdCodecModel : BluetoothCodecModel, IBluetoothAptxHdCodecSettings, IDisposable
    {
        private IEnumerable<CheckableFlaggedEnumSettingBase> _sampleRateSelections;
        private Om.Statebase.Statevars.Concrete.AptxHdCodecSettingsKind _settings;

        public AptxHdCodecModel(Om.Statebase.Statevars.Concrete.BluetoothCodecSettingsCollectionKind settingsCollection, Om.Statebase.Statevars.Concrete.AptxHdCodecSettingsKind settings) :
            base(settingsCollection, settings)
        {
            _settings = settings;
            _settings.AnyValueChanged += SettingsOnAnyValueChanged;
        }

        public IEnumerable<CheckableFlaggedEnumSettingBase> SampleRateSelections
        {
            // Cached after the first read. Dispose is the only place the field is reset.
            get { return _sampleRateSelections ?? (_sampleRateSelections = GetSelections<BluetoothAptxHdSampleRate>(EnableSampleRate, IsSampleRateEnabled, _settings.SampleFreq, true)); }
        }

        public void EnableSampleRate(BluetoothAptxHdSampleRate rate, bool enabled)
        {
            InvokeServices.DoInvoke(() => UpdateSettingValue(rate.ToRate(), enabled, _settings.SampleFreq));
        }

        public bool IsSampleRateEnabled(BluetoothAptxHdSampleRate rate)
        {
            // HasFlag is true only when all bits of the converted HD rate are set in the current
            // SampleFreq value.
            return InvokeServices.DoInvoke(() => _settings.SampleFreq.Value.HasFlag(rate.ToRate()));
        }

        public override string Description
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    return string.Format("{0}", GetDescription<BluetoothAptxHdSampleRate>(IsSampleRateEnabled));
                });
            }
        }
        public void Dispose()
        {
            if (_settings != null)
            {
                _settings.AnyValueChanged -= SettingsOnAnyValueChanged;
                _settings = null;
            }
            // Disposes whatever the getter cached; if the list was never read, the field is still
            // null when it is passed here.
            DisposeFlaggedSettings(_sampleRateSelections);
            _sampleRateSelections = null;
        }
    }
}
