/*
 * Edits one trace configuration for a derived result. The constructor fills the channel, harmonic
 * and data-set controls from a given config, and GetConfig reads those controls back into a new
 * config. On OK the new config goes to the commitChanges callback, and a false return keeps the
 * dialog open. When the dialog is closing with a Cancel result, the controls are compared with the
 * starting config; if they differ the user must confirm, and then commitChanges receives null.
 * Window placement is restored on load and saved on close, keyed by the form's Name.
 */
using DalleVex.FenmeVio.Properties;
using System;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using API = DalleVex.API;
using Components = DalleVex.Components;
using Controls = DalleVex.FenmeVio.Controls;
using UserModels = DalleVex.FenmeVio.UserModel;
using Utility = DalleVex.Common.Controls.Utility;
using RFState = DalleVex.FenmeVio.State.Statebase;
using Concrete = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using AppResources = DalleVex.FenmeVio.Properties.Resources;
using DalleVex.FenmeVio.State;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Components;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.API;

namespace DalleVex.FenmeVio.Dialogs
{
    #region Form and Control Variable Declarations

    internal partial class DerivedResultTraceBuilderDialog : Form
    {
        /// <summary>
        /// Receives the edited config on OK, where returning false keeps the dialog open, and
        /// receives null when a cancel goes through.
        /// </summary>
        private readonly Func<Concrete.Results.IDataConfig, bool> commitChanges;
        /// <summary>
        /// Starting config, used only to detect edits when cancelling.
        /// </summary>
        private readonly Concrete.Results.TraceConfig prevConfig;
        #region Form Variable Declarations
        #endregion
    }

    #endregion Form and Control Variable Declarations

    #region Form Constructors
    internal partial class DerivedResultTraceBuilderDialog
    {
        /// <summary>
        /// canSelectDataSet decides whether the data-set group is shown at all; the other controls
        /// are always filled from traceConfig.
        /// </summary>
        public DerivedResultTraceBuilderDialog(string resultName, string sourceName, 
            Concrete.Results.TraceConfig traceConfig, bool canSelectDataSet,
            Func<Concrete.Results.IDataConfig, bool> commitChanges)
        {
            InitializeComponent();
            this.commitChanges = commitChanges;
            prevConfig = traceConfig;
            settingTextBoxResultName.Text = resultName;
            textBoxSource.Text = sourceName;
            textBoxName.Text = traceConfig.Name;
            var all = traceConfig.AllChannels;
            radioButtonAllChannels.Checked = all;
            radioButtonSpecifyChannels.Checked = !all;
            // Setting these radios fires their CheckedChanged handlers, so the acquisition number
            // and source type end up enabled only when the data-set type is Specific.
            radioButtonMostRecentData.Checked = traceConfig.DataSetType == XYDataSetType.MostRecent;
            // Values below 1 are raised to 1 because the control's Minimum is 1, and NumericUpDown
            // rejects a Value outside its range.
            numericUpDown1.Value = traceConfig.SpecificAcq > 1 ? traceConfig.SpecificAcq : 1;
            radioButtonAllDataSets.Checked = traceConfig.DataSetType == XYDataSetType.All;
            radioButtonAppendedData.Checked = traceConfig.DataSetType == XYDataSetType.Specific;

            // Table is left out of the list. SelectedIndex is treated as the enum value both here
            // and in GetConfig, so the list positions must match the enum's numeric values.
            Utility.LoadComboBox<DalleVex.API.SourceDataType>(comboBoxSourceDataType, t => (API.SourceDataType)t != API.SourceDataType.Table, null);
            comboBoxSourceDataType.SelectedIndex = (int)traceConfig.SourceDataSetType;
            // Keeps the number box 8 pixels to the right of the combo box.
            numericUpDown1.Left = comboBoxSourceDataType.Right + 8;
            // Channels are added in enum order. The item index n also indexes SelectedChs, so
            // SelectedChs needs one entry per enum value. When all is true, every box is checked
            // whatever SelectedChs holds.
            foreach (API.InputChannelIndex en in Enum.GetValues(typeof(API.InputChannelIndex)))
            {
                var n = checkedListBoxChannels.Items.Add(en);
                var check = all || traceConfig.SelectedChs[n];
                checkedListBoxChannels.SetItemChecked(n, check);
            }

            Utility.SetMultiColumnListBoxColumnWidth(checkedListBoxChannels);
            // The harmonics list is shown only for two or more labels. With one label or none, the
            // panel is hidden and the list stays empty, which GetConfig turns into a single true
            // entry.
            if (traceConfig.TraceLabels != null && traceConfig.TraceLabels.Length > 1)
            {
                foreach (string harmName in traceConfig.TraceLabels)
                {
                    int harmIndex = checkedListBoxHarmonics.Items.Add(harmName);
                    checkedListBoxHarmonics.SetItemChecked(harmIndex, traceConfig.SelectedTraces[harmIndex]);
                }
                helpContextProvider1.SetContextId(this, HelpContextId.ResultTraceBuilderDerivedAcrossEnabledDialog);
            }
            else
            {
                apTableLayoutPanelHarmonics.Visible = false;
                // Collapses column 1 of the outer layout so the hidden panel leaves no gap.
                apTableLayoutPanel2.ColumnStyles[1].Width = 0f;
            }
            apTableLayoutPanelDataSet.Visible = canSelectDataSet;
        }
    }
    #endregion Form Constructors

