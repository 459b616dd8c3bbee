/*
 * Binds the delay-time and acquisition-time text boxes to the supplied settings, and hides the
 * acquisition row when no acquisition setting is given.
 */
using FenmeVio.UiModel;

namespace DalleVex.FenmeVio.Dialogs.AdvancedSettings
{
    internal partial class DelayAndAcqTimeAdvancedSettingsControl : System.Windows.Forms.UserControl
    {
        public DelayAndAcqTimeAdvancedSettingsControl(AdvancedSettingsWithDelayAndAcqTimeParameters parms)
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates the boxes and leaves their Setting
            // null.
            settingTextBoxDelayTime.Setting = parms.DelayTimeSetting;

            if (parms.AcqTimeSetting != null)
                settingTextBoxAcqTime.Setting = parms.AcqTimeSetting;
            else
            {
                acqTimeLabel.Visible = false;
                settingTextBoxAcqTime.Visible = false;
            }
        }
    }
}
