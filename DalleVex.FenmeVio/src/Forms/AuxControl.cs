/*
 * Shows an auxiliary control monitor as a floatable meter with two bit arrays: the output setting
 * on top and the input reading below. Connect passes the model and host to the base class, keeps
 * the model, and binds each array to its source. Disconnect releases the model and both arrays,
 * and Dispose calls it. Size limits come from where the input array sits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Components;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Forms
{
	internal class AuxControl : FloatableSignalMeterControl
	{
		public AuxControl() : base(DalleVex.FenmeVio.UserModel.Properties.UserModelResources.SignalMonitor_AuxControl, "AuxControlMonitor")
		{
			InitializeComponent();
		}
        /// <summary>
        /// Kept so Disconnect can release the model; null until Connect runs and again after
        /// Disconnect.
        /// </summary>
        DalleVex.FenmeVio.UserModel.Monitors.AuxControlMonitorModel _model;

        private void menuButtonItemHelp_Activate(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }
        
        public void Connect(AuxControlMonitorModel model, IIntKind_ReadOnly auxControlInputReading, IInputSignalMonitorDockHost host)
		{
			Connect(model, host);
            _model = model;
	        // The input array takes the separately supplied reading, while the output array binds
	        // to the model's own output setting.
	        bitArrayControlIn.Connect(auxControlInputReading);
	        bitArrayControlOut.Connect(model.AuxControlOutputSetting);
		}

		public void Disconnect()
		{
            // The null check lets Disconnect run more than once, for example explicitly and again
            // from Dispose, while disconnecting the model only once.
            if (_model != null)
            {
                _model.Disconnect();
                _model = null;
            }
            bitArrayControlIn.Disconnect();
            bitArrayControlOut.Disconnect();
		}

        protected override System.Windows.Forms.FormBorderStyle FloatingWindowBorderStyle
        {
            get
            {
                return System.Windows.Forms.FormBorderStyle.FixedDialog;
            }
        }

        public override System.Drawing.Font MeterFont
        {
            // Maps to this control's own Font, so MeterFont and ResetFonts act on the same value.
            get { return this.Font; }
            set { this.Font = value; }
        }

        public override int MinHeight
        {
            // The input array fills the last table row, so its edges bound the content; with the
            // designer layout that is 101+55=156 high and 4+216=220 wide, in the table panel's
            // coordinates.
            get { return bitArrayControlIn.Bottom; }
        }

        public override int MinWidth
        {
            get { return bitArrayControlIn.Right; }
        }

        public override void ResetFonts()
        {
            Font = Control.DefaultFont;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Runs only on explicit disposal, before the container and base class dispose the
                // menu and child controls.
                Disconnect();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DalleVex.FenmeVio.Controls.BitArrayControl bitArrayControlIn;
		private System.Windows.Forms.Label labelAuxIn;
		private DalleVex.FenmeVio.Controls.BitArrayControl bitArrayControlOut;
		private System.Windows.Forms.Label labelAuxOut;
		private DalleVex.Components.APContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
		/// <summary>
		/// Rows hold, in order, the output label, output array, input label and input array.
		/// </summary>
		private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bitArrayControlIn = new DalleVex.FenmeVio.Controls.BitArrayControl();
			this.contextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
			this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.labelAuxIn = new System.Windows.Forms.Label();
			this.bitArrayControlOut = new DalleVex.FenmeVio.Controls.BitArrayControl();
			this.labelAuxOut = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.contextMenuStrip1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bitArrayControlIn
			// 
			this.bitArrayControlIn.AutoSize = true;
			this.bitArrayControlIn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bitArrayControlIn.BackColor = System.Drawing.SystemColors.Control;
			this.helpContextProvider1.SetContextId(this.bitArrayControlIn, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.bitArrayControlIn.ContextMenuStrip = this.contextMenuStrip1;
			this.bitArrayControlIn.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.bitArrayControlIn.Location = new System.Drawing.Point(4, 101);
			this.bitArrayControlIn.Margin = new System.Windows.Forms.Padding(4);
			this.bitArrayControlIn.Name = "bitArrayControlIn";
			this.bitArrayControlIn.Reading = true;
			this.bitArrayControlIn.Size = new System.Drawing.Size(216, 55);
			this.bitArrayControlIn.TabIndex = 4;
			// 
			// contextMenuStrip1
			// 
			this.helpContextProvider1.SetContextId(this.contextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.contextMenuStrip1.CustomImageList = null;
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemHelp});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(100, 26);
            this.contextMenuStrip1.SetImageIndex(toolStripMenuItemHelp, -1);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
			this.toolStripMenuItemHelp.Size = new System.Drawing.Size(99, 22);
			this.toolStripMenuItemHelp.Text = "&Help";
			this.toolStripMenuItemHelp.Click += new System.EventHandler(this.menuButtonItemHelp_Activate);
			// 
			// labelAuxIn
			// 
			this.labelAuxIn.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.labelAuxIn, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelAuxIn.ContextMenuStrip = this.contextMenuStrip1;
			this.labelAuxIn.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAuxIn.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelAuxIn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAuxIn.Location = new System.Drawing.Point(3, 80);
			this.labelAuxIn.Name = "labelAuxIn";
			this.labelAuxIn.Size = new System.Drawing.Size(218, 17);
			this.labelAuxIn.TabIndex = 3;
			this.labelAuxIn.Text = "• Aux Control In";
			// 
			// bitArrayControlOut
			// 
			this.bitArrayControlOut.AutoSize = true;
			this.bitArrayControlOut.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bitArrayControlOut.BackColor = System.Drawing.SystemColors.Control;
			this.helpContextProvider1.SetContextId(this.bitArrayControlOut, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.bitArrayControlOut.ContextMenuStrip = this.contextMenuStrip1;
			this.bitArrayControlOut.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.bitArrayControlOut.Location = new System.Drawing.Point(4, 21);
			this.bitArrayControlOut.Margin = new System.Windows.Forms.Padding(4);
			this.bitArrayControlOut.Name = "bitArrayControlOut";
			this.bitArrayControlOut.Reading = false;
			this.bitArrayControlOut.Size = new System.Drawing.Size(216, 55);
			this.bitArrayControlOut.TabIndex = 1;
			// 
			// labelAuxOut
			// 
			this.labelAuxOut.AutoSize = true;
			this.helpContextProvider1.SetContextId(this.labelAuxOut, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelAuxOut.ContextMenuStrip = this.contextMenuStrip1;
			this.labelAuxOut.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAuxOut.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelAuxOut.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAuxOut.Location = new System.Drawing.Point(3, 0);
			this.labelAuxOut.Name = "labelAuxOut";
			this.labelAuxOut.Size = new System.Drawing.Size(218, 17);
			this.labelAuxOut.TabIndex = 0;
			this.labelAuxOut.Text = "• Aux Control Out";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.tableLayoutPanel1.Controls.Add(this.labelAuxOut, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.bitArrayControlOut, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.bitArrayControlIn, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelAuxIn, 0, 2);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 4;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(224, 160);
			this.tableLayoutPanel1.TabIndex = 0;
            // 
            // AuxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.AuxControlMonitor);
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Controls.Add(this.tableLayoutPanel1);
			this.MinimumSize = new System.Drawing.Size(273, 187);
			this.Name = "AuxControl";
			this.Size = new System.Drawing.Size(273, 187);
			this.contextMenuStrip1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}
}