    #region Form Methods
    internal partial class DerivedResultTraceBuilderDialog
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad so the restored placement overrides the layout applied during
            // load.
            WindowUtilities.RestoreWindowPreferences(this, Name);

        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.Window);
            base.OnFormClosed(e);
        }


        /// <summary>
        /// Wired only to the All radio, but it fires on both check and uncheck, so it also covers a
        /// switch to Specify.
        /// </summary>
        private void radioButtonAllChannels_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBoxChannels.Enabled = radioButtonSpecifyChannels.Checked;
            buttonCheckAll.Enabled = radioButtonSpecifyChannels.Checked;
            buttonUncheckAll.Enabled = radioButtonSpecifyChannels.Checked;
        }

        /// <summary>
        /// Shares its body with the two handlers below, so any change among the three data-set
        /// radios re-evaluates the same rule.
        /// </summary>
        private void radioButtonMostRecentData_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown1.Enabled = radioButtonAppendedData.Checked;
            comboBoxSourceDataType.Enabled = radioButtonAppendedData.Checked;
        }

        /// <summary>
        /// Builds a fresh config from the controls and does not change prevConfig. For example,
        /// with no harmonic items, allh becomes { true }.
        /// </summary>
        public Concrete.Results.TraceConfig GetConfig()
        {
            var all = new bool[checkedListBoxChannels.Items.Count];
            bool[] allh;
            if (checkedListBoxHarmonics.Items.Count > 0)
            {
                allh = new bool[checkedListBoxHarmonics.Items.Count];
                for (var i = 0; i < checkedListBoxHarmonics.Items.Count; i++)
                {
                    allh[i] = checkedListBoxHarmonics.GetItemChecked(i);
                }
            }
            else
            {
                allh = new[] { true };
            }
            for (var i = 0; i < all.Length; i++)
            {
                all[i] = checkedListBoxChannels.GetItemChecked(i);
            }
            // If none of the three radios is checked, control falls through to Specific.
            if(radioButtonAllDataSets.Checked)
            {
                return Concrete.Results.TraceConfig.All(textBoxName.Text, radioButtonAllChannels.Checked, all, allh);
            }
            else if(radioButtonMostRecentData.Checked)
            {
                return Concrete.Results.TraceConfig.MostRecent(textBoxName.Text, radioButtonAllChannels.Checked, all, allh);
            }
            else
            {
                // The NumericUpDown value is cast to an int acquisition number, and the combo
                // index is cast straight to SourceDataType.
                return Concrete.Results.TraceConfig.Specific(textBoxName.Text, (int)numericUpDown1.Value, (API.SourceDataType)comboBoxSourceDataType.SelectedIndex, radioButtonAllChannels.Checked, all, allh);
            }
        }

        private void buttonUncheckAll_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < checkedListBoxChannels.Items.Count; i++)
            {
                checkedListBoxChannels.SetItemChecked(i, false);
            }
        }

        private void buttonCheckAll_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < checkedListBoxChannels.Items.Count; i++)
            {
                checkedListBoxChannels.SetItemChecked(i, true);
            }
        }

        private void radioButtonAppendedData_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown1.Enabled = radioButtonAppendedData.Checked;
            comboBoxSourceDataType.Enabled = radioButtonAppendedData.Checked;
        }

        private void radioButtonAllDataSets_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown1.Enabled = radioButtonAppendedData.Checked;
            comboBoxSourceDataType.Enabled = radioButtonAppendedData.Checked;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Clearing DialogResult overrides the button's OK result, so a rejected config leaves
            // the modal dialog open for correction.
            if (!commitChanges(GetConfig()))
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            return;
        }


        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // CloseReason.None covers closes driven by a DialogResult button, and UserClosing
            // covers the title-bar close.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (this.DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        var config = GetConfig();
                        // A difference in either the ToString text or the Name counts as an
                        // unsaved edit.
                        if (config.ToString() != prevConfig.ToString() || config.Name != prevConfig.Name)
                        {
                            // Answering No cancels the close and skips commitChanges(null), so the
                            // dialog stays open unchanged.
                            if (MessageBox.Show(this.Owner, AppResources.AreYouSureCancelChanges, AppResources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                        // Tells the caller the edit was abandoned.
                        commitChanges(null);

                    }
                    catch (API.APException sbApEx)
                    {
                        // An APException from GetConfig or the callback is reported, and the close
                        // is cancelled so the dialog stays open.
                        ErrorService.ReportError(sbApEx);
                        e.Cancel = true;
                    }
                }
            }
            base.OnFormClosing(e);
        }
    }
    #endregion Form Methods
}
