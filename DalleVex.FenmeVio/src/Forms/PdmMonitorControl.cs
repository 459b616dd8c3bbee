/*
 * A floatable meter panel that shows one or two PDM monitor sub-controls, one for each model
 * passed to Connect. When both models are given, each sub-control sits on its own tab page. When
 * only one is given, that sub-control goes straight onto the panel and the tab control is thrown
 * away. GetPreferredSize folds the preferred sizes of the live sub-controls into _minimumSize,
 * which Connect resets. Disconnect and Dispose detach the sub-controls and clear their fields.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Monitors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Forms
{
    internal class PdmMonitorControl : FloatableSignalMeterControl
    {
        public PdmMonitorControl()
            : base(UserModel.Properties.UserModelResources.SignalMonitor_Pdm, "PdmMonitor")
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Either model may be null, and each non-null model goes through the same steps: connect
        /// the model to this panel, build its sub-control on its tab page, then pass the model and
        /// host to the two-argument Connect.
        /// </summary>
        public void Connect(PdmMonitorModel model, Pdm16MonitorModel model16, IInputSignalMonitorDockHost host)
        {
            // Reset so the running maximum in ComputeMinimum starts fresh for this set of
            // sub-controls.
            _minimumSize = Size.Empty;
            if( model != null )
            {
                model.Connect(this);

                _pdmMonitorControl = new PdmMonitorSubControl { Dock = DockStyle.Fill };
                _pdmMonitorControl.Connect(model);
                tabPagePdm.Controls.Add(_pdmMonitorControl);

                // This resolves to the two-argument overload taking a model and the host, not a
                // recursive call to this method.
                Connect(model, host);
            }

            if( model16 != null )
            {
                model16.Connect(this);
                _pdm16MonitorControl = new Pdm16MonitorSubControl { Dock = DockStyle.Fill };
                _pdm16MonitorControl.Connect(model16);
                tabPagePdm16.Controls.Add(_pdm16MonitorControl);

                Connect(model16, host);
            }

            // With only the 16-channel monitor present, it is added directly to this control and
            // the tab control is torn down, so the single panel fills the view without tabs;
            // tabPagePdm and tabControl are nulled and must not be used afterwards.
            if( _pdmMonitorControl == null )
            {
                // Adding the sub-control here moves it off tabPagePdm16, since a control has only
                // one parent. This must happen before tabControl is disposed, or the sub-control
                // would be disposed along with its page.
                this.Controls.Add(_pdm16MonitorControl);
                tabControl.TabPages.Remove(tabPagePdm);
                tabPagePdm.Dispose();
                tabPagePdm = null;

                this.Controls.Remove(tabControl);
                tabControl.Dispose();
                tabControl = null;
            }
            else if( _pdm16MonitorControl == null )
            {
                // Same move as the branch above, here for the PDM sub-control leaving tabPagePdm
                // before tabControl is disposed.
                this.Controls.Add(_pdmMonitorControl);
                tabControl.TabPages.Remove(tabPagePdm16);
                tabPagePdm16.Dispose();
                tabPagePdm16 = null;

                this.Controls.Remove(tabControl);
                tabControl.Dispose();
                tabControl = null;
            }
        }

        private void ComputeMinimum(Control control)
        {
            // Skips a sub-control that was never created for a null model or was cleared by
            // Disconnect.
            if( control == null )
            {
                return;
            }

            // Size.Empty asks the sub-control for its unconstrained preferred size.
            Size preferred = control.GetPreferredSize(Size.Empty);
            // Keeps the largest width and height seen so far, e.g. (300,200) then (250,240) gives
            // (300,240).
            int width = Math.Max(_minimumSize.Width, preferred.Width);
            int height = Math.Max(_minimumSize.Height, preferred.Height);
            _minimumSize = new Size(width, height);
        }

        /// <summary>
        /// Safe to call repeatedly or when a model was never connected; each sub-control is
        /// detached once and its field cleared.
        /// </summary>
        public void Disconnect()
        {
            _pdmMonitorControl?.Disconnect();
            _pdmMonitorControl = null;

            _pdm16MonitorControl?.Disconnect();
            _pdm16MonitorControl = null;
        }

        /// <summary>
        /// Floating windows get a fixed dialog border, so they keep the size given by
        /// GetPreferredSize.
        /// </summary>
        protected override FormBorderStyle FloatingWindowBorderStyle
        {
            get
            {
                return FormBorderStyle.FixedDialog;
            }
        }

        private void toolStripMenuItemHelp_Click(object sender, EventArgs e)
        {
            // Shows help for the context id given to this control in InitializeComponent.
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// Meter font is this control's font, so a change reaches the sub-controls through ambient
        /// font inheritance.
        /// </summary>
        public override Font MeterFont
        {
            get
            {
                return this.Font;
            }
            set
            {
                this.Font = value;
            }
        }

        public override void ResetFonts()
        {
            // Because MeterFont reads and writes this.Font, this also resets the meter font.
            this.Font = Control.DefaultFont;
        }

        /// <summary>
        /// Sizes the panel to fit the larger of the two sub-controls, which drives AutoSize with
        /// GrowAndShrink.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            // _minimumSize only grows here and is reset only by Connect. So if one sub-control's
            // preferred size drops from (300,200) to (280,180), the result stays (300,200) until
            // the next Connect.
            ComputeMinimum(_pdmMonitorControl);
            ComputeMinimum(_pdm16MonitorControl);
            return _minimumSize;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches the sub-controls before the designer components are disposed.
                Disconnect();
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPagePdm = new System.Windows.Forms.TabPage();
            this.tabPagePdm16 = new System.Windows.Forms.TabPage();
            this.contextMenuStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            helpContextProvider1.SetContextId(this.contextMenuStrip1, 0);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemHelp});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(100, 26);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(99, 22);
            this.toolStripMenuItemHelp.Text = "&Help";
            this.toolStripMenuItemHelp.Click += new System.EventHandler(this.toolStripMenuItemHelp_Click);
            // 
            // tabControl
            // 
            helpContextProvider1.SetContextId(this.tabControl, 0);
            this.tabControl.Controls.Add(this.tabPagePdm);
            this.tabControl.Controls.Add(this.tabPagePdm16);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(310, 262);
            this.tabControl.TabIndex = 1;
            // 
            // tabPagePdm
            // 
            helpContextProvider1.SetContextId(this.tabPagePdm, 0);
            this.tabPagePdm.Location = new System.Drawing.Point(4, 24);
            this.tabPagePdm.Name = "tabPagePdm";
            this.tabPagePdm.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePdm.Size = new System.Drawing.Size(302, 234);
            this.tabPagePdm.TabIndex = 0;
            this.tabPagePdm.Text = "PDM";
            this.tabPagePdm.UseVisualStyleBackColor = true;
            // 
            // tabPagePdm16
            // 
            helpContextProvider1.SetContextId(this.tabPagePdm16, 0);
            this.tabPagePdm16.Location = new System.Drawing.Point(4, 24);
            this.tabPagePdm16.Name = "tabPagePdm16";
            this.tabPagePdm16.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePdm16.Size = new System.Drawing.Size(302, 234);
            this.tabPagePdm16.TabIndex = 1;
            this.tabPagePdm16.Text = "PDM 16";
            this.tabPagePdm16.UseVisualStyleBackColor = true;
            // 
            // PdmMonitorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            helpContextProvider1.SetContextId(this, (HelpContextId)282);
            this.Controls.Add(this.tabControl);
            this.MinimumSize = new System.Drawing.Size(310, 262);
            this.Name = "PdmMonitorControl";
            this.Size = new System.Drawing.Size(310, 262);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PdmMonitorSubControl _pdmMonitorControl;
        private Pdm16MonitorSubControl _pdm16MonitorControl;
        /// <summary>
        /// Running largest preferred size of the sub-controls, in pixels, and the value
        /// GetPreferredSize returns.
        /// </summary>
        private Size _minimumSize;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        /// <summary>
        /// Null after Connect is given a single model; it is only valid when both sub-controls
        /// exist.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPagePdm;
        private System.Windows.Forms.TabPage tabPagePdm16;
    }
}
