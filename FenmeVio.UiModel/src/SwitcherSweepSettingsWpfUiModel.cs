/*
 * Presents a switcher sweep settings object to the view by forwarding each setting property to it
 * on every read. Unlike the Dcx model, it subscribes to no events and raises no change
 * notifications of its own. Dispose only drops the reference, and any forwarded property read
 * after that dereferences null.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;

namespace FenmeVio.UiModel
{
    public class SwitcherSweepSettingsWpfUiModel : SweepUiModel
    {
        private SwitcherSweepSettings _settings;
        public SwitcherSweepSettingsWpfUiModel(SwitcherSweepSettings settings)
        {
            _settings = settings;
        }

        public IEnumSetting<SwitcherSweepType> SwitcherTypeSetting => _settings.SwitcherTypeSetting;
        public IEnumSetting<SwitcherSweepChannelType> ChannelTypeSetting => _settings.ChannelTypeSetting;
        public IIntSetting ChannelOffsetSetting => _settings.ChannelOffsetSetting;
        public IIntSetting StartSetting => _settings.StartSetting;
        public IIntSetting StopSetting => _settings.StopSetting;
        public IIntSetting StepSizeSetting => _settings.StepSizeSetting;
        public IBoolSetting ResetStateSetting => _settings.ResetStateSetting;
        /// <summary>
        /// Read from the settings on each access, but no change notification is raised here, so a
        /// bound view sees a new value only when it reads the property again.
        /// </summary>
        public bool IsActive => _settings.IsActive;
        public override void Dispose()
        {
            _settings = null;
        }
    }
}
