/*
 * Hosts a WPF editor for a device delay step's settings in a Windows Forms dialog, and restores
 * the earlier values when the user cancels their edits. Connect must run before the form loads. It
 * wraps the step's context and settings in models, creates the OK, Cancel and Help commands, and
 * takes a snapshot of the current delay settings and measured channel as a list of changes. OnLoad
 * hosts the WPF control with the dialog as its data context. OnFormClosing uses the snapshot to
 * detect edits and, if the user confirms, commits it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Input;
using DalleVex.Components;
using DalleVex.Components.WPF;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using FenmeVio.UiModel;
using FenmeVio.UiModel.Commands;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.Dialogs
{
    internal class SetDeviceDelayStepDialog : Form
    {
        // WPF controls
        private EditDeviceDelayStep _control;

        // Measure and Set DUT Delay Step model
        private List<StatebaseChange> _cachedSettings;

        private DelaySettings _delayStepSettings;
        private InputChannelNameSetting _measuredDelayChannel;
        /// <summary>
        /// Measured channel at Connect time, compared separately on closing because the settings
        /// comparison does not cover it.
        /// </summary>
        private int _cachedMeasuredChannel;
        private IIntKind_ReadWrite _measuredChannel;

        public SetDeviceDelayStepDialog()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void Connect(SetDeviceDelayStepKind step)
        {
            _measuredDelayChannel = new InputChannelNameSetting(step.SetupContext, 0, step.SetupContext.MeasuredDelayChannel);
            _delayStepSettings = new DelaySettings(step.SetupContext, step.Settings);

            this.DelaySettings = new DutDelayWpfMeasurementUiModel(_delayStepSettings);

            _commandOk = new BasicCommand(this.OnCommandOk);
            _commandCancel = new BasicCommand(this.OnCommandCancel);
            _commandHelp = new BasicCommand(this.OnCommandHelp);

            // Cache measurement settings to be used in custom OnFormClosing function
            _cachedSettings = new List<StatebaseChange>();
            // The snapshot serves both as the baseline for detecting edits and as the batch of
            // changes that restores the old values.
            step.SetupContext.DeviceDelaySettings.CacheValues(_cachedSettings);
            _measuredChannel = step.SetupContext.MeasuredDelayChannel;
            _cachedMeasuredChannel = step.SetupContext.MeasuredDelayChannel.Value;
            // The channel is appended as its own scalar change, so restoring the snapshot also
            // resets the channel.
            _cachedSettings.Add(new ScalarChange(_measuredChannel, _cachedMeasuredChannel));
            // End
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.DoubleBuffered = true;

            // The dialog itself is the data context, so bindings reach DelaySettings,
            // MeasuredDelayChannel and the commands; these are null until Connect has run.
            _control = new EditDeviceDelayStep
            {
                DataContext = this,
            };

            this.elementHost.Child = _control;
        }

        public DutDelayWpfMeasurementUiModel DelaySettings { get; private set; }
        public IInputChannelNameSetting MeasuredDelayChannel { get { return _measuredDelayChannel; } }

        public ICommand CommandOk { get { return _commandOk; } }

        private void OnCommandOk()
        {
            // Setting DialogResult on a modal form closes it, so OnFormClosing sees this value.
            this.DialogResult = DialogResult.OK;
        }

        public ICommand CommandCancel { get { return _commandCancel; } }

        private void OnCommandCancel()
        {
            this.DialogResult = DialogResult.Cancel;
        }

        public ICommand CommandHelp { get { return _commandHelp; } }

        private void OnCommandHelp()
        {
            this.helpContextProvider1.ShowHelp(this);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closes for other reasons skip the check, so edits are neither confirmed nor
            // reverted.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                // Only a Cancel result triggers the check; an OK result keeps the edits in place.
                if (this.DialogResult == DialogResult.Cancel)
                {
                    // If nothing differs from the snapshot, the dialog closes without a prompt.
                    if (_delayStepSettings.AnyChanges(_cachedSettings) || _measuredChannel.Value != _cachedMeasuredChannel)
                    {
                        if (MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Yes writes every cached value back in one call, undoing the edits.
                            OmManager.Instance.CommitMultipleChanges(_cachedSettings);
                        }
                        else
                        {
                            // No keeps the dialog open with the edits intact.
                            e.Cancel = true;
                        }
                    }
                }
            }
            
            // The base call raises the FormClosing event, so handlers see e.Cancel as decided
            // above.
            base.OnFormClosing(e);
        }

        private BasicCommand _commandOk;
        private BasicCommand _commandCancel;
        private BasicCommand _commandHelp;
        private IContainer components;
        private System.Windows.Forms.Integration.ElementHost elementHost;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }

                // The null-conditional calls let Dispose run even if Connect was never called.
                _measuredDelayChannel?.Dispose();
                _measuredDelayChannel = null;

                this.DelaySettings?.Dispose();
                this.DelaySettings = null;

                _delayStepSettings?.Dispose();
                _delayStepSettings = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.SuspendLayout();
            // 
            // elementHost
            // 
            this.helpContextProvider1.SetContextId(this.elementHost, DalleVex.FenmeVio.UserModel.HelpContextId.RelativeMeasurement);
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Location = new System.Drawing.Point(10, 9);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(579, 516);
            this.elementHost.TabIndex = 0;
            this.elementHost.Text = "elementHost";
            this.elementHost.Child = null;
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // SetDeviceDelayStepDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 534);
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SetDeviceDelayStep);
            this.Controls.Add(this.elementHost);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetDeviceDelayStepDialog";
            this.Padding = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Measure and Set DUT Delay Step";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
