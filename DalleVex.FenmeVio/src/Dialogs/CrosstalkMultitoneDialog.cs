/*
 * Lets the user choose how crosstalk tones are set on a multitone known signal: at one chosen
 * tone, across a contiguous range of its tones, or removed altogether. The constructor fills three
 * combo boxes from the signal's first frequency list, picks default selections, and enables only
 * the options that fit whether crosstalk tones already exist. The selection handlers keep the
 * range minimum strictly below the maximum and show a warning beside any chosen frequency where
 * crosstalk cannot be computed. On OK the chosen option is applied to the signal. A declined
 * confirmation or an API error resets DialogResult so the form stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs
{
    internal class CrosstalkMultitoneDialog : Form
    {
        #region Private Data
        /// <summary>
        /// The signal whose tones fill the combos and which buttonOK_Click changes in place.
        /// </summary>
        private readonly MultitoneDefinitionKnownSignal multitone;
        /// <summary>
        /// Last accepted range indices; the min/max handlers restore these when a new choice would
        /// break min &lt; max.
        /// </summary>
        private int minFreqIndex;
        private int maxFreqIndex;
        private System.ComponentModel.IContainer components;
        private Button buttonHelp;
        private Button buttonCancel;
        private Button buttonOK;
        private RadioButton radioButtonSingleFreq;
        private Label labelFrequency;
        private RadioButton radioButtonAllFreq;
        private HorizontalDivider horizontalDivider1;
        private HelpContextProvider helpContextProvider1;
        private RadioButton radioButtonNoCrosstalk;
        private ComboBox comboBoxFrequency;
        private Label labelMinFreq;
        private Label labelMaxFreq;
        private ComboBox comboBoxMinFreq;
        private ComboBox comboBoxMaxFreq;
        private ErrorProvider errorProvider1;
        private ApTableLayoutPanel apTableLayoutPanel1;
        private Panel panel1;

        /// <summary>
        /// Pairs a tone's numeric frequency with its formatted text; the combo boxes display
        /// ToString, while buttonOK_Click and SetComboError read Value.
        /// </summary>
        private class FreqComboItem
        {
            public readonly double Value;
            private readonly string text;

            public FreqComboItem(double val, string strVal)
            {
                Value = val;
                text = strVal;
            }
            public override string ToString() { return text; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Construct the dialog for the specified known signal.  Initialize the controls with the crosstalk values of the known signal.
        /// </summary>
        /// <param name="multitone"></param>
        public CrosstalkMultitoneDialog(MultitoneDefinitionKnownSignal multitone)
        {
            InitializeComponent();
            errorProvider1.Icon = StaticResources.Warning;
            this.multitone = multitone;

            // Without existing crosstalk tones, the single-frequency and range options are offered
            // and removal is disabled; with existing tones, only removal remains.
            if (!multitone.HasCrosstalkTones)
            {
                radioButtonSingleFreq.Checked = true;
                radioButtonNoCrosstalk.Enabled = false;
                // buttonOK_Click re-reads this same list and slices it by combo index, so the
                // combo items must stay in this order.
                List<double> freq = new List<double>(multitone.GetFrequency(0));
                for (int i = 0; i < freq.Count; i++)
                {
                    string freqStr = UnitServices.GetString(multitone.UnitReferences.Value, freq[i], Unit.Hz, Unit.Hz);
                    comboBoxFrequency.Items.Add(new FreqComboItem(freq[i], freqStr));
                    comboBoxMinFreq.Items.Add(new FreqComboItem(freq[i], freqStr));
                    comboBoxMaxFreq.Items.Add(new FreqComboItem(freq[i], freqStr));
                }
                // try and find a frequency that we can compute crosstalk
                for (int i = 0; i < freq.Count; i++)
                {
                    // The first computable tone becomes the default single frequency and the start
                    // of the range; if none qualifies, minFreqIndex stays 0.
                    if (multitone.CanComputeCrosstalkAtFrequency(freq[i]))
                    {
                        comboBoxFrequency.SelectedIndex = i;
                        minFreqIndex = i;
                        break;
                    }
                }
                // No computable tone was found, so the last tone is chosen, and its
                // SelectedIndexChanged handler shows the warning.
                if (comboBoxFrequency.SelectedIndex == -1)
                {
                    comboBoxFrequency.SelectedIndex = freq.Count - 1;
                }
                // Setting this fires comboBoxMaxFreq_SelectedIndexChanged while the min combo
                // still has no selection (-1), so the min < max check passes.
                maxFreqIndex = comboBoxMaxFreq.SelectedIndex = comboBoxMaxFreq.Items.Count - 1;
                // Keeps min strictly below max. For example, with four tones where only index 3 is
                // computable, min and max would both be 3, so min becomes 2.
                if (minFreqIndex == maxFreqIndex) { minFreqIndex--; }
                comboBoxMinFreq.SelectedIndex = minFreqIndex;
                // A min/max range needs at least two tones.
                radioButtonAllFreq.Enabled = freq.Count > 1;
            }
            else
            {
                // Existing crosstalk tones can only be removed, so every frequency control is
                // disabled.
                radioButtonSingleFreq.Enabled = false;
                labelFrequency.Enabled = false;
                comboBoxFrequency.Enabled = false;
                radioButtonAllFreq.Enabled = false;
                labelMinFreq.Enabled = false;
                labelMaxFreq.Enabled = false;
                comboBoxMinFreq.Enabled = false;
                comboBoxMaxFreq.Enabled = false;
                radioButtonNoCrosstalk.Checked = true;
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Syncs the enabled state of each label and combo with the checked option, then
        /// re-evaluates the warnings.
        /// </summary>
        private void radioButtonCentered_CheckedChanged(object sender, EventArgs e)
        {
            labelFrequency.Enabled = radioButtonSingleFreq.Checked;
            comboBoxFrequency.Enabled = radioButtonSingleFreq.Checked;

            labelMinFreq.Enabled = radioButtonAllFreq.Checked;
            comboBoxMinFreq.Enabled = radioButtonAllFreq.Checked;
            labelMaxFreq.Enabled = radioButtonAllFreq.Checked;
            comboBoxMaxFreq.Enabled = radioButtonAllFreq.Checked;
            // Must run after the Enabled updates, because SetComboError clears the warning on a
            // disabled combo.
            SetComboError(comboBoxFrequency, multitone, errorProvider1);
            SetComboError(comboBoxMinFreq, multitone, errorProvider1);
            SetComboError(comboBoxMaxFreq, multitone, errorProvider1);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Each branch changes the multitone directly; Cancel skips this handler, so the
                // signal is left untouched.
                if (radioButtonSingleFreq.Checked)
                {
                    FreqComboItem fci = (FreqComboItem)comboBoxFrequency.SelectedItem;
                    multitone.CreateCrosstalkTonesAtSpecificFrequency(fci.Value);
                }
                else if (radioButtonAllFreq.Checked)
                {
                    List<double> freq = new List<double>(multitone.GetFrequency(0));
                    // The range is inclusive of both ends: min index 1 and max index 3 give
                    // GetRange(1, 3), which holds tones 1, 2 and 3.
                    List<double> range = freq.GetRange(comboBoxMinFreq.SelectedIndex,
                        comboBoxMaxFreq.SelectedIndex - comboBoxMinFreq.SelectedIndex + 1);
                    multitone.CreateCrosstalkTones(range.ToArray());
                }
                else
                {
                    // Removal needs confirmation. Answering No resets DialogResult, which cancels
                    // the close that the OK button's DialogResult would otherwise cause.
                    if (DialogResult.No == MessageBox.Show(Owner, Properties.Resources.RemoveMultitoneCrosstalkTones,
                        Properties.Resources.RemoveMultitoneCrosstalkTonesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                    multitone.RemoveCrosstalk();
                }
            }
            catch (APException apEx)
            {
                // The error is reported and the dialog stays open so the user can choose a
                // different option.
                ErrorService.ReportError(apEx, false);
                DialogResult = DialogResult.None;
            }
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }
        #endregion

        #region Methods
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Size and location are restored using the form's Name as the preference key, the same
            // key that OnFormClosed saves under.
            WindowUtilities.RestoreWindowPreferences(this, this.Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saved before the base call, while the form's bounds are still available.
            WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.WindowSizeAndLocation);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Sets or clears the warning icon beside a frequency combo; with no selection, any
        /// existing error is left as it is.
        /// </summary>
        private static void SetComboError(ComboBox combo, MultitoneDefinitionKnownSignal mt, ErrorProvider errorProvider)
        {
            FreqComboItem fci = (FreqComboItem)combo.SelectedItem;
            if (fci == null)
            {
                return;
            }
            //An Error Message should only be displayed if 'this' method is called by the Change Event of 'combo' and
            //'combo' is Enabled Boolean is set to "True".
            errorProvider.SetError(combo, (mt.CanComputeCrosstalkAtFrequency(fci.Value) || !combo.Enabled) ? "" :
                Properties.Resources.MultitoneCrosstalkWarning);
        }

        private void comboBoxFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetComboError(comboBoxFrequency, multitone, errorProvider1);
        }

        private void comboBoxMinFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The minimum must be strictly below the maximum. On a violation the old index is
            // restored, which re-enters this handler with a valid index and re-applies its
            // warning.
            if (comboBoxMinFreq.SelectedIndex >= comboBoxMaxFreq.SelectedIndex)
            {
                MessageBox.Show(ResourceService.GetString(DalleVex.API.APError.MultitoneCrosstalkIllegalMinFreq), Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBoxMinFreq.SelectedIndex = minFreqIndex;
                return;
            }
            SetComboError(comboBoxMinFreq, multitone, errorProvider1);
            // Recorded only after validation, so it always holds a selection that satisfied min <
            // max.
            minFreqIndex = comboBoxMinFreq.SelectedIndex;
        }

        private void comboBoxMaxFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirrors the min check: the maximum must stay strictly above the minimum, and the
            // same illegal-range message resource is used.
            if (comboBoxMaxFreq.SelectedIndex <= comboBoxMinFreq.SelectedIndex)
            {
                MessageBox.Show(ResourceService.GetString(DalleVex.API.APError.MultitoneCrosstalkIllegalMinFreq), Properties.Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBoxMaxFreq.SelectedIndex = maxFreqIndex;
                return;
            }
            SetComboError(comboBoxMaxFreq, multitone, errorProvider1);
            // Becomes the fallback index for the next invalid maximum choice.
            maxFreqIndex = comboBoxMaxFreq.SelectedIndex;
        }
        #endregion

        #region Dispose/InitializeComponent
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider and HelpContextProvider created in
            // InitializeComponent, so disposing it releases both.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrosstalkMultitoneDialog));
            buttonHelp = new System.Windows.Forms.Button();
            buttonCancel = new System.Windows.Forms.Button();
            buttonOK = new System.Windows.Forms.Button();
            labelFrequency = new System.Windows.Forms.Label();
            radioButtonAllFreq = new System.Windows.Forms.RadioButton();
            radioButtonSingleFreq = new System.Windows.Forms.RadioButton();
            horizontalDivider1 = new Controls.HorizontalDivider();
            helpContextProvider1 = new Components.HelpContextProvider(components);
            radioButtonNoCrosstalk = new System.Windows.Forms.RadioButton();
            comboBoxFrequency = new System.Windows.Forms.ComboBox();
            labelMinFreq = new System.Windows.Forms.Label();
            labelMaxFreq = new System.Windows.Forms.Label();
            comboBoxMinFreq = new System.Windows.Forms.ComboBox();
            comboBoxMaxFreq = new System.Windows.Forms.ComboBox();
            errorProvider1 = new System.Windows.Forms.ErrorProvider(components);
            apTableLayoutPanel1 = new Controls.ApTableLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            apTableLayoutPanel1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // buttonHelp
            // 
            helpContextProvider1.SetContextId(buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(buttonHelp, "buttonHelp");
            buttonHelp.Name = "buttonHelp";
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += new System.EventHandler(buttonHelp_Click);
            // 
            // buttonCancel
            // 
            helpContextProvider1.SetContextId(buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            helpContextProvider1.SetContextId(buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            // 
            // labelFrequency
            // 
            resources.ApplyResources(labelFrequency, "labelFrequency");
            helpContextProvider1.SetContextId(labelFrequency, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            labelFrequency.Name = "labelFrequency";
            // 
            // radioButtonAllFreq
            // 
            resources.ApplyResources(radioButtonAllFreq, "radioButtonAllFreq");
            apTableLayoutPanel1.SetColumnSpan(radioButtonAllFreq, 2);
            helpContextProvider1.SetContextId(radioButtonAllFreq, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            radioButtonAllFreq.Name = "radioButtonAllFreq";
            radioButtonAllFreq.TabStop = true;
            radioButtonAllFreq.UseVisualStyleBackColor = true;
            // 
            // radioButtonSingleFreq
            // 
            resources.ApplyResources(radioButtonSingleFreq, "radioButtonSingleFreq");
            apTableLayoutPanel1.SetColumnSpan(radioButtonSingleFreq, 2);
            helpContextProvider1.SetContextId(radioButtonSingleFreq, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            radioButtonSingleFreq.Name = "radioButtonSingleFreq";
            radioButtonSingleFreq.TabStop = true;
            radioButtonSingleFreq.UseVisualStyleBackColor = true;
            radioButtonSingleFreq.CheckedChanged += new System.EventHandler(radioButtonCentered_CheckedChanged);
            // 
            // horizontalDivider1
            // 
            apTableLayoutPanel1.SetColumnSpan(horizontalDivider1, 2);
            helpContextProvider1.SetContextId(horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(horizontalDivider1, "horizontalDivider1");
            horizontalDivider1.Label = null;
            horizontalDivider1.Name = "horizontalDivider1";
            horizontalDivider1.TabStop = false;
            // 
            // radioButtonNoCrosstalk
            // 
            resources.ApplyResources(radioButtonNoCrosstalk, "radioButtonNoCrosstalk");
            apTableLayoutPanel1.SetColumnSpan(radioButtonNoCrosstalk, 2);
            helpContextProvider1.SetContextId(radioButtonNoCrosstalk, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            radioButtonNoCrosstalk.Name = "radioButtonNoCrosstalk";
            radioButtonNoCrosstalk.TabStop = true;
            radioButtonNoCrosstalk.UseVisualStyleBackColor = true;
            // 
            // comboBoxFrequency
            // 
            helpContextProvider1.SetContextId(comboBoxFrequency, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            comboBoxFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxFrequency.FormattingEnabled = true;
            resources.ApplyResources(comboBoxFrequency, "comboBoxFrequency");
            comboBoxFrequency.Name = "comboBoxFrequency";
            comboBoxFrequency.SelectedIndexChanged += new System.EventHandler(comboBoxFrequency_SelectedIndexChanged);
            // 
            // labelMinFreq
            // 
            resources.ApplyResources(labelMinFreq, "labelMinFreq");
            helpContextProvider1.SetContextId(labelMinFreq, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            labelMinFreq.Name = "labelMinFreq";
            // 
            // labelMaxFreq
            // 
            resources.ApplyResources(labelMaxFreq, "labelMaxFreq");
            helpContextProvider1.SetContextId(labelMaxFreq, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            labelMaxFreq.Name = "labelMaxFreq";
            // 
            // comboBoxMinFreq
            // 
            helpContextProvider1.SetContextId(comboBoxMinFreq, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            comboBoxMinFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxMinFreq.FormattingEnabled = true;
            resources.ApplyResources(comboBoxMinFreq, "comboBoxMinFreq");
            comboBoxMinFreq.Name = "comboBoxMinFreq";
            comboBoxMinFreq.SelectedIndexChanged += new System.EventHandler(comboBoxMinFreq_SelectedIndexChanged);
            // 
            // comboBoxMaxFreq
            // 
            helpContextProvider1.SetContextId(comboBoxMaxFreq, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            comboBoxMaxFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxMaxFreq.FormattingEnabled = true;
            resources.ApplyResources(comboBoxMaxFreq, "comboBoxMaxFreq");
            comboBoxMaxFreq.Name = "comboBoxMaxFreq";
            comboBoxMaxFreq.SelectedIndexChanged += new System.EventHandler(comboBoxMaxFreq_SelectedIndexChanged);
            // 
            // errorProvider1
            // 
            errorProvider1.ContainerControl = this;
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(apTableLayoutPanel1, "apTableLayoutPanel1");
            helpContextProvider1.SetContextId(apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            apTableLayoutPanel1.Controls.Add(panel1, 0, 7);
            apTableLayoutPanel1.Controls.Add(radioButtonSingleFreq, 0, 0);
            apTableLayoutPanel1.Controls.Add(horizontalDivider1, 0, 6);
            apTableLayoutPanel1.Controls.Add(comboBoxMaxFreq, 1, 4);
            apTableLayoutPanel1.Controls.Add(labelFrequency, 0, 1);
            apTableLayoutPanel1.Controls.Add(comboBoxMinFreq, 1, 3);
            apTableLayoutPanel1.Controls.Add(labelMaxFreq, 0, 4);
            apTableLayoutPanel1.Controls.Add(comboBoxFrequency, 1, 1);
            apTableLayoutPanel1.Controls.Add(radioButtonAllFreq, 0, 2);
            apTableLayoutPanel1.Controls.Add(labelMinFreq, 0, 3);
            apTableLayoutPanel1.Controls.Add(radioButtonNoCrosstalk, 0, 5);
            apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            apTableLayoutPanel1.SetColumnSpan(panel1, 2);
            helpContextProvider1.SetContextId(panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            panel1.Controls.Add(buttonOK);
            panel1.Controls.Add(buttonCancel);
            panel1.Controls.Add(buttonHelp);
            panel1.Name = "panel1";
            // 
            // CrosstalkMultitoneDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.MultitoneDialog);
            Controls.Add(apTableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CrosstalkMultitoneDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            apTableLayoutPanel1.ResumeLayout(false);
            apTableLayoutPanel1.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
