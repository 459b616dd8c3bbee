/*
 * Ties a Pdm16MonitorModel to a small grid holding a Vdd level combo box and an input bit clock
 * rate text box, each with an on/off button beside it. Connect must run before any click or model
 * event, because every handler reads _model16 without a null check. A button click only flips a
 * flag on the model. The model then raises its change event, and the handler repaints both button
 * images from the model, so the images always show model state rather than the click itself.
 * Disconnect undoes the subscriptions and releases the model.
 */
#region Using

using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.Common.Controls;

#endregion

namespace DalleVex.FenmeVio.Forms
{
    internal partial class Pdm16MonitorSubControl : UserControl
    {
        /// <summary>
        /// Null until Connect runs, and null again after Disconnect.
        /// </summary>
        Pdm16MonitorModel _model16;

        public Pdm16MonitorSubControl()
        {
            InitializeComponent();
        }

        public void Connect(Pdm16MonitorModel model16)
        {
            _model16 = model16;
            _model16.VddOnChanged += VddOnOnValueChanged;
            _model16.ReceiverBitClockOnChanged += RxBitClkOnOnValueChanged;

            // Capture format settings widgets
            settingComboBoxPdm16Vdd.Setting = _model16.VddLevel;
            // Binds the label through EventBindings with Type.Enabled. The lines below do the same
            // for the bit clock label and both buttons, using the setting each widget edits.
            EventBindings.Set(labelPdm16Vdd, _model16.VddLevel, EventBindings.Type.Enabled);

            settingTextBoxPdm16InputBitClockRate.Setting = _model16.BitClockFrequency;
            EventBindings.Set(labelPdm16InputBitClk, _model16.BitClockFrequency, EventBindings.Type.Enabled);

            EventBindings.Set(buttonPdm16VddOn, _model16.VddLevel, EventBindings.Type.Enabled);
            EventBindings.Set(buttonPdm16BitClkOn, _model16.BitClockFrequency, EventBindings.Type.Enabled);

            // Sets the first images here, since no change event has fired yet.
            UpdateButtonImages();
        }

        public void Disconnect()
        {
            // The null check makes a second Disconnect call, or one made before Connect, do
            // nothing.
            if (null != _model16)
            {
                _model16.VddOnChanged -= VddOnOnValueChanged;
                _model16.ReceiverBitClockOnChanged -= RxBitClkOnOnValueChanged;

                // Handlers are removed first, so the control no longer reacts to the model once it
                // is released.
                _model16.Disconnect();
                _model16 = null;
            }
        }


        private void VddOnOnValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateButtonImages();
        }

        private void RxBitClkOnOnValueChanged(object sender, EventArgs eventArgs)
        {
            UpdateButtonImages();
        }

        private void UpdateButtonImages()
        {
            // Either event recomputes both images, so one helper serves both flags.
            buttonPdm16VddOn.Image = _model16.VddOn ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
            buttonPdm16BitClkOn.Image = _model16.ReceiverBitClockOn ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
        }

        private void buttonPdm16BitClkOn_Click(object sender, EventArgs e)
        {
            // Only the model changes here. The image updates when the model raises
            // ReceiverBitClockOnChanged.
            _model16.ReceiverBitClockOn = !_model16.ReceiverBitClockOn;
        }

        private void buttonPdm16VddOn_Click(object sender, EventArgs eventArgs)
        {
            _model16.VddOn = !_model16.VddOn;
        }
    }
}
