/*
 * Wraps a WPF PsioMonitorSettingsControl in an ElementHost so it can act as a floatable signal
 * meter. Connect builds the WPF control with a PsioMonitorUiModel over the setting as its
 * DataContext. It mounts that control in the host before passing the setting and dock host to the
 * base class. Meter fonts map straight onto this control's own Font. Disconnect releases the
 * setting.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Monitors;
using FenmeVio.UiModel;

#endregion

namespace DalleVex.FenmeVio.Forms
{
    internal partial class PsioMonitorControl : FloatableSignalMeterControl
    {
        PsioMonitorSetting _setting;

        public PsioMonitorControl() : base(UserModel.Properties.UserModelResources.SignalMonitor_Psio, "PsioMonitor")
        {
            InitializeComponent();
        }

        public void Connect(PsioMonitorSetting setting, IInputSignalMonitorDockHost host)
        {
            _setting = setting;

            var control = new DalleVex.Components.WPF.PsioMonitorSettingsControl
            {
                DataContext = new PsioMonitorUiModel(setting)
            };

            // The WPF content is attached before base.Connect receives the setting.
            elementHost1.Child = control;
            base.Connect(setting, host);
        }

        public void Disconnect()
        {
            // The null check makes a repeated Disconnect call do nothing.
            if (null != _setting)
            {
                _setting.Disconnect();
                _setting = null;
            }
        }

        protected override FormBorderStyle FloatingWindowBorderStyle
        {
            // A fixed dialog border keeps the floating window from being resized by dragging.
            get { return FormBorderStyle.FixedDialog; }
        }

        public  override Font MeterFont
        {
            get
            {
                return Font;
            }
            set
            {
                Font = value;
            }
        }

        public  override void ResetFonts()
        {
            Font = Control.DefaultFont;
        }
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size paddedSize = base.GetPreferredSize(proposedSize);

            // When docked, the base size is used as it is. When floating, each dimension takes the
            // larger of the two sizes. For example, a host of 300x200 and a base of 250x240 give
            // 300x240.
            if (IsDocked)
            {
                return paddedSize;
            }

            if (elementHost1 != null)
            {
                Size hostSize = elementHost1.GetPreferredSize(proposedSize);
                return new Size(Math.Max(hostSize.Width, paddedSize.Width), Math.Max(hostSize.Height, paddedSize.Height));
            }

            return paddedSize;
        }

        private void toolStripMenuItemHelp_Click(object sender, EventArgs e)
        {
            // Passes this control to the help context provider, which the designer gives context
            // id 515.
            helpContextProvider1.ShowHelp(this, null);
        }
    }
}
