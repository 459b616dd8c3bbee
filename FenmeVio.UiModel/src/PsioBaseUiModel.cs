/*
 * Holds the settings shared by the serial audio receiver and transmitter view models and turns
 * changes in the timing-related ones into a TimingDiagramChange event. The constructor subscribes
 * one handler to each setting in TimingSettings, and Dispose unsubscribes from the same list.
 * Every change to one of those settings raises TimingDiagramChange once, with this model as
 * sender. The public properties read through to the settings object.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the serial audio interface (receiver or transmitter) settings: the settings its panel
    /// and timing diagram show; TimingDiagramChange is raised when one of those that shape the diagram changes.
    /// </summary>
    public abstract class PsioBaseUiModel : ConnectorUiModel
    {
        private PsioBaseSettings _settings;

        /// <summary>
        /// These subscriptions happen in the base constructor, before any derived constructor body
        /// has run. OnTimingSettingChanged only raises the event, so it needs no derived state.
        /// </summary>
        protected PsioBaseUiModel(PsioBaseSettings settings)
        {
            _settings = settings;
            foreach (var setting in TimingSettings)
            {
                setting.ValueChanged += OnTimingSettingChanged;
            }
        }

        /// <summary>The view model's own type; the timing diagram draws receiver and transmitter data lines apart by it.</summary>
        public Type type => GetType();

        public IntSetting NumDataLinesSetting => _settings.NumDataLinesSetting;

        public IntSetting NumChsPerDataLineSetting => _settings.ChannelsPerDataLinesSetting;

        public IntSetting WordWidthSetting => _settings.WordWidthSetting;

        public IntSetting BitDepthSetting => _settings.BitDepthSetting;

        public EnumSetting<FrameShift> FrameShiftSetting => _settings.FrameShiftSetting;

        public IntSetting FrameDelay => _settings.FrameDelaySetting;

        public EnumSetting<FrameDutyCycle> FrameDutyCycleSetting => _settings.FrameDutyCycleSetting;

        public IntSetting FrameDutyCycleNumBitsSetting => _settings.FrameDutyCycleNumBitsSetting;

        public EnumSetting<BitClockEdgeSync> BitClockEdgeSyncInsSetting => _settings.BitClockEdgeSyncInsSetting;

        public EnumSetting<BitClockEdgeSync> BitClockEdgeSyncOutsSetting => _settings.BitClockEdgeSyncOutsSetting;

        public EnumSetting<BitClockAndFrameDir> BitClkAndFrameDir => _settings.BitClockAndFrameDirection;

        public BoolSetting FrameInvert => _settings.IsFrameInverted;

        public BoolSetting IsMsbFirstSetting => _settings.IsMsbFirstSetting;

        public event EventHandler TimingDiagramChange;

        /// <summary>
        /// Builds a new array from _settings on each use, and the constructor and Dispose each
        /// build their own. The unsubscribe reaches the right handlers only if _settings returns
        /// the same setting objects both times.
        /// </summary>
        private SettingBase[] TimingSettings => new SettingBase[]
        {
            _settings.NumDataLinesSetting, _settings.ChannelsPerDataLinesSetting, _settings.WordWidthSetting,
            _settings.BitDepthSetting, _settings.FrameShiftSetting, _settings.FrameDelaySetting,
            _settings.FrameDutyCycleSetting, _settings.FrameDutyCycleNumBitsSetting, _settings.BitClockEdgeSyncInsSetting,
            _settings.BitClockEdgeSyncOutsSetting, _settings.BitClockAndFrameDirection, _settings.IsFrameInverted,
            _settings.IsMsbFirstSetting
        };

        private void OnTimingSettingChanged(object sender, EventArgs e)
        {
            TimingDiagramChange?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The null check makes a second Dispose a no-op. Once _settings is cleared, the
            // properties can no longer be read.
            if (disposing && _settings != null)
            {
                foreach (var setting in TimingSettings)
                {
                    setting.ValueChanged -= OnTimingSettingChanged;
                }
                _settings = null;
            }
        }
    }
}
