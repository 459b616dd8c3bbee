/*
 * Shows one Bluetooth A2DP settings control inside a fixed-size dialog and grows the form to fit
 * whatever size that control needs, both at construction and whenever the control resizes. The
 * dialog listens for the settings object's ProfilesChanged event to repaint and to choose the help
 * context that matches the current profile set. When that set is None, a gray message is painted
 * across the panel. Window placement is restored on load and saved on close, keyed by the form's
 * Name. Dispose removes the event subscription.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.API;
using DalleVex.Components;
using DalleVex.Common.Controls;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs {
    /// <summary>
    /// Form used for setting Bluetooth Actions
    /// </summary>
    internal class BluetoothActionsDialog : Form {

        /// <summary>
        /// Subscribed to in the constructor and released in Dispose, which also sets it to null.
        /// </summary>
        private BluetoothSettings settings;
        private IContainer components;
        private Panel panelControls;
        protected Button buttonOK;
        protected Button buttonHelp;
        private HelpContextProvider helpContextProvider1;

        #region Constructor
        /// <summary>
        /// Creates a <see cref="BluetoothActionsDialog"/> using the specified settings object.
        /// </summary>
        /// <param name="settings"><see cref="BluetoothSettings"/> associated with this dialog.</param>
        public BluetoothActionsDialog(BluetoothSettings settings) {
            InitializeComponent();
            this.settings = settings;
            // The settings object holds this handler until Dispose removes it, so the dialog stays
            // reachable through the event until it is disposed.
            this.settings.ProfilesChanged += settings_ProfilesChanged;
            AdvancedSignalPathSetupBluetoothA2DPControl c = new AdvancedSignalPathSetupBluetoothA2DPControl(settings);
            panelControls.Controls.Add(c);
            c.SizeChanged += control_SizeChanged;
            // Sizing happens after the control is added so the measurement includes it.
            UpdateSize(Utility.CalculateRequiredControlSize(panelControls, true, false));

            // Runs after settings is assigned because SetHelpId reads settings.ProfileSet.
            SetHelpId();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Handles the Load window event.
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/> containing the event arguments.</param>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Name is assigned in InitializeComponent, so the saved preferences are found under
            // the same key on every load.
            WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }

        /// <summary>
        /// Handles the FormClosed window event.
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/> containing the event arguments.</param>
        protected override void OnFormClosed(FormClosedEventArgs e) {
            WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.User);
            base.OnFormClosed(e);
        }
        #endregion

        private void control_SizeChanged(object sender, EventArgs e) {
            // The sender is the hosted settings control, so only its required size is measured,
            // not the whole panel.
            UpdateSize(Utility.CalculateRequiredControlSize((Control)sender, true, false));
        }

        private void UpdateSize(Size desiredSize) {
            // The form changes by the gap between required and current panel size: with 300
            // required and a 250-pixel panel, the form grows by 50; a negative gap shrinks it.
            this.Height += desiredSize.Height - panelControls.Height;
            this.Width += desiredSize.Width - panelControls.Width;
        }

        private void buttonOK_Click(object sender, EventArgs e) {
            Close();
        }

        private void SetHelpId() {
            HelpContextId helpContextId;
            // Only the five listed profile sets have a help id; any other value throws, and the
            // exception escapes from the constructor or from the ProfilesChanged handler.
            switch (settings.ProfileSet) {
                case BluetoothProfileSet.None:
                    helpContextId = HelpContextId.Legal_FullNameLicenseTemporary;
                    break;

                case BluetoothProfileSet.A2DPDevice:
                    helpContextId = HelpContextId.AdvancedSignalPathSetup_Bluetooth_A2DP;
                    break;

                case BluetoothProfileSet.A2DPHost:
                    helpContextId = HelpContextId.AdvancedSignalPathSetup_Bluetooth_A2DPHost;
                    break;

                case BluetoothProfileSet.HandsFree:
                    helpContextId = HelpContextId.AdvancedSignalPathSetup_Bluetooth_HandsFree;
                    break;

                case BluetoothProfileSet.PrivateAssessed:
                    helpContextId = HelpContextId.AdvancedSignalPathSetup_Bluetooth_PrivateAssessed;
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Replaces the form-level help id set in InitializeComponent.
            helpContextProvider1.SetContextId(this, helpContextId);
        }

        private void buttonHelp_Click(object sender, EventArgs e) {
            helpContextProvider1.ShowHelp(this);
        }

        private void settings_ProfilesChanged(object sender, EventArgs e) {
            // The set of profiles has changed.  We need to redraw ourselves and update the help id.
            panelControls.Invalidate();
            // The help id is recomputed because the profile set may now differ.
            SetHelpId();
        }

        private void panelControls_Paint(object sender, PaintEventArgs e) {
            // Draw a message across the panel if no profile set is selected
            if (settings.ProfileSet == BluetoothProfileSet.None) {
                Rectangle rc = panelControls.ClientRectangle;
                // Shrinks the text area by 2 pixels on each side so the message does not touch the
                // panel edge.
                rc.Inflate(-2, -2);
                e.Graphics.DrawString(Resources.BluetoothActionsDisabled, Font, SystemBrushes.GrayText, rc, Utility.CenterCenterFormat);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Managed objects and the event subscription are released only on an explicit Dispose,
            // not from a finalizer.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }

                if (settings != null) {
                    settings.ProfilesChanged -= settings_ProfilesChanged;
                    // Nulling the field makes a repeated Dispose skip the unsubscribe step.
                    settings = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the panel's Paint handler, which draws the disabled message.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BluetoothActionsDialog));
            this.panelControls = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.SuspendLayout();
            // 
            // panelControls
            // 
            resources.ApplyResources(this.panelControls, "panelControls");
            this.helpContextProvider1.SetContextId(this.panelControls, DalleVex.FenmeVio.UserModel.HelpContextId.Legal_FullNameLicenseTemporary);
            this.panelControls.Name = "panelControls";
            this.panelControls.Paint += new System.Windows.Forms.PaintEventHandler(this.panelControls_Paint);
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.Legal_FullNameLicenseTemporary);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.Legal_FullNameLicenseTemporary);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // BluetoothActionsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.Legal_FullNameLicenseTemporary);
            this.Controls.Add(this.panelControls);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BluetoothActionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
