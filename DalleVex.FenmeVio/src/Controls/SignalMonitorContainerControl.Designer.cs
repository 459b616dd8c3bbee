using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.State.Facade;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Controls
{
    internal class SignalMonitorContainerControl : UserControl
    {

        AuxControl auxControlMonitor = null;
        StatusBitsMonitor statusBitsMonitor = null;
        AudioInfoFramesMonitor audioInfoFramesMonitor = null;
        BluetoothMonitorControl bluetoothMonitor = null;
        PdmMonitorControl pdmMonitor = null;
        DsioClockRefMonitorControl dsioMonitor = null;
        AnalogOutputMonitorControl analogSineMonitor = null;
        PsioMonitorControl psioMonitor = null;
        Bluetooth5MonitorControl bt5Monitor = null;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DalleVex.Components.APToolStrip apToolStripSignalMonitors;
        private System.Windows.Forms.ToolStripButton toolStripButtonStatusBitsMonitor;
        private System.Windows.Forms.ToolStripButton toolStripButtonHdmiAudioInfoFramesMonitor;
        private System.Windows.Forms.ToolStripButton toolStripButtonBluetoothMonitor;
        private System.Windows.Forms.ToolStripButton toolStripButtonAuxControl;
        private System.Windows.Forms.ToolStripButton toolStripButtonPdmMonitor;
        private System.Windows.Forms.ToolStripButton toolStripButtonSerialRefClock;
        private System.Windows.Forms.ToolStripButton toolStripButtonAnalogMonitor;
        private System.Windows.Forms.ToolStripButton toolStripButtonPsioMonitor;
        private System.Windows.Forms.ToolStripButton toolStripButtonBluetooth5;

        public SignalMonitorContainerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets whether clicking a monitor button docks (true) or undocks (false) the monitor
        /// </summary>
        public bool DockOnClick { get; set; }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.apToolStripSignalMonitors = new DalleVex.Components.APToolStrip();
            this.toolStripButtonAuxControl = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStatusBitsMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHdmiAudioInfoFramesMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBluetoothMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPdmMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSerialRefClock = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAnalogMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPsioMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBluetooth5 = new System.Windows.Forms.ToolStripButton();
            this.apToolStripSignalMonitors.SuspendLayout();
            this.SuspendLayout();
            // 
            // apToolStripSignalMonitors
            // 
            this.apToolStripSignalMonitors.CheckedGradientEndColor = System.Drawing.Color.Empty;
            this.apToolStripSignalMonitors.CheckedGradientStartColor = System.Drawing.Color.Empty;
            this.apToolStripSignalMonitors.ClickThrough = true;
            this.apToolStripSignalMonitors.ColorMode = ((DalleVex.Components.APColorMode)(0));
            this.apToolStripSignalMonitors.CustomImageList = null;
            this.apToolStripSignalMonitors.GradientEndColor = System.Drawing.SystemColors.ButtonFace;
            this.apToolStripSignalMonitors.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.apToolStripSignalMonitors.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStripSignalMonitors.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAuxControl,
            this.toolStripButtonStatusBitsMonitor,
            this.toolStripButtonHdmiAudioInfoFramesMonitor,
            this.toolStripButtonBluetoothMonitor,
            this.toolStripButtonPdmMonitor,
            this.toolStripButtonSerialRefClock,
            this.toolStripButtonAnalogMonitor,
            this.toolStripButtonPsioMonitor,
            this.toolStripButtonBluetooth5});
            this.apToolStripSignalMonitors.Location = new System.Drawing.Point(0, 0);
            this.apToolStripSignalMonitors.Name = "apToolStripSignalMonitors";
            this.apToolStripSignalMonitors.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.apToolStripSignalMonitors.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.apToolStripSignalMonitors.Size = new System.Drawing.Size(367, 25);
            this.apToolStripSignalMonitors.TabIndex = 37;
            this.apToolStripSignalMonitors.Text = "apToolStrip1";
            // 
            // toolStripButtonAuxControl
            // 
            this.toolStripButtonAuxControl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAuxControl.ImageIndex = 121;
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonAuxControl, 121); // Aux Control 
            this.toolStripButtonAuxControl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAuxControl.Name = "toolStripButtonAuxControl";
            this.toolStripButtonAuxControl.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAuxControl.ToolTipText = "Aux Control";
            // 
            // toolStripButtonStatusBitsMonitor
            // 
            this.toolStripButtonStatusBitsMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStatusBitsMonitor.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonStatusBitsMonitor.ImageIndex = 119;
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonStatusBitsMonitor, 119); // Metadata Monitor
            this.toolStripButtonStatusBitsMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStatusBitsMonitor.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripButtonStatusBitsMonitor.Name = "toolStripButtonStatusBitsMonitor";
            this.toolStripButtonStatusBitsMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonStatusBitsMonitor.ToolTipText = "Metadata Monitor: Status Bits/User Bits";
            // 
            // toolStripButtonHdmiAudioInfoFramesMonitor
            // 
            this.toolStripButtonHdmiAudioInfoFramesMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHdmiAudioInfoFramesMonitor.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonHdmiAudioInfoFramesMonitor.ImageIndex = 120;
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonHdmiAudioInfoFramesMonitor, 120); // hdmi metadata
            this.toolStripButtonHdmiAudioInfoFramesMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHdmiAudioInfoFramesMonitor.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripButtonHdmiAudioInfoFramesMonitor.Name = "toolStripButtonHdmiAudioInfoFramesMonitor";
            this.toolStripButtonHdmiAudioInfoFramesMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHdmiAudioInfoFramesMonitor.ToolTipText = "HDMI: Metadata and CEC";
            // 
            // toolStripButtonBluetoothMonitor
            // 
            this.toolStripButtonBluetoothMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBluetoothMonitor.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonBluetoothMonitor.ImageIndex = 136;
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonBluetoothMonitor, 136); // Bluetooth monitor
            this.toolStripButtonBluetoothMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBluetoothMonitor.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripButtonBluetoothMonitor.Name = "toolStripButtonBluetoothMonitor";
            this.toolStripButtonBluetoothMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBluetoothMonitor.ToolTipText = "Bluetooth Monitor";
            // 
            // toolStripButtonPdmMonitor
            // 
            this.toolStripButtonPdmMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPdmMonitor.ImageIndex = 169;
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonPdmMonitor, 169); // PDM Control Codes / VDD
            this.toolStripButtonPdmMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPdmMonitor.Name = "toolStripButtonPdmMonitor";
            this.toolStripButtonPdmMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPdmMonitor.ToolTipText = "PDM Control Codes/VDD";
            // 
            // toolStripButtonSerialRefClock
            // 
            this.toolStripButtonSerialRefClock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSerialRefClock.ImageIndex = 174; // Digital Serial Reference
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonSerialRefClock, 174); // Serial reference clock
            this.toolStripButtonSerialRefClock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSerialRefClock.Name = "toolStripButtonSerialRefClock";
            this.toolStripButtonSerialRefClock.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSerialRefClock.Text = "Serial Reference Clock";
            // 
            // toolStripButtonAnalogMonitor
            // 
            this.toolStripButtonAnalogMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAnalogMonitor.ImageIndex = 195; // analog monitor
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonAnalogMonitor, 195); // analog sine monitor
            this.toolStripButtonAnalogMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAnalogMonitor.Name = "toolStripButtonAnalogMonitor";
            this.toolStripButtonAnalogMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAnalogMonitor.ToolTipText = "Analog Sine Generator";
            // 
            // toolStripButtonPsioMonitor
            // 
            this.toolStripButtonPsioMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPsioMonitor.ImageIndex = 213; // psio monitor
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonPsioMonitor, 213); // psio monitor
            this.toolStripButtonPsioMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPsioMonitor.Name = "toolStripButtonPsioMonitor";
            this.toolStripButtonPsioMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPsioMonitor.Text = "PSIO Monitor";
            // 
            // toolStripButtonBluetooth5
            // 
            this.toolStripButtonBluetooth5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBluetooth5.ImageIndex = 136;
            this.apToolStripSignalMonitors.SetImageIndex(this.toolStripButtonBluetooth5, 136); // Bluetooth monitor
            this.toolStripButtonBluetooth5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBluetooth5.Name = "toolStripButtonBluetooth5";
            this.toolStripButtonBluetooth5.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBluetooth5.Text = "Bluetooth 5";
            // 
            // SignalMonitorContainerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.apToolStripSignalMonitors);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "SignalMonitorContainerControl";
            this.Size = new System.Drawing.Size(367, 270);
            this.apToolStripSignalMonitors.ResumeLayout(false);
            this.apToolStripSignalMonitors.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Gets all of the signal monitor controls in this container
        /// </summary>
        internal IEnumerable<Control> MonitorControls
        {
            get
            {
                if (auxControlMonitor != null)
                    yield return auxControlMonitor;

                if(statusBitsMonitor != null)
                    yield return statusBitsMonitor;

                if(audioInfoFramesMonitor != null)
                    yield return audioInfoFramesMonitor;

                if(bluetoothMonitor != null)
                    yield return bluetoothMonitor;

                if(pdmMonitor != null)
                    yield return pdmMonitor;

                if(dsioMonitor  != null)
                    yield return dsioMonitor;

                if(analogSineMonitor != null)
                    yield return analogSineMonitor;

                if(psioMonitor != null)
                    yield return psioMonitor;

                if(bt5Monitor != null)
                    yield return bt5Monitor;
            }
        }

        /// <summary>
        /// Gets the unique preferences tag for this signal monitor.
        /// This must correspond with an IPreferences member for
        /// PersistControlState to automatically be able to
        /// save and load the signal monitor state.
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public string GetPrefsTag(Control c)
        {
            if(c == auxControlMonitor)
                return "AuxControlMonitor";
            if(c == statusBitsMonitor)
                return "StatusBitsMonitor";
            if(c == audioInfoFramesMonitor)
                return "AudioInfoFramesMonitor";
            if(c == bluetoothMonitor)
                return "BluetoothMonitor";
            if(c == pdmMonitor)
                return "PdmMonitor";
            if(c == dsioMonitor)
                return "DsioMonitor";
            if(c == analogSineMonitor)
                return "AnalogSineMonitor";
            if(c == psioMonitor)
                return "PsioMonitor";
            if(c == bt5Monitor)
                return "Bt5Monitor";

            throw new ArgumentException("unexepected monitor control");
        }

        /// <summary>
        /// Merges the toolbar items into the specified target
        /// </summary>
        /// <param name="mergeIndex"></param>
        /// <param name="target"></param>
        public void MergeToolbar(int mergeIndex, ToolStrip target)
        {
            while (apToolStripSignalMonitors.Items.Count > 0)
            {
                ToolStripItem item = apToolStripSignalMonitors.Items[0];
                apToolStripSignalMonitors.Items.RemoveAt(0);
                target.Items.Insert(mergeIndex++, item);
            }
        }

        /// <summary>
        /// Creates the signal monitor controls (only if appropriate for the hw config) used with a project
        /// </summary>
        /// <param name="projectFile"></param>
        /// <param name="dockHost"></param>
        public void CreateMonitorControls(FenmeVio.UserModel.Application.ProjectFile projectFile, IInputSignalMonitorDockHost dockHost)
        {
            Om.PpcLib.HwInfo hwInfo = OmManager.Instance.HardwareInfo;
            // aux control monitor
            auxControlMonitor = new AuxControl() { Dock = System.Windows.Forms.DockStyle.Fill };
            this.auxControlMonitor.Connect(projectFile.AuxControlMonitor, projectFile.Statebase.GpiData, dockHost);
            this.toolStripButtonAuxControl.Tag = auxControlMonitor;
            this.toolStripButtonAuxControl.Click += new System.EventHandler(MonitorButtonClicked);
            Controls.Add(auxControlMonitor);

            // metadata monitor
            if (hwInfo.HasStatusBits)
            {
                statusBitsMonitor = new StatusBitsMonitor() { Dock = System.Windows.Forms.DockStyle.Fill };
                statusBitsMonitor.Connect(projectFile.StatusBitsMonitor, dockHost);
                this.toolStripButtonStatusBitsMonitor.Click += new System.EventHandler(MonitorButtonClicked);
                this.toolStripButtonStatusBitsMonitor.Tag = statusBitsMonitor;
                Controls.Add(statusBitsMonitor);
            }
            else
            {
                apToolStripSignalMonitors.Items.Remove(toolStripButtonStatusBitsMonitor);
                toolStripButtonStatusBitsMonitor.Dispose();
                toolStripButtonStatusBitsMonitor = null;
            }

            // hdmi audio infoframes monitor
            if (hwInfo.IsViderePresent || hwInfo.IsVidere2Present)
            {
                audioInfoFramesMonitor = new AudioInfoFramesMonitor() { Dock = System.Windows.Forms.DockStyle.Fill };
                this.audioInfoFramesMonitor.Connect(projectFile.HdmiMonitor, dockHost);
                this.toolStripButtonHdmiAudioInfoFramesMonitor.Tag = audioInfoFramesMonitor;
                this.toolStripButtonHdmiAudioInfoFramesMonitor.Click += new System.EventHandler(MonitorButtonClicked);
                Controls.Add(audioInfoFramesMonitor);
            }
            else
            {
                apToolStripSignalMonitors.Items.Remove(toolStripButtonHdmiAudioInfoFramesMonitor);
                toolStripButtonHdmiAudioInfoFramesMonitor.Dispose();
                toolStripButtonHdmiAudioInfoFramesMonitor = null;
            }

            // bluetooth monitor
            if (hwInfo.AzulVersion > 0)
            {
                bluetoothMonitor = new BluetoothMonitorControl() { Dock = DockStyle.Fill };
                toolStripButtonBluetoothMonitor.Tag = bluetoothMonitor;
                toolStripButtonBluetoothMonitor.Click += MonitorButtonClicked;
                bluetoothMonitor.Connect(projectFile.bluetoothSettings, projectFile.BluetoothMonitor, dockHost);
                this.Controls.Add(bluetoothMonitor);
            }
            else
            {
                apToolStripSignalMonitors.Items.Remove(toolStripButtonBluetoothMonitor);
                toolStripButtonBluetoothMonitor.Dispose();
                toolStripButtonBluetoothMonitor = null;
            }

            // pdm monitor
            if (hwInfo.IsPdmPresent || hwInfo.IsMultiChPdmPresent)
            {
                pdmMonitor = new PdmMonitorControl() { Dock = DockStyle.Fill };
                pdmMonitor.Connect(
                    hwInfo.IsPdmPresent ? projectFile.PdmMonitor : null,
                    hwInfo.IsMultiChPdmPresent ? projectFile.Pdm16Monitor : null,
                    dockHost);
                toolStripButtonPdmMonitor.Tag = pdmMonitor;
                toolStripButtonPdmMonitor.Click += MonitorButtonClicked;
                this.Controls.Add(pdmMonitor);
            }
            else
            {
                apToolStripSignalMonitors.Items.Remove(toolStripButtonPdmMonitor);
                toolStripButtonPdmMonitor.Dispose();
                toolStripButtonPdmMonitor = null;
            }

            // digital serial monitor
            if (hwInfo.IsSiriusPresent)
            {
                dsioMonitor = new DsioClockRefMonitorControl() { Dock = DockStyle.Fill };
                dsioMonitor.Connect(projectFile.DigitalSerialMonitor, dockHost);
                toolStripButtonSerialRefClock.Tag = dsioMonitor;
                toolStripButtonSerialRefClock.Click += MonitorButtonClicked;
                this.Controls.Add(dsioMonitor);
            }
            else
            {
                apToolStripSignalMonitors.Items.Remove(toolStripButtonSerialRefClock);
                toolStripButtonSerialRefClock.Dispose();
                toolStripButtonSerialRefClock = null;
            }

            // analog sine monitor
            if (hwInfo.Model == (API.HwModel)7)
            {
                analogSineMonitor = new AnalogOutputMonitorControl() { Dock = DockStyle.Fill };
                analogSineMonitor.Connect(
                    projectFile.AnalogOutputMonitor.Settings,
                    projectFile.AnalogOutputMonitor,
                    dockHost);
                toolStripButtonAnalogMonitor.Tag = analogSineMonitor;
                toolStripButtonAnalogMonitor.Click += MonitorButtonClicked;
                this.Controls.Add(analogSineMonitor);
            }
            else
            {
                apToolStripSignalMonitors.Items.Remove(toolStripButtonAnalogMonitor);
                toolStripButtonAnalogMonitor.Dispose();
                toolStripButtonAnalogMonitor = null;
            }

            // psio monitor
            if (hwInfo.IsSellwoodPresent && hwInfo.SellwoodHasMonitorCapabilities)
            {
                psioMonitor = new PsioMonitorControl() { Dock = DockStyle.Fill };
                psioMonitor.Connect(projectFile.PsioMonitor, dockHost);
                toolStripButtonPsioMonitor.Tag = psioMonitor;
                toolStripButtonPsioMonitor.Click += MonitorButtonClicked;
                this.Controls.Add(psioMonitor);
            }
            else
            {
                apToolStripSignalMonitors.Items.Remove(toolStripButtonPsioMonitor);
                toolStripButtonPsioMonitor.Dispose();
                toolStripButtonPsioMonitor = null;
            }

            // bluetooth 5 monitor
            if (hwInfo.IsBluetooth5Present)
            {
                bt5Monitor = new Bluetooth5MonitorControl() { Dock = DockStyle.Fill };
                bt5Monitor.Connect(projectFile.BluetoothLeMonitor, dockHost);
                toolStripButtonBluetooth5.Tag = bt5Monitor;
                toolStripButtonBluetooth5.Click += MonitorButtonClicked;
                this.Controls.Add(bt5Monitor);
            }
            else
            {
                apToolStripSignalMonitors.Items.Remove(toolStripButtonBluetooth5);
                toolStripButtonBluetooth5.Dispose();
                toolStripButtonBluetooth5 = null;
            }
        }

        private void MonitorButtonClicked(object sender, EventArgs e)
        {
            ToolStripButton button = sender as ToolStripButton;
            if (button != null)
            {
                // note: the tag is set to IDockableWindow object when the monitor is added
                API.IDockableWindow windowControl = button.Tag as API.IDockableWindow;
                if (windowControl != null)
                {
                    if (this.DockOnClick)
                        windowControl.Dock();
                    else
                        windowControl.Undock();
                    Control control = windowControl as Control;
                    if (control != null)
                        control.Focus();
                }
            }
        }
    }
}
