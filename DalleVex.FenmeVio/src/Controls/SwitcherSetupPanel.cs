/*
 * Shows the setup for one switcher in a two-column table: a check box that enables it, a text box
 * for its name and a nested switcher settings control. Connect binds them to the caller's
 * settings. Disconnect and Dispose release them and dispose the name setting, which is the one
 * object this panel creates itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Components;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.Controls
{
    internal partial class SwitcherSetupPanel: UserControl
    {
        private StringSetting _nameSetting;

        public SwitcherSetupPanel()
        {
            InitializeComponent();
        }

        public void Connect(IBoolSetting enableSwitcher, SwitchersConfigurationKind settings, IBoolKind_ReadOnly enabled, bool isOutput)
        {
            // The cast is needed because the check box's Setting takes an ISetting. The flag stays
            // owned by the caller and is never disposed here.
            settingCheckBoxUseOutputSwitcher.Setting = (ISetting)enableSwitcher; 
            
            _nameSetting = new StringSetting(settings.Name, null); 
            settingTextBoxOutputSwitcherName.Setting = _nameSetting;
            
            switcherSettingsControlOutput.Connect(settings, enabled, isOutput, true);
        }
        
        public void Disconnect()
        {
            // Bindings are cleared before the name setting is disposed, so the text box no longer
            // refers to it by then.
            settingCheckBoxUseOutputSwitcher.Setting = null; 
            settingTextBoxOutputSwitcherName.Setting = null; 
            switcherSettingsControlOutput.Disconnect();
            
            if (_nameSetting != null)
            {
                _nameSetting.Dispose();
                _nameSetting = null;
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // Ignores the proposed size and reports the inner table's current size.
            return tableLayoutPanel1.Size;
        }

        private void switcherSettingsControlOutput_SizeChanged(object sender, EventArgs e)
        {
            // set the width of the switcher name textbox based on the width of switcherSettingsControlOutput
            var widths = tableLayoutPanel1.GetColumnWidths();
            if (widths.Length > 0)
            {
                // Makes the text box end where the nested control ends: a 400-pixel nested control
                // minus a 120-pixel first column gives a 280-pixel text box.
                settingTextBoxOutputSwitcherName.Width = switcherSettingsControlOutput.Width - widths[0];
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                settingCheckBoxUseOutputSwitcher.Setting = null; 
                settingTextBoxOutputSwitcherName.Setting = null; 
                
                if (_nameSetting != null)
                {
                    _nameSetting.Dispose();
                    _nameSetting = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }
    }
}
