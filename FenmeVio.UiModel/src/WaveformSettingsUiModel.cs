/*
 * Turns a waveform generator and its internal waveform file settings into bindable properties for
 * a UI. Both constructors go through InitCommon, which subscribes to the generator, the static
 * BlobStore and, when present, the settings' events. Each handler re-raises PropertyChanged for
 * the derived properties it affects. Most properties read through _wfmSettings on every access, so
 * they throw when the generator had no internal settings or after Dispose. Dispose detaches the
 * same handlers InitCommon attached, plus the sine-only list handler.
 */
#region using

using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;
using FenmeVio.UiModel.Common;

#endregion

namespace FenmeVio.UiModel
{
    public  class WaveformSettingsUiModel : DisposableNotifiableBase
    {
        /// <summary>
        /// Resolved once per type and shared by every instance; this text is the browse entry kept
        /// at the end of AvailableWaveforms.
        /// </summary>
        private static readonly string BrowseForFileItem = ResourceService.GetString(SquarewaveGeneratorType.BrowseForFile);
        private readonly Action<Action<string>> _browseForFile;
        /// <summary>
        /// Set once in InitCommon and cleared in Dispose; Waveform and the list rebuild read it.
        /// </summary>
        private IBaseWaveformGenerator _generator;
        private string _overrideWarning;
        /// <summary>
        /// The same list instance is kept for the object's lifetime; rebuilds replace its contents
        /// in place, so bound views keep their reference.
        /// </summary>
        public ObservableList<string> AvailableWaveforms { get; } = new ObservableList<string>();
        /// <summary>
        /// May be null when the generator exposes no internal settings, and is null after Dispose;
        /// every property that reads it throws in those states.
        /// </summary>
        private WaveformFileSettings _wfmSettings;

        public WaveformSettingsUiModel(BaseSineGenerator generator, Action<Action<string>> browseForFile)
        {
            // Only the sine generator raises WfmItemsListChanged. Dispose removes the handler
            // through the same type check.
            generator.WfmItemsListChanged += OnWfmItemsListChanged;
            _browseForFile = browseForFile;
            InitCommon(generator);
        }

        /// <summary>
        /// No list-changed event is attached here, so for this generator the waveform list is
        /// rebuilt only when BlobStore changes.
        /// </summary>
        public WaveformSettingsUiModel(TransferFunctionGeneratorSettings generator, Action<Action<string>> browseForFile)
        {
            _browseForFile = browseForFile;
            InitCommon(generator);
        }

        private void InitCommon(IBaseWaveformGenerator generator)
        {
            _generator = generator ?? throw new ArgumentNullException(nameof(generator));
            // Generator type and signal changes share the handle-changed handler, since all three
            // can alter the same derived values.
            _generator.GeneratorTypeChanged += WfmSettingsWfmHandleChanged;
            _generator.SignalChanged += WfmSettingsWfmHandleChanged;
            // BlobStore is static, so this subscription keeps the instance alive until Dispose
            // removes it.
            BlobStore.Changed += BlobStoreOnChanged;
            // Captured once, so a later replacement of the generator's InternalWaveformSettings is
            // not followed.
            _wfmSettings = generator.InternalWaveformSettings;
            // The generator may have no internal waveform settings. In that case none of these
            // handlers are attached.
            if (_wfmSettings != null)
            {
                _wfmSettings.WfmHandleActiveChanged += WfmSettingsOnWfmHandleActiveChanged;
                _wfmSettings.WfmHandleChanged += WfmSettingsWfmHandleChanged;
                _wfmSettings.WarningsChanged += WfmSettingsWarningsChanged;
                _wfmSettings.PlaybackSettingsActiveChanged += OnPlaybackSettingsActiveChanged;
                _wfmSettings.ShowDurationInSecondsChanged += OnShowInSecondsChanged;
                // Both DTS settings are dereferenced here, so they must exist whenever the
                // waveform settings do.
                _wfmSettings.DtsTransmitRateSetting.ActiveChanged += DtsTransmitRateSettingOnActiveChanged;
                _wfmSettings.DtsXTransmitModeSetting.ActiveChanged += DtsXTransmitModeSettingOnActiveChanged;
                _wfmSettings.ComputedBitExactChanged += WfmSettingsOnComputedBitExactChanged;
            }

            // The browse entry is always appended after the generator's waveform names, so it
            // stays last in the list.
            AvailableWaveforms.AddRange(generator.WaveformNames);
            AvailableWaveforms.Add(BrowseForFileItem);
        }

        private void WfmSettingsOnComputedBitExactChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsBitExact));
        }

        public ISetting DtsTransmitRateSetting => _wfmSettings.DtsTransmitRateSetting;

        public ISetting DtsXTransmitModeSetting => _wfmSettings.DtsXTransmitModeSetting;

        /// <summary>
        /// True if either DTS setting is active; each setting's ActiveChanged re-raises this one
        /// property.
        /// </summary>
        public bool DtsRateSettingActive => _wfmSettings.DtsTransmitRateSetting.Active || _wfmSettings.DtsXTransmitModeSetting.Active;

        public bool IsBitExact => _wfmSettings.ComputedBitExact;

        private void DtsXTransmitModeSettingOnActiveChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(DtsRateSettingActive));
        }

        private void DtsTransmitRateSettingOnActiveChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(DtsRateSettingActive));
        }

        private void BlobStoreOnChanged(object sender, EventArgs e)
        {
            OnAvailableWaveformsChanged();
        }

        /// <summary>
        /// Computed on every read, and no handler here raises a change notification for it; Length
        /// likewise.
        /// </summary>
        public int WaveChannelCount => _wfmSettings.GetNumberOfWaveChannels();

        public int Length => _wfmSettings.Length;

        public string Duration => _wfmSettings.Duration;

        public BoolSetting IsBitExactSetting => _wfmSettings.BitExactSetting;

        public IDoubleSetting StartOffsetSecondsSetting => _wfmSettings.StartOffsetInSecondsSetting;
        
        public IIntSetting StartOffsetSamplesSetting => _wfmSettings.StartOffsetInSamplesSetting;

        public bool PlaybackSettingsActive => _wfmSettings.PlaybackSettingsActive;

        public string WaveformDescription => _wfmSettings.Description;

        /// <summary>
        /// Derived from Warning, so every handler that changes a warning source raises HasWarning
        /// and Warning together.
        /// </summary>
        public bool HasWarning => !string.IsNullOrEmpty(Warning);

        /// <summary>
        /// When both warnings are set they are joined by a newline, for example "clip" and "rate"
        /// become two lines. Otherwise whichever one is set is returned, or the override (possibly
        /// null) if neither is.
        /// </summary>
        public string Warning
        {
            get
            {
                // A null and an empty settings warning are treated alike, so only non-empty text
                // is joined.
                if (!string.IsNullOrEmpty(_wfmSettings.Warnings))
                {
                    if (!string.IsNullOrEmpty(_overrideWarning))
                    {
                        return _wfmSettings.Warnings + Environment.NewLine + _overrideWarning;
                    }

                    return _wfmSettings.Warnings;
                }

                return _overrideWarning;
            }
        }

        /// <summary>
        /// Refreshed through WfmHandleActiveChanged.
        /// </summary>
        public bool IsWfmEnabled => _wfmSettings.WfmHandleActiveExternal();

        /// <summary>
        /// Reads the generator rather than the settings, so it still works when the generator has
        /// no internal settings.
        /// </summary>
        public string Waveform => _generator.Waveform;

        public string OverrideWarning
        {
            get => _overrideWarning;
            // Notification is raised on every set, even when the value is unchanged.
            set
            {
                _overrideWarning = value;
                RaisePropertyChanged(nameof(HasWarning));
                RaisePropertyChanged(nameof(Warning));
            }
        }

        /// <summary>
        /// The setter only writes through; Duration is then re-raised through the settings'
        /// ShowDurationInSecondsChanged event, while ShowInSeconds itself is not re-raised here.
        /// </summary>
        public bool ShowInSeconds
        {
            get => _wfmSettings.ShowDurationInSeconds;
            set => _wfmSettings.ShowDurationInSeconds = value;
        }

        private void OnShowInSecondsChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(Duration));
        }

        private void OnPlaybackSettingsActiveChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(PlaybackSettingsActive));
        }

        /// <summary>
        /// Waveform is raised after the rebuild so a bound selection is re-read against the new
        /// items.
        /// </summary>
        private void OnWfmItemsListChanged(object sender, EventArgs e)
        {
            OnAvailableWaveformsChanged();
            RaisePropertyChanged(nameof(Waveform));
        }

        private void OnAvailableWaveformsChanged()
        {
            // Listeners see a single change after the list is rebuilt, with the browse entry again
            // last.
            using (var _ = AvailableWaveforms.DelayNotification())
            {
                // Clearing and re-adding, instead of diffing, keeps the browse entry last whatever
                // the generator returns.
                AvailableWaveforms.Clear();
                AvailableWaveforms.AddRange(_generator.WaveformNames);
                AvailableWaveforms.Add(BrowseForFileItem);
            }

            // Raised as well as the list's own notification, for bindings that watch the property
            // rather than the collection.
            RaisePropertyChanged(nameof(AvailableWaveforms));
        }

        /// <summary>
        /// Changes to the handle, the generator type and the signal can all alter these derived
        /// values, so they share this handler.
        /// </summary>
        private void WfmSettingsWfmHandleChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(Duration));
            RaisePropertyChanged(nameof(Waveform));
            RaisePropertyChanged(nameof(WaveformDescription));
            RaisePropertyChanged(nameof(IsBitExact));
        }

        private void WfmSettingsWarningsChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(HasWarning));
            RaisePropertyChanged(nameof(Warning));
        }

        private void WfmSettingsOnWfmHandleActiveChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(IsWfmEnabled));
        }

        protected override void Dispose(bool disposing)
        {
            // The base disposal runs first, before any handler is removed.
            base.Dispose(disposing);
            if (disposing)
            {
                if (_wfmSettings != null)
                {
                    _wfmSettings.WfmHandleActiveChanged -= WfmSettingsOnWfmHandleActiveChanged;
                    _wfmSettings.WfmHandleChanged -= WfmSettingsWfmHandleChanged;
                    _wfmSettings.WarningsChanged -= WfmSettingsWarningsChanged;
                    _wfmSettings.PlaybackSettingsActiveChanged -= OnPlaybackSettingsActiveChanged;
                    _wfmSettings.ShowDurationInSecondsChanged -= OnShowInSecondsChanged;
                    _wfmSettings.DtsTransmitRateSetting.ActiveChanged -= DtsTransmitRateSettingOnActiveChanged;
                    _wfmSettings.DtsXTransmitModeSetting.ActiveChanged -= DtsXTransmitModeSettingOnActiveChanged;
                    _wfmSettings.ComputedBitExactChanged -= WfmSettingsOnComputedBitExactChanged;
                }

                BlobStore.Changed -= BlobStoreOnChanged;
                // Cleared only after its events are detached; from here on, property reads and the
                // forwarded event accessors dereference null.
                _wfmSettings = null;
                // _generator is set to null below, so a second Dispose skips this block.
                if (_generator != null)
                {
                    _generator.GeneratorTypeChanged -= WfmSettingsWfmHandleChanged;
                    // WfmItemsListChanged was attached only for BaseSineGenerator, so it is
                    // removed only for that type.
                    if (_generator is BaseSineGenerator gen)
                    {
                        gen.WfmItemsListChanged -= OnWfmItemsListChanged;
                    }
                    _generator.SignalChanged -= WfmSettingsWfmHandleChanged;
                }
                _generator = null;
            }
        }

        /// <summary>
        /// Passes the output channel straight to the settings; there is no check against the wave
        /// channel count.
        /// </summary>
        public WaveMultiChannelAssignment GetMultiWaveChannelAssignment(OutputChannelIndex ch)
        {
            return _wfmSettings.GetMultiWaveChannelAssignment(ch);
        }

        /// <summary>
        /// Takes a plain int index, unlike the OutputChannelIndex overload above, and forwards it
        /// unchanged.
        /// </summary>
        public string GetMultiWaveChannelAssignmentName(int ch)
        {
            return _wfmSettings.GetMultiWaveChannelAssignmentName(ch);
        }

        /// <summary>
        /// Any resulting change is reported through ChannelAssignmentsChanged, which is wired
        /// directly to the settings.
        /// </summary>
        public void ResetChannelAssignments(WaveformChannelAssignments channelAssignment)
        {
            _wfmSettings.ResetChannelAssignments(channelAssignment);
        }

        /// <summary>
        /// Changes reach subscribers through OutputChannelMappingsActiveChanged below, not through
        /// PropertyChanged.
        /// </summary>
        public bool OutputChannelMappingsActive => _wfmSettings.OutputChannelMappingsActive;

        /// <summary>
        /// Handlers are stored on the underlying settings. Removing one after this object is
        /// disposed dereferences null, so dependants such as WaveChannelMapUiModel must unsubscribe
        /// first.
        /// </summary>
        public event EventHandler OutputChannelMappingsActiveChanged
        {
            add => _wfmSettings.OutputChannelMappingsActiveChanged += value;
            remove => _wfmSettings.OutputChannelMappingsActiveChanged -= value;
        }

        /// <summary>
        /// Forwards to the settings' AssignmentsChanged under a different name; the same rule
        /// applies: unsubscribe before this object is disposed.
        /// </summary>
        public event EventHandler ChannelAssignmentsChanged
        {
            add => _wfmSettings.AssignmentsChanged += value;
            remove => _wfmSettings.AssignmentsChanged -= value;
        }
    }
}
