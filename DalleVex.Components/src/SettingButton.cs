/*
 * Button whose OnClick skips the base handler and invokes only ClickEventDelegate, if set; Setting
 * is just stored.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.Components
{
    public class SettingButton : Button
    {
        public IBoolSetting Setting { get; set; }

        public EventHandler ClickEventDelegate { get; set; }

        protected override void OnClick(EventArgs e)
        {
            ClickEventDelegate?.Invoke(this, e);
        }
    }
}
