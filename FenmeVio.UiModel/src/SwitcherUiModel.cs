using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the signal path setup's switchers panel: the input and output switcher configurations.
    /// </summary>
    public class SwitcherUiModel : DisposableNotifiableBase
    {
        public SwitcherUiModel(SignalPathSetupMeasurement setup)
        {
            InputSwitchers = setup.InputSwitcherSettings;
            OutputSwitchers = setup.OutputSwitcherSettings;
        }

        public InputSwitcherConfigCollection InputSwitchers { get; private set; }

        public OutputSwitcherConfigCollection OutputSwitchers { get; private set; }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            InputSwitchers = null;
            OutputSwitchers = null;
        }
    }
}
