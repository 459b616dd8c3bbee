/*
 * Floating signal-meter panel for the digital serial reference clock. Connect binds the rate text
 * box, the enabled state of the label and button, and the enable-outputs setting's change event to
 * a DigitalSerialMonitorModel. Disconnect undoes those bindings and disconnects the model,
 * guarding its two fields with null checks since Dispose also calls it. The toggle button flips
 * the model's reference-clock output flag, and its image is redrawn from the enabled setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Common.Controls;

namespace DalleVex.FenmeVio.Forms
{
    internal partial class DsioClockRefMonitorControl : FloatableSignalMeterControl
    {
        private IBoolSetting _enableOutputsSetting;

        private DigitalSerialMonitorModel _model;

        public DsioClockRefMonitorControl() : base(UserModelResources.SignalMonitor_Dsio, "DsioMonitor")
        {
            InitializeComponent();
        }

        public void Connect(DigitalSerialMonitorModel model, IInputSignalMonitorDockHost host)
        {
            _model = model;

            base.Connect(model, host); 

            settingTextBoxRate.Setting = model.RateSetting;

            EventBindings.Set(labelRate, model.RateSetting, EventBindings.Type.Enabled);

            _enableOutputsSetting = model.EnabledSetting;
            _enableOutputsSetting.ValueChanged += enableOutputsSetting_ValueChanged;
            EventBindings.Set(buttonEnableOutputs, _enableOutputsSetting, EventBindings.Type.Enabled);

            // Draws the image for the current value once; the handler attached above only reacts
            // to later ValueChanged events.
            UpdateEnabledButton();
        }

        public void Disconnect()
        {
            if (_enableOutputsSetting != null)
            {
                _enableOutputsSetting.ValueChanged -= enableOutputsSetting_ValueChanged;
                _enableOutputsSetting = null;
            }

            settingTextBoxRate.Setting = null;

            EventBindings.Clear(labelRate);
            EventBindings.Clear(buttonEnableOutputs);

            if (_model != null)
            {
                _model.Disconnect();
                _model = null;
            }
        }

        private void enableOutputsSetting_ValueChanged(object sender, EventArgs e)
        {
            UpdateEnabledButton();
        }

        private void UpdateEnabledButton()
        {
            // The on image needs both a true setting value and an enabled button, so a disabled
            // button shows the off image. _enableOutputsSetting is dereferenced, so this must only
            // run after Connect.
            buttonEnableOutputs.Image = _enableOutputsSetting.Value && buttonEnableOutputs.Enabled ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
        }

        protected override FormBorderStyle FloatingWindowBorderStyle => FormBorderStyle.FixedDialog;

        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// The meter font is the control's own Font, which is why ResetFonts only has to restore
        /// DefaultFont.
        /// </summary>
        public override Font MeterFont
        {
            get => Font;
            set => Font = value;
        }
        public override void ResetFonts()
        {
            Font = DefaultFont;
        }

        private void buttonEnableOutputs_Click(object sender, EventArgs e)
        {
            // Only flips the model flag; the button image is not touched here but by
            // enableOutputsSetting_ValueChanged.
            _model.RefClockOutputEnabled = !_model.RefClockOutputEnabled;
        }
    }
}
