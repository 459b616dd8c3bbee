/*
 * Panel of DC-output, port-bit and multimeter settings that mirrors a DcxSettings object. Connect
 * binds each child control to its setting and subscribes to change events, UpdateButtons then
 * refreshes visibility and button images, and Disconnect undoes every binding. Connect stores the
 * settings and the bench-mode flag in fields, and the handlers read them later. Disconnect must
 * come before a second Connect, because Connect adds handlers without removing earlier ones.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Common.Controls;
using DalleVex.Components;

#pragma warning disable CS0618

namespace DalleVex.FenmeVio.Controls
{
    internal class DcxSettingsControl : UserControl
    {
        /// <summary>
        /// Null until Connect and again after Disconnect; UpdateButtons and the click handlers
        /// dereference it without a check.
        /// </summary>
        private DcxSettings _settings;
        /// <summary>
        /// Chosen once per Connect; when false the DMM rows stay hidden and UpdateButtons leaves
        /// their visibility alone.
        /// </summary>
        private bool _benchMode;

        private IContainer components;
        private SettingComboBox dmmModeSettingComboBox;
        private SettingComboBox dcv1LevelSettingComboBox;
        private Label labelDcOutput2;
        private SettingComboBox dcv2LevelSettingComboBox;
        private Label labelDcOutput1;
        private SettingComboBox dmmVoltsSettingComboBox;
        private SettingComboBox dmmOhmsSettingComboBox;
        private SettingComboBox dmmRateSettingComboBox;
        private Label labelPortA;
        private Label labelPortB;
        private Button buttonDcOutput1;
        private Button buttonDcOutput2;
        private BitArrayControl bitArrayControlPortA;
        private BitArrayControl bitArrayControlPortB;
        private FlowLayoutPanel flowLayoutPanelRange;
        private Panel panelDcv1;
        private Panel panelDcv2;
        private Label labelAuxOut;
        private Label labelDcOutputs;
        private HorizontalDivider horizontalDividerOutputs;
        private Label labelDmm;
        private Label labelDmmMode;
        private Label labelDmmRange;
        private Label labelDmmRate;
        private Label labelNoDcx;
        private HorizontalDivider horizontalDividerNoDcx;
        private BitArrayControl bitArrayControlPortD;
        private BitArrayControl bitArrayControlPortC;
        private Label labelPortD;
        private Label labelPortC;
        private HorizontalDivider horizontalDividerDmm;
        private PictureBox pictureBoxNoDcx;
        private ApTableLayoutPanel tableLayoutPanelDcx;

        public DcxSettingsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The three no-DCX widgets are hidden here, so they show only while the control has never
        /// been connected.
        /// </summary>
        public void Connect(DcxSettings settings, bool isBenchMode)
        {
            _settings = settings;
            dmmModeSettingComboBox.SelectedValueChanged +=
                _settings_DmmModeChanged;

            _settings.Dcv1EnableChanged += SettingsOnDcvEnableChanged;
            _settings.Dcv2EnableChanged += SettingsOnDcvEnableChanged;

            labelNoDcx.Visible = false;
            pictureBoxNoDcx.Visible = false;
            horizontalDividerNoDcx.Visible = false;

            _benchMode = isBenchMode;
            // Outside bench mode the DMM combos never get a Setting, and their rows are hidden and
            // the range panel disabled.
            if (_benchMode)
            {
                dmmModeSettingComboBox.Setting = _settings.DmmSettings.ModeSetting;
                dmmOhmsSettingComboBox.Setting = _settings.DmmSettings.OhmsSetting;
                dmmVoltsSettingComboBox.Setting = _settings.DmmSettings.VoltsSetting;
                dmmRateSettingComboBox.Setting = _settings.DmmSettings.RateSetting;
            }
            else
            {
                labelDmm.Visible = false;
                labelDmmMode.Visible = false;
                labelDmmRange.Visible = false;
                labelDmmRate.Visible = false;
                dmmModeSettingComboBox.Visible = false;
                dmmOhmsSettingComboBox.Visible = false;
                dmmVoltsSettingComboBox.Visible = false;
                dmmRateSettingComboBox.Visible = false;
                flowLayoutPanelRange.Visible = false;
                horizontalDividerDmm.Visible = false;
                flowLayoutPanelRange.Enabled = false;
            }
            dcv1LevelSettingComboBox.Setting = _settings.Dcv1Level;

            // Ties the toggle button's Enabled state to the level setting through EventBindings;
            // Disconnect removes this with EventBindings.Clear.
            EventBindings.Set(buttonDcOutput1, _settings.Dcv1Level, EventBindings.Type.Enabled);

            dcv2LevelSettingComboBox.Setting = _settings.Dcv2Level;

            EventBindings.Set(buttonDcOutput2, _settings.Dcv2Level, EventBindings.Type.Enabled);

            bitArrayControlPortA.Connect(_settings.PortA);
            bitArrayControlPortB.Connect(_settings.PortB);
            bitArrayControlPortC.Connect(_settings.PortC);
            bitArrayControlPortD.Connect(_settings.PortD);

            EventBindings.Set(dmmOhmsSettingComboBox, _settings.DmmSettings.OhmsSetting, EventBindings.Type.Visible);
            EventBindings.Set(dmmVoltsSettingComboBox, _settings.DmmSettings.VoltsSetting, EventBindings.Type.Visible);

            // Sets the initial button images and DMM row visibility, since the change handlers
            // fire only on later changes.
            UpdateButtons();
        }

        private void _settings_DmmModeChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private void SettingsOnDcvEnableChanged(object sender, EventArgs eventArgs)
        {
            UpdateButtons();
        }

        /// <summary>
        /// The null check lets Dispose call this on a control that was never connected.
        /// </summary>
        public void Disconnect()
        {
            if (_settings != null)
            {
                _settings.Dcv1EnableChanged -= SettingsOnDcvEnableChanged;
                _settings.Dcv2EnableChanged -= SettingsOnDcvEnableChanged;
                _settings = null;
            }
            // Unhooked before the Setting = null lines below, so clearing the mode combo cannot
            // run UpdateButtons while _settings is already null.
            dmmModeSettingComboBox.SelectedValueChanged -= _settings_DmmModeChanged;
            dcv1LevelSettingComboBox.Setting = null;
            dcv2LevelSettingComboBox.Setting = null;
            dmmModeSettingComboBox.Setting = null;
            dmmOhmsSettingComboBox.Setting = null;
            dmmVoltsSettingComboBox.Setting = null;
            dmmRateSettingComboBox.Setting = null;
            bitArrayControlPortA.Disconnect();
            bitArrayControlPortB.Disconnect();
            bitArrayControlPortC.Disconnect();
            bitArrayControlPortD.Disconnect();
            EventBindings.Clear(dmmOhmsSettingComboBox);
            EventBindings.Clear(dmmVoltsSettingComboBox);
            EventBindings.Clear(buttonDcOutput1);
            EventBindings.Clear(buttonDcOutput2);
        }

        private void UpdateButtons()
        {
            if (_benchMode)
            {
                // Exact, case-sensitive text match: mode text "Off" hides the range label, rate
                // label and rate combo; any other text shows them. The range combos' own
                // visibility comes from the bindings set in Connect.
                bool dmmVisible = !dmmModeSettingComboBox.Text.Equals("Off");
                labelDmmRange.Visible = dmmVisible;
                labelDmmRate.Visible = dmmVisible;
                dmmRateSettingComboBox.Visible = dmmVisible;
            }
            buttonDcOutput1.Image = (_settings.Dcv1Enable) ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
            buttonDcOutput2.Image = (_settings.Dcv2Enable) ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
        }

        /// <summary>
        /// Ignores proposedSize and takes the widest child plus its horizontal margin and the
        /// lowest child bottom plus its bottom margin; a child with Width 250, Margin 3 on every
        /// side and Bottom 300 gives 256 x 303.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            int w = 0;
            int h = 0;
            foreach (Control c in Controls)
            {
                w = Math.Max(w, c.Width + c.Margin.Horizontal);
                h = Math.Max(h, c.Bottom + c.Margin.Bottom);
            }
            return new Size(w, h);
        }

        /// <summary>
        /// Only flips the flag; the button image changes only when the settings raise
        /// Dcv1EnableChanged and UpdateButtons runs.
        /// </summary>
        private void buttonDcOutput1_Click(object sender, EventArgs e)
        {
            _settings.Dcv1Enable = !_settings.Dcv1Enable;
        }

        private void buttonDcOutput2_Click(object sender, EventArgs e)
        {
            _settings.Dcv2Enable = !_settings.Dcv2Enable;
        }

        /// <summary>
        /// Lets callers reach the level combo for a regulation source; any source other than Dcv1
        /// or Dcv2 yields null.
        /// </summary>
        public Control GetControl(RegulationSource source)
        {
            switch (source)
            {
                case RegulationSource.Dcv1: return dcv1LevelSettingComboBox;
                case RegulationSource.Dcv2: return dcv2LevelSettingComboBox;
            }
            return null;
        }

        /// <summary>
        /// Disconnect runs first so the settings object no longer refers back to this control
        /// through its event handlers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Disconnect();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the table layout by row: row 0 holds the no-DCX picture and label, rows 2 to 5
        /// the DMM mode, range and rate, rows 7 to 9 the two DC outputs with toggle buttons in
        /// column 2, and rows 12 to 15 ports A to D. Dividers fill rows 1, 6 and 10, and text and
        /// sizes come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DcxSettingsControl));
            this.labelDcOutput2 = new Label();
            this.labelDcOutput1 = new Label();
            this.labelPortA = new Label();
            this.labelPortB = new Label();
            this.panelDcv2 = new Panel();
            this.dcv2LevelSettingComboBox = new SettingComboBox();
            this.panelDcv1 = new Panel();
            this.dcv1LevelSettingComboBox = new SettingComboBox();
            this.buttonDcOutput1 = new Button();
            this.buttonDcOutput2 = new Button();
            this.tableLayoutPanelDcx = new ApTableLayoutPanel();
            this.horizontalDividerDmm = new HorizontalDivider();
            this.labelDmm = new Label();
            this.bitArrayControlPortD = new BitArrayControl();
            this.dmmModeSettingComboBox = new SettingComboBox();
            this.labelAuxOut = new Label();
            this.flowLayoutPanelRange = new FlowLayoutPanel();
            this.dmmVoltsSettingComboBox = new SettingComboBox();
            this.dmmOhmsSettingComboBox = new SettingComboBox();
            this.bitArrayControlPortC = new BitArrayControl();
            this.dmmRateSettingComboBox = new SettingComboBox();
            this.bitArrayControlPortB = new BitArrayControl();
            this.bitArrayControlPortA = new BitArrayControl();
            this.labelDcOutputs = new Label();
            this.labelPortD = new Label();
            this.labelPortC = new Label();
            this.horizontalDividerOutputs = new HorizontalDivider();
            this.labelDmmMode = new Label();
            this.labelDmmRange = new Label();
            this.labelDmmRate = new Label();
            this.labelNoDcx = new Label();
            this.horizontalDividerNoDcx = new HorizontalDivider();
            this.pictureBoxNoDcx = new PictureBox();
            this.panelDcv2.SuspendLayout();
            this.panelDcv1.SuspendLayout();
            this.tableLayoutPanelDcx.SuspendLayout();
            this.flowLayoutPanelRange.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxNoDcx)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDcOutput2
            // 
            resources.ApplyResources(this.labelDcOutput2, "labelDcOutput2");
            this.labelDcOutput2.Name = "labelDcOutput2";
            // 
            // labelDcOutput1
            // 
            resources.ApplyResources(this.labelDcOutput1, "labelDcOutput1");
            this.labelDcOutput1.Name = "labelDcOutput1";
            // 
            // labelPortA
            // 
            resources.ApplyResources(this.labelPortA, "labelPortA");
            this.labelPortA.Name = "labelPortA";
            // 
            // labelPortB
            // 
            resources.ApplyResources(this.labelPortB, "labelPortB");
            this.labelPortB.Name = "labelPortB";
            // 
            // panelDcv2
            // 
            resources.ApplyResources(this.panelDcv2, "panelDcv2");
            this.panelDcv2.Controls.Add(this.dcv2LevelSettingComboBox);
            this.panelDcv2.Name = "panelDcv2";
            // 
            // dcv2LevelSettingComboBox
            // 
            this.dcv2LevelSettingComboBox.FormattingEnabled = true;
            this.dcv2LevelSettingComboBox.HideTextWhenDisabled = false;
            resources.ApplyResources(this.dcv2LevelSettingComboBox, "dcv2LevelSettingComboBox");
            this.dcv2LevelSettingComboBox.Name = "dcv2LevelSettingComboBox";
            this.dcv2LevelSettingComboBox.Setting = null;
            this.dcv2LevelSettingComboBox.ShowUpownButtons = true;
            // 
            // panelDcv1
            // 
            resources.ApplyResources(this.panelDcv1, "panelDcv1");
            this.panelDcv1.Controls.Add(this.dcv1LevelSettingComboBox);
            this.panelDcv1.Name = "panelDcv1";
            // 
            // dcv1LevelSettingComboBox
            // 
            this.dcv1LevelSettingComboBox.FormattingEnabled = true;
            this.dcv1LevelSettingComboBox.HideTextWhenDisabled = false;
            resources.ApplyResources(this.dcv1LevelSettingComboBox, "dcv1LevelSettingComboBox");
            this.dcv1LevelSettingComboBox.Name = "dcv1LevelSettingComboBox";
            this.dcv1LevelSettingComboBox.Setting = null;
            this.dcv1LevelSettingComboBox.ShowUpownButtons = true;
            // 
            // buttonDcOutput1
            // 
            resources.ApplyResources(this.buttonDcOutput1, "buttonDcOutput1");
            this.buttonDcOutput1.Name = "buttonDcOutput1";
            this.buttonDcOutput1.UseVisualStyleBackColor = true;
            this.buttonDcOutput1.Click += new EventHandler(this.buttonDcOutput1_Click);
            // 
            // buttonDcOutput2
            // 
            resources.ApplyResources(this.buttonDcOutput2, "buttonDcOutput2");
            this.buttonDcOutput2.Name = "buttonDcOutput2";
            this.buttonDcOutput2.UseVisualStyleBackColor = true;
            this.buttonDcOutput2.Click += new EventHandler(this.buttonDcOutput2_Click);
            // 
            // tableLayoutPanelDcx
            // 
            resources.ApplyResources(this.tableLayoutPanelDcx, "tableLayoutPanelDcx");
            this.tableLayoutPanelDcx.Controls.Add(this.horizontalDividerDmm, 0, 6);
            this.tableLayoutPanelDcx.Controls.Add(this.labelDmm, 0, 2);
            this.tableLayoutPanelDcx.Controls.Add(this.bitArrayControlPortD, 1, 15);
            this.tableLayoutPanelDcx.Controls.Add(this.dmmModeSettingComboBox, 1, 3);
            this.tableLayoutPanelDcx.Controls.Add(this.labelAuxOut, 0, 11);
            this.tableLayoutPanelDcx.Controls.Add(this.flowLayoutPanelRange, 1, 4);
            this.tableLayoutPanelDcx.Controls.Add(this.bitArrayControlPortC, 1, 14);
            this.tableLayoutPanelDcx.Controls.Add(this.dmmRateSettingComboBox, 1, 5);
            this.tableLayoutPanelDcx.Controls.Add(this.buttonDcOutput2, 2, 9);
            this.tableLayoutPanelDcx.Controls.Add(this.bitArrayControlPortB, 1, 13);
            this.tableLayoutPanelDcx.Controls.Add(this.panelDcv2, 1, 9);
            this.tableLayoutPanelDcx.Controls.Add(this.bitArrayControlPortA, 1, 12);
            this.tableLayoutPanelDcx.Controls.Add(this.labelDcOutputs, 0, 7);
            this.tableLayoutPanelDcx.Controls.Add(this.labelPortD, 0, 15);
            this.tableLayoutPanelDcx.Controls.Add(this.buttonDcOutput1, 2, 8);
            this.tableLayoutPanelDcx.Controls.Add(this.labelPortC, 0, 14);
            this.tableLayoutPanelDcx.Controls.Add(this.labelPortA, 0, 12);
            this.tableLayoutPanelDcx.Controls.Add(this.labelPortB, 0, 13);
            this.tableLayoutPanelDcx.Controls.Add(this.panelDcv1, 1, 8);
            this.tableLayoutPanelDcx.Controls.Add(this.labelDcOutput2, 0, 9);
            this.tableLayoutPanelDcx.Controls.Add(this.labelDcOutput1, 0, 8);
            this.tableLayoutPanelDcx.Controls.Add(this.horizontalDividerOutputs, 0, 10);
            this.tableLayoutPanelDcx.Controls.Add(this.labelDmmMode, 0, 3);
            this.tableLayoutPanelDcx.Controls.Add(this.labelDmmRange, 0, 4);
            this.tableLayoutPanelDcx.Controls.Add(this.labelDmmRate, 0, 5);
            this.tableLayoutPanelDcx.Controls.Add(this.labelNoDcx, 1, 0);
            this.tableLayoutPanelDcx.Controls.Add(this.horizontalDividerNoDcx, 0, 1);
            this.tableLayoutPanelDcx.Controls.Add(this.pictureBoxNoDcx, 0, 0);
            this.tableLayoutPanelDcx.Name = "tableLayoutPanelDcx";
            // 
            // horizontalDividerDmm
            // 
            resources.ApplyResources(this.horizontalDividerDmm, "horizontalDividerDmm");
            this.tableLayoutPanelDcx.SetColumnSpan(this.horizontalDividerDmm, 3);
            this.horizontalDividerDmm.Label = null;
            this.horizontalDividerDmm.Name = "horizontalDividerDmm";
            this.horizontalDividerDmm.TabStop = false;
            // 
            // labelDmm
            // 
            resources.ApplyResources(this.labelDmm, "labelDmm");
            this.labelDmm.Name = "labelDmm";
            // 
            // bitArrayControlPortD
            // 
            resources.ApplyResources(this.bitArrayControlPortD, "bitArrayControlPortD");
            this.bitArrayControlPortD.BackColor = SystemColors.Control;
            this.tableLayoutPanelDcx.SetColumnSpan(this.bitArrayControlPortD, 2);
            this.bitArrayControlPortD.Name = "bitArrayControlPortD";
            this.bitArrayControlPortD.Reading = false;
            // 
            // dmmModeSettingComboBox
            // 
            this.dmmModeSettingComboBox.FormattingEnabled = true;
            this.dmmModeSettingComboBox.HideTextWhenDisabled = false;
            resources.ApplyResources(this.dmmModeSettingComboBox, "dmmModeSettingComboBox");
            this.dmmModeSettingComboBox.Name = "dmmModeSettingComboBox";
            this.dmmModeSettingComboBox.Setting = null;
            this.dmmModeSettingComboBox.ShowUpownButtons = false;
            // 
            // labelAuxOut
            // 
            resources.ApplyResources(this.labelAuxOut, "labelAuxOut");
            this.tableLayoutPanelDcx.SetColumnSpan(this.labelAuxOut, 3);
            this.labelAuxOut.Name = "labelAuxOut";
            // 
            // flowLayoutPanelRange
            // 
            resources.ApplyResources(this.flowLayoutPanelRange, "flowLayoutPanelRange");
            this.tableLayoutPanelDcx.SetColumnSpan(this.flowLayoutPanelRange, 2);
            this.flowLayoutPanelRange.Controls.Add(this.dmmVoltsSettingComboBox);
            this.flowLayoutPanelRange.Controls.Add(this.dmmOhmsSettingComboBox);
            this.flowLayoutPanelRange.Name = "flowLayoutPanelRange";
            // 
            // dmmVoltsSettingComboBox
            // 
            this.dmmVoltsSettingComboBox.FormattingEnabled = true;
            this.dmmVoltsSettingComboBox.HideTextWhenDisabled = false;
            resources.ApplyResources(this.dmmVoltsSettingComboBox, "dmmVoltsSettingComboBox");
            this.dmmVoltsSettingComboBox.Name = "dmmVoltsSettingComboBox";
            this.dmmVoltsSettingComboBox.Setting = null;
            this.dmmVoltsSettingComboBox.ShowUpownButtons = false;
            // 
            // dmmOhmsSettingComboBox
            // 
            this.dmmOhmsSettingComboBox.FormattingEnabled = true;
            this.dmmOhmsSettingComboBox.HideTextWhenDisabled = false;
            resources.ApplyResources(this.dmmOhmsSettingComboBox, "dmmOhmsSettingComboBox");
            this.dmmOhmsSettingComboBox.Name = "dmmOhmsSettingComboBox";
            this.dmmOhmsSettingComboBox.Setting = null;
            this.dmmOhmsSettingComboBox.ShowUpownButtons = false;
            // 
            // bitArrayControlPortC
            // 
            resources.ApplyResources(this.bitArrayControlPortC, "bitArrayControlPortC");
            this.bitArrayControlPortC.BackColor = SystemColors.Control;
            this.tableLayoutPanelDcx.SetColumnSpan(this.bitArrayControlPortC, 2);
            this.bitArrayControlPortC.Name = "bitArrayControlPortC";
            this.bitArrayControlPortC.Reading = false;
            // 
            // dmmRateSettingComboBox
            // 
            this.dmmRateSettingComboBox.FormattingEnabled = true;
            this.dmmRateSettingComboBox.HideTextWhenDisabled = false;
            resources.ApplyResources(this.dmmRateSettingComboBox, "dmmRateSettingComboBox");
            this.dmmRateSettingComboBox.Name = "dmmRateSettingComboBox";
            this.dmmRateSettingComboBox.Setting = null;
            this.dmmRateSettingComboBox.ShowUpownButtons = false;
            // 
            // bitArrayControlPortB
            // 
            resources.ApplyResources(this.bitArrayControlPortB, "bitArrayControlPortB");
            this.bitArrayControlPortB.BackColor = SystemColors.Control;
            this.tableLayoutPanelDcx.SetColumnSpan(this.bitArrayControlPortB, 2);
            this.bitArrayControlPortB.Name = "bitArrayControlPortB";
            this.bitArrayControlPortB.Reading = false;
            // 
            // bitArrayControlPortA
            // 
            resources.ApplyResources(this.bitArrayControlPortA, "bitArrayControlPortA");
            this.bitArrayControlPortA.BackColor = SystemColors.Control;
            this.tableLayoutPanelDcx.SetColumnSpan(this.bitArrayControlPortA, 2);
            this.bitArrayControlPortA.Name = "bitArrayControlPortA";
            this.bitArrayControlPortA.Reading = false;
            // 
            // labelDcOutputs
            // 
            resources.ApplyResources(this.labelDcOutputs, "labelDcOutputs");
            this.tableLayoutPanelDcx.SetColumnSpan(this.labelDcOutputs, 3);
            this.labelDcOutputs.Name = "labelDcOutputs";
            // 
            // labelPortD
            // 
            resources.ApplyResources(this.labelPortD, "labelPortD");
            this.labelPortD.Name = "labelPortD";
            // 
            // labelPortC
            // 
            resources.ApplyResources(this.labelPortC, "labelPortC");
            this.labelPortC.Name = "labelPortC";
            // 
            // horizontalDividerOutputs
            // 
            resources.ApplyResources(this.horizontalDividerOutputs, "horizontalDividerOutputs");
            this.tableLayoutPanelDcx.SetColumnSpan(this.horizontalDividerOutputs, 3);
            this.horizontalDividerOutputs.Label = null;
            this.horizontalDividerOutputs.Name = "horizontalDividerOutputs";
            this.horizontalDividerOutputs.TabStop = false;
            // 
            // labelDmmMode
            // 
            resources.ApplyResources(this.labelDmmMode, "labelDmmMode");
            this.labelDmmMode.Name = "labelDmmMode";
            // 
            // labelDmmRange
            // 
            resources.ApplyResources(this.labelDmmRange, "labelDmmRange");
            this.labelDmmRange.Name = "labelDmmRange";
            // 
            // labelDmmRate
            // 
            resources.ApplyResources(this.labelDmmRate, "labelDmmRate");
            this.labelDmmRate.Name = "labelDmmRate";
            // 
            // labelNoDcx
            // 
            resources.ApplyResources(this.labelNoDcx, "labelNoDcx");
            this.labelNoDcx.Name = "labelNoDcx";
            // 
            // horizontalDividerNoDcx
            // 
            resources.ApplyResources(this.horizontalDividerNoDcx, "horizontalDividerNoDcx");
            this.tableLayoutPanelDcx.SetColumnSpan(this.horizontalDividerNoDcx, 3);
            this.horizontalDividerNoDcx.Label = null;
            this.horizontalDividerNoDcx.Name = "horizontalDividerNoDcx";
            this.horizontalDividerNoDcx.TabStop = false;
            // 
            // pictureBoxNoDcx
            // 
            resources.ApplyResources(this.pictureBoxNoDcx, "pictureBoxNoDcx");
            this.pictureBoxNoDcx.Image = Properties.Resources.FailSmall;
            this.pictureBoxNoDcx.Name = "pictureBoxNoDcx";
            this.pictureBoxNoDcx.TabStop = false;
            // 
            // DcxSettingsControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanelDcx);
            this.Name = "DcxSettingsControl";
            this.panelDcv2.ResumeLayout(false);
            this.panelDcv1.ResumeLayout(false);
            this.tableLayoutPanelDcx.ResumeLayout(false);
            this.tableLayoutPanelDcx.PerformLayout();
            this.flowLayoutPanelRange.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxNoDcx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
