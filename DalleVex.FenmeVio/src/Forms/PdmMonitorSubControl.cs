/*
 * Binds a PDM monitor model to the panel's setting editors and toggle buttons, and keeps their
 * images, enabled states and the observed code reading in step with the model. Connect stores the
 * model, subscribes to its change events, hands each setting to its editor, binds labels and
 * buttons to those settings, then paints the current state. Disconnect undoes this and also runs
 * from Dispose. Button clicks only flip a flag on the model, and the button images change when the
 * model raises its change events back. The send-code settings window is kept as a single instance.
 */
using System;
using System.Drawing;
using System.Reactive.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Common.Controls;
using DalleVex.Om;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Forms
{
    partial class PdmMonitorSubControl : UserControl
    {
        #region Fields
        /// <summary>
        /// Null while no window is open; FormClosed resets it, so the next Settings click builds a
        /// fresh window instead of reusing a closed one.
        /// </summary>
        private PdmControlCodesWindow _controlCodesWindow;
        /// <summary>
        /// Set by Connect and cleared by Disconnect; the click handlers and UpdateCodeValue read it
        /// without a null check, so they rely on Connect having run first.
        /// </summary>
        private UserModel.Monitors.PdmMonitorModel _model;
        #endregion

        #region Constructors
        public PdmMonitorSubControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Handlers are subscribed before the closing UpdateButtonImages and UpdateCodeValue calls,
        /// so the display starts from the model's current state and later changes arrive through
        /// the events; pair each call with Disconnect.
        /// </summary>
        public void Connect(UserModel.Monitors.PdmMonitorModel model)
        {
            _model = model;
            _model.OutputControlCodes.Active.ValueChanged += _outputControlCodes_ActiveChanged;
            _model.MonitorCodes.OnChanged += MonitorCodesOn_ValueChanged;
            _model.MonitorCodes.ObservedChanged += ControlCodeObservedOnValueChanged;
            _model.VddOnChanged += VddOnOnValueChanged;
            _model.ReceiverBitClockOnChanged += RxBitClkOnOnValueChanged;

            EventBindings.Set(buttonMonitorOn, _model.MonitorCodes.OnSetting, EventBindings.Type.Enabled);
            settingCheckBoxMsbFirst.Setting = _model.MonitorCodes.MsbFirstSetting;

            settingTextBoxControlCode.Setting = _model.MonitorCodes.ControlCodeValueSetting;
            EventBindings.Set(labelCode, _model.MonitorCodes.ControlCodeValueSetting, EventBindings.Type.Enabled);

            settingTextBoxControlCodeCount.Setting = _model.MonitorCodes.ControlCodeCountSetting;
            EventBindings.Set(labelRepeat, _model.MonitorCodes.ControlCodeCountSetting, EventBindings.Type.Enabled);

            settingComboBoxEdge.Setting = _model.MonitorCodes.ControlCodeEdgeSetting;
            EventBindings.Set(labelEdge, _model.MonitorCodes.ControlCodeEdgeSetting, EventBindings.Type.Enabled);

            settingComboBoxPdmVdd.Setting = _model.VddLevel;
            EventBindings.Set(labelPdmVdd, _model.VddLevel, EventBindings.Type.Enabled);

            settingTextBoxPdmInputBitClockRate.Setting = _model.BitClockFrequency;
            EventBindings.Set(labelPdmInputBitClk, _model.BitClockFrequency, EventBindings.Type.Enabled);
            EventBindings.Set(buttonPdmVddOn, _model.VddLevel, EventBindings.Type.Enabled);
            EventBindings.Set(buttonPdmBitClkOn, _model.BitClockFrequency, EventBindings.Type.Enabled);

            EventBindings.Set(buttonSendCodeSettings, _model.OutputControlCodes.Active, EventBindings.Type.Enabled);
            EventBindings.Set(labelSendCode, _model.OutputControlCodes.Active, EventBindings.Type.Enabled);

            // The reading box is shown or hidden with the control code value setting, while the
            // Monitor Code label's enabled state follows the monitor on setting instead.
            EventBindings.Set(readingTextBoxCode, _model.MonitorCodes.ControlCodeValueSetting, EventBindings.Type.Visible);
            EventBindings.Set(labelInputControlCode, _model.MonitorCodes.OnSetting, EventBindings.Type.Enabled);

            UpdateButtonImages();
            UpdateCodeValue();
        }

        /// <summary>
        /// Editors and bindings are released first; the model block is skipped when nothing is
        /// connected, so a second call, or a call from Dispose without Connect, only touches the
        /// controls.
        /// </summary>
        public void Disconnect()
        {
            settingCheckBoxMsbFirst.Setting = null;
            settingTextBoxControlCode.Setting = null;
            settingTextBoxControlCodeCount.Setting = null;
            settingComboBoxEdge.Setting = null;
            settingComboBoxPdmVdd.Setting = null;
            settingTextBoxPdmInputBitClockRate.Setting = null;
            EventBindings.Clear(buttonMonitorOn);
            EventBindings.Clear(labelCode);
            EventBindings.Clear(labelRepeat);
            EventBindings.Clear(labelEdge);
            EventBindings.Clear(labelPdmVdd);
            EventBindings.Clear(labelPdmInputBitClk);
            EventBindings.Clear(buttonPdmVddOn);
            EventBindings.Clear(buttonPdmBitClkOn);
            EventBindings.Clear(buttonSendCodeSettings);
            EventBindings.Clear(labelSendCode);
            EventBindings.Clear(readingTextBoxCode);
            EventBindings.Clear(labelInputControlCode);

            if (null != _model)
            {
                _model.OutputControlCodes.Active.ValueChanged -= _outputControlCodes_ActiveChanged;
                _model.MonitorCodes.OnChanged -= MonitorCodesOn_ValueChanged;
                _model.MonitorCodes.ObservedChanged -= ControlCodeObservedOnValueChanged;
                _model.VddOnChanged -= VddOnOnValueChanged;
                _model.ReceiverBitClockOnChanged -= RxBitClkOnOnValueChanged;
                // Ends the model's own connection after this control has stopped listening to it,
                // then drops the reference.
                _model.Disconnect();
                _model = null;
            }
        }
        #endregion

        #region Event Handlers
        private void MonitorCodesOn_ValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateButtonImages();
        }

        private void ControlCodeObservedOnValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateCodeValue();
        }

        private void UpdateCodeValue()
        {
            // Shows "--" until a code has been observed, otherwise the value as at least two
            // uppercase hex digits, e.g. 10 gives "0A" and 255 gives "FF".
            var displayValue = _model.MonitorCode.Observed ? _model.MonitorCode.ControlCodeValue.ToString("X2") : "--";
            readingTextBoxCode.Text = displayValue;
        }

        private void buttonSendCodeSettings_Click(object sender, EventArgs e)
        {
            if (null == _controlCodesWindow)
            {
                _controlCodesWindow = new PdmControlCodesWindow(_model.OutputControlCodes);
                _controlCodesWindow.FormClosed += _controlCodesWindow_FormClosed;
                // Shown with the main form as owner; while it stays open, later clicks reuse it
                // and bring it to the front.
                _controlCodesWindow.Show(InstanceMgr.MainForm);
            }
            else
            {
                _controlCodesWindow.Show();
                _controlCodesWindow.BringToFront();
            }
        }

        private void _controlCodesWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            _controlCodesWindow.FormClosed -= _controlCodesWindow_FormClosed;
            _controlCodesWindow = null;
        }

        private void _outputControlCodes_ActiveChanged(object sender, EventArgs e)
        {
            // Only a switch to inactive acts; Close raises FormClosed, whose handler clears the
            // field.
            if (false == _model.OutputControlCodes.Active.Value)
            {
                if (null != _controlCodesWindow)
                {
                    _controlCodesWindow.Close();
                }
            }
        }
        #endregion

        #region Methods
        private void UpdateButtonImages()
        {
            if (null != _model)
            {
                // Each image mirrors a model flag, so the images only change when the model
                // reports a change, not when a button is clicked.
                buttonPdmVddOn.Image = _model.VddOn ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
                buttonPdmBitClkOn.Image = _model.ReceiverBitClockOn ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
                buttonMonitorOn.Image = _model.MonitorCodes.On ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
            }
        }
        #endregion

        #region Event Handling
        private void VddOnOnValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateButtonImages();
        }

        private void buttonVddOn_Click(object sender, EventArgs e)
        {
            // Only toggles the model flag; the model's VddOnChanged event then leads to
            // UpdateButtonImages repainting the button.
            _model.VddOn = !_model.VddOn;
        }

        private void RxBitClkOnOnValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateButtonImages();
        }

        private void buttonBitClkOn_Click(object sender, EventArgs e)
        {
            // Same pattern as the Vdd button: ReceiverBitClockOnChanged triggers the repaint.
            _model.ReceiverBitClockOn = !_model.ReceiverBitClockOn;
        }

        private void buttonMonitorOn_Click(object sender, EventArgs e)
        {
            _model.MonitorCode.On = !_model.MonitorCode.On;
        }

        /// <summary>
        /// The table's margin is added so the preferred size leaves room around it; e.g. a 296x228
        /// table with a margin of 3 on each side gives 302x234.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            var size = tableLayoutPanelPdm.GetPreferredSize(proposedSize);
            size.Width = size.Width + tableLayoutPanelPdm.Margin.Horizontal;
            size.Height = size.Height + tableLayoutPanelPdm.Margin.Vertical;
            return size;
        }
        #endregion

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Guards against calls that arrive before InitializeComponent has created the
            // controls; afterwards the Vdd combo box is made as tall as the clock rate text box.
            if (null != settingTextBoxPdmInputBitClockRate)
            {
                settingComboBoxPdmVdd.Height = settingTextBoxPdmInputBitClockRate.Height;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Repeats the height match on every resize, as a size change can alter the text box
            // height.
            if (null != settingTextBoxPdmInputBitClockRate)
            {
                settingComboBoxPdmVdd.Height = settingTextBoxPdmInputBitClockRate.Height;
            }
        }
    }
}
