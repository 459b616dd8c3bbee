/*
 * Edits either a sensitivity config (two channels) or a compare-trace config (two channels, each
 * side optionally with a data set choice); the constructor used fixes which kind via _configType.
 * Both constructors take a string snapshot of the incoming config, fill the controls, then show or
 * hide the data set controls. GetConfig rebuilds a config of the same kind from the controls. OK
 * hands that config to the caller's callback and stays open if it returns false. Cancel compares
 * the rebuilt config's string with the snapshot, asks before discarding real edits, and then calls
 * the callback with null.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class DerivedResultCompareBuilderDialog : Form
    {
        /// <summary>
        /// Caller's commit callback: gets the new config on OK, or null once a cancel is confirmed;
        /// a false return on OK keeps the dialog open.
        /// </summary>
        private Func<IDataConfig, bool> _commitChanges;
        /// <summary>
        /// ToString of the config as passed in, compared against GetConfig().ToString() on cancel
        /// to detect edits, so change detection is only as fine as that string form.
        /// </summary>
        private string _prevConfig;

        private enum CompareConfigType
        {
            Compare,
            Sensitivity
        }

        /// <summary>
        /// Set once by the constructor and read by GetConfig to pick which config type to build.
        /// </summary>
        private readonly CompareConfigType _configType;

        /// <summary>
        /// Fills the fields both config kinds share; the comparison text box and labelComparison
        /// are hidden when comparison is null or empty.
        /// </summary>
        private void InitCommon(string configName, string resultName, string source, string comparison, Func<IDataConfig, bool> commitChanges, int leftCh, int rightCh)
        {
            _commitChanges = commitChanges;

            settingTextBoxResultName.Text = resultName;
            textBoxSource.Text = source;
            textBoxName.Text = configName;
            labelComparison.Visible = !string.IsNullOrEmpty(comparison);
            textBoxComparisonData.Visible = !string.IsNullOrEmpty(comparison);
            textBoxComparisonData.Text = comparison;

            // Each combo is loaded before its SelectedIndex is set, because the channel number is
            // used directly as a list position and must fall inside the loaded items.
            Utility.LoadComboBox<InputChannelIndex>(comboBoxLeftChannel);
            comboBoxLeftChannel.SelectedIndex = leftCh;
            
            Utility.LoadComboBox<InputChannelIndex>(comboBoxRightChannel);
            comboBoxRightChannel.SelectedIndex = rightCh;
        }

        /// <summary>
        /// Sensitivity configs carry only channels, so the data set controls stay hidden.
        /// </summary>
        public DerivedResultCompareBuilderDialog(string resultName, string source, string comparison,
            SensitivityMeterDataConfig config,
            Func<IDataConfig, bool> commitChanges)
        {
            InitializeComponent();

            _prevConfig = config.ToString();
            _configType = CompareConfigType.Sensitivity;
            InitCommon(config.Name, resultName, source, comparison, commitChanges, config.RefChannel, config.TargetChannel);
            ShowDataSetControls(false);
        }

        public DerivedResultCompareBuilderDialog(string resultName, string source, string comparison,
            CompareTraceConfig config,
            bool canSelectDataSet,
            Func<IDataConfig, bool> commitChanges)
        {
            InitializeComponent();

            _prevConfig = config.ToString();
            _configType = CompareConfigType.Compare;
            InitCommon(
                config.Name,
                resultName, 
                source, 
                comparison,
                commitChanges,
                config.Left.SelectedCh,
                config.Right.SelectedCh
            );
            

            // FreeRunOutput is left out of both source type lists; the enum value is used as the
            // list position here and cast back from SelectedIndex in GetConfig.
            if (canSelectDataSet)
            {
                Utility.LoadComboBox<SourceDataType>(comboBoxSourceDataTypeLeft,
                    t => !t.Equals(SourceDataType.FreeRunOutput));
                comboBoxSourceDataTypeLeft.SelectedIndex = (int)config.Left.SourceDataSetType;
                // Keeps the spinner 8 pixels to the right of its combo on the same row.
                numericUpDownDataSetLeft.Left = comboBoxSourceDataTypeLeft.Right + 8;

                Utility.LoadComboBox<SourceDataType>(comboBoxSourceDataTypeRight,
                    t => !t.Equals(SourceDataType.FreeRunOutput));
                comboBoxSourceDataTypeRight.SelectedIndex = (int)config.Right.SourceDataSetType;
                numericUpDownDataSetRight.Left = comboBoxSourceDataTypeRight.Right + 8;

                // The spinner's range is 1 to 9999, so a stored acquisition of 0 or the -1 that
                // CreateConfig writes for "most recent" is shown as 1, e.g. -1 becomes 1.
                numericUpDownDataSetLeft.Value = config.Left.SpecificAcq > 1 ? config.Left.SpecificAcq : 1;
                // Checking a radio button raises CheckedChanged, which enables or disables the
                // spinner and type combo for that side.
                if (config.Left.DataSetType == MeterDataSetType.MostRecent)
                {
                    radioButtonMostRecentDataLeft.Checked = true;
                }
                else
                {
                    radioButtonSpecificDataSetLeft.Checked = true;
                    numericUpDownDataSetLeft.Value = config.Left.SpecificAcq;
                }

                numericUpDownDataSetRight.Value = config.Right.SpecificAcq > 1 ? config.Right.SpecificAcq : 1;
                if (config.Right.DataSetType == MeterDataSetType.MostRecent)
                {
                    radioButtonMostRecentDataRight.Checked = true;
                }
                else
                {
                    radioButtonSpecificDataSetRight.Checked = true;
                    numericUpDownDataSetRight.Value = config.Right.SpecificAcq;
                }
            }
            ShowDataSetControls(canSelectDataSet);
        }

        /// <summary>
        /// Toggles the left and right data set labels, radio buttons, type combos and spinners
        /// together; the channel combos are not affected.
        /// </summary>
        private void ShowDataSetControls(bool show)
        {
            labelLeftDataSet.Visible = show;
            radioButtonMostRecentDataLeft.Visible = show;
            radioButtonSpecificDataSetLeft.Visible = show;
            comboBoxSourceDataTypeLeft.Visible = show;
            numericUpDownDataSetLeft.Visible = show;
            labelRightDataSet.Visible = show;
            radioButtonMostRecentDataRight.Visible = show;
            radioButtonSpecificDataSetRight.Visible = show;
            comboBoxSourceDataTypeRight.Visible = show;
            numericUpDownDataSetRight.Visible = show;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Window placement is stored under the form's Name, restored on load and saved on
            // close.
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name);
            base.OnFormClosed(e);
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// Shared by both left radio buttons: the spinner and type combo are usable only while a
        /// specific data set is chosen.
        /// </summary>
        private void radioButtonMostRecentDataLeft_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownDataSetLeft.Enabled = radioButtonSpecificDataSetLeft.Checked;
            comboBoxSourceDataTypeLeft.Enabled = radioButtonSpecificDataSetLeft.Checked;
        }

        private void radioButtonMostRecentDataSetRight_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDownDataSetRight.Enabled = radioButtonSpecificDataSetRight.Checked;
            comboBoxSourceDataTypeRight.Enabled = radioButtonSpecificDataSetRight.Checked;
        }

        /// <summary>
        /// Builds a new config from the current controls; the sensitivity branch reads only the
        /// name and the two channel positions.
        /// </summary>
        public IDataConfig GetConfig()
        {
            if (_configType == CompareConfigType.Sensitivity)
            {
                return new SensitivityMeterDataConfig(textBoxName.Text, 
                    comboBoxLeftChannel.SelectedIndex, 
                    comboBoxRightChannel.SelectedIndex
                );
            }
            return new CompareTraceConfig(
                textBoxName.Text,
                CreateConfig(
                    comboBoxLeftChannel.SelectedIndex,
                    radioButtonMostRecentDataLeft.Checked,
                    (int) numericUpDownDataSetLeft.Value,
                    (SourceDataType) comboBoxSourceDataTypeLeft.SelectedIndex
                ),
                CreateConfig(
                    comboBoxRightChannel.SelectedIndex,
                    radioButtonMostRecentDataRight.Checked,
                    (int) numericUpDownDataSetRight.Value,
                    (SourceDataType) comboBoxSourceDataTypeRight.SelectedIndex
                )
            );
        }


        /// <summary>
        /// For "most recent", the spinner and type combo are ignored and the side gets acquisition
        /// -1 with SourceDataType.Input; otherwise, e.g. channel 2, acquisition 3 gives Specific,
        /// 3, the chosen type, channel 2.
        /// </summary>
        private static CompareTraceConfigSide CreateConfig(int ch, bool mostRecent, int selectedAcq, SourceDataType sourceDataType)
        {
            if (mostRecent)
            {
                return new CompareTraceConfigSide(MeterDataSetType.MostRecent, -1, SourceDataType.Input, ch, 0);
            }
            return new CompareTraceConfigSide(MeterDataSetType.Specific, selectedAcq, sourceDataType, ch, 0);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to None cancels the close that buttonOK's DialogResult would
            // otherwise cause, so a rejected config leaves the user in the dialog.
            if (!_commitChanges.Invoke(GetConfig()))
            {
                DialogResult = DialogResult.None;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only user-driven closes are checked; a DialogResult of Cancel covers the Cancel
            // button, Esc through CancelButton, and the title bar close box of a modal form.
            if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
            {
                if (DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        var config = GetConfig();
                        // The prompt appears only when the rebuilt config differs from the
                        // snapshot; an unchanged config, or a Yes answer, goes straight to
                        // discarding.
                        if (config.ToString() != _prevConfig &&
                            MessageBox.Show(Owner, Resources.AreYouSureCancelChanges, Resources.CancelChangesTitle,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            // A null config tells the caller the edit was abandoned.
                            _commitChanges(null);
                        }
                    }
                    catch (APException x)
                    {
                        // An APException from building or committing the config is reported, and
                        // the form stays open.
                        ErrorService.ReportError(x, false);
                        e.Cancel = true;
                    }
                }
            }
            base.OnFormClosing(e);
        }
    }
}
