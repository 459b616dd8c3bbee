using DalleVex.FenmeVio.UserModel;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the signal path setup's DCX panel: the two DC voltage outputs' levels.
    /// </summary>
    public class DcxSettingsUiModel : DisposableNotifiableBase
    {
        private DcxSettings _settings;

        public DcxSettingsUiModel(DcxSettings settings)
        {
            _settings = settings;
        }

        public DoubleSetting Dcv1LevelSetting => _settings?.Dcv1Level;

        public DoubleSetting Dcv2LevelSetting => _settings?.Dcv2Level;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _settings = null;
        }
    }
}
