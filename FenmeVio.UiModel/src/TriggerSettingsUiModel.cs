using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the signal path setup's triggers panel: the output trigger's source and level, the
    /// input trigger's threshold and edge.
    /// </summary>
    public class TriggerSettingsUiModel : NotifiableBase
    {
        private readonly TriggerSettings _settings;

        public TriggerSettingsUiModel(TriggerSettings settings)
        {
            _settings = settings;
        }

        public EnumSetting<TriggerSource> OutputTriggerSourceSetting => _settings.OutputTriggerSourceSetting;

        public IDoubleSetting OutputTriggerLogicLevel => _settings.OutputTriggerLogicLevel;

        public IDoubleSetting InputTriggerThreshold => _settings.InputTriggerThreshold;

        public EnumSetting<TriggerEdge> InputTriggerEdgeSetting => _settings.InputTriggerEdgeSetting;
    }
}
