/*
 * Edits a MeterDataConfig for a derived meter result in one of two layouts. For a source meter the
 * channel list and spec name are shown and the data set and trace panels are hidden. For an XY
 * meter the channels panel is hidden, the data set panel moves up, and the trace panel appears
 * only when the first source has more than one trace label. The constructor fills the controls
 * from the starting config, GetConfig reads them back into a new config, and OK hands that config
 * to the commit delegate, keeping the dialog open if it returns false. Closing with Cancel
 * compares GetConfig with the starting config and asks before discarding.
 */
#region using directives
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.AppServices;
using DalleVex.Components;
using DalleVex.Common.Controls;
using DalleVex.Core;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
#endregion

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class DerivedResultMeterDataBuilderDialog : Form
    {
        /// <summary>
        /// Fixed at construction; it picks the layout, which controls GetConfig reads, the help
        /// context and the window-preference key suffix.
        /// </summary>
        readonly bool _isSourceMeter;

        /// <summary>
        /// GetConfig uses this name for XY meters, where the spec name box is hidden and cannot be
        /// edited.
        /// </summary>
        readonly string _configName;

        /// <summary>
        /// The starting config; GetConfig copies its channel array length and trace from it, and
        /// OnFormClosing compares against it to detect changes.
        /// </summary>
        readonly MeterDataConfig _prevConfig;
        readonly DerivedMeterKindBase _meterConfig;
        /// <summary>
        /// For XY meters the constructor replaces the caller's delegate with CommitMeterDataConfig.
        /// </summary>
        readonly Func<IDataConfig, bool> _commitChanges;

        public DerivedResultMeterDataBuilderDialog
        (
            DerivedMeterResultBase meter,
            IDataConfig dataConfig,
            Func<IDataConfig, bool> commitChanges
        )
        {
            InitializeComponent();

            var resultName = meter.Name;
            var sourceName = meter.SourceName;

            _meterConfig = meter.DerivedMeterConfig;

            _commitChanges = commitChanges;

            // When dataConfig is null or not a MeterDataConfig, the first trace config is used, so
            // TraceConfigs needs at least one entry here.
            var meterDataConfig = (dataConfig as MeterDataConfig) ?? _meterConfig.TraceConfigs.Value[0];

            // Only the first source's labels count; null or a single label hides the trace panel
            // for XY meters.
            var sourceTraceLabels = _meterConfig.Sources.First().GetTraceIndexLabels();

            _isSourceMeter = _meterConfig.IsSourceMeter;

            _configName = meterDataConfig.Name;
            _prevConfig = meterDataConfig;

            // All/Specify Channels
            radioButtonAllChannels.Checked = meterDataConfig.AllChannels;
            radioButtonSpecifyChannels.Checked = !meterDataConfig.AllChannels;

            // Items go in enum order and the index returned by Add reads SelectedChs, so
            // SelectedChs needs an entry for every enum value.
            foreach (InputChannelIndex chIndex in Enum.GetValues(typeof(InputChannelIndex)))
            {
                var index = checkedListBoxChannels.Items.Add(chIndex);
                var checkState = meterDataConfig.SelectedChs[index];
                checkedListBoxChannels.SetItemChecked(index, checkState);
            }

            Utility.SetMultiColumnListBoxColumnWidth(checkedListBoxChannels);

            // Most Recent/Specific Data Set
            radioButtonMostRecentData.Checked = meterDataConfig.DataSetType == MeterDataSetType.MostRecent;
            radioButtonSpecificDataSet.Checked = meterDataConfig.DataSetType == MeterDataSetType.SpecificAcq;

            // -1 means no acquisition was chosen, so the spinner keeps its designer value of 1;
            // any other value must fall within the spinner's 1 to 9999 range.
            if (meterDataConfig.SelectedAcq != -1)
            {
                numericUpDown1.Value = meterDataConfig.SelectedAcq;
            }

            Utility.LoadComboBox<SourceDataType>(comboBoxSourceDataType, t => (SourceDataType)t != SourceDataType.Abort);

            // The enum value is used directly as a list position, the same mapping GetConfig casts
            // back.
            comboBoxSourceDataType.SelectedIndex = (int)meterDataConfig.SourceDataSetType;

            // Keeps the spinner 8 pixels to the right of the combo, whose width depends on the
            // loaded items.
            numericUpDown1.Left = comboBoxSourceDataType.Right + 8;

            // Results
            settingTextBoxResultName.Text = resultName;
            textBoxSource.Text = sourceName;

            if (_isSourceMeter)
            {
                // Source Meter
                textBoxSpecName.Text = meterDataConfig.Name;

                apTableLayoutPanelDataSet.Visible = false;
                apTableLayoutPanelTraceData.Visible = false;

                this.helpContextProvider1.SetContextId(this, HelpContextId.SourceMeterDataBuilderDialog);
            }
            else
            {
                // XY meters commit by writing the chosen config as the meter's only trace config.
                _commitChanges = CommitMeterDataConfig;

                // XY Meter
                textBoxSpecName.Visible = false;
                labelSpecName.Visible = false;

                // The channels panel takes the hidden spec name row's position, and the data set
                // panel later takes the channels panel's position.
                apTableLayoutPanelChannels.Top = textBoxSpecName.Top;

                // Trace Data
                if ((sourceTraceLabels != null) && (sourceTraceLabels.Length > 1))
                {
                    Utility.LoadComboBox<InputChannelIndex>(comboBoxChannel);
                    // Counting leading false entries gives the index of the first selected
                    // channel, for example {false, false, true, false} selects index 2.
                    comboBoxChannel.SelectedIndex = meterDataConfig.SelectedChs.TakeWhile(b => !b).Count();

                    this.apTableLayoutPanelTraceData.Visible = true;

                    // Exactly one selected channel starts in one-channel mode; zero or several
                    // start in one-trace mode.
                    var oneChAnyTrace = meterDataConfig.SelectedChs.Count(b => b) == 1;

                    this.radioButtonOneChannel.Checked = oneChAnyTrace;
                    this.radioButtonOneTrace.Checked = !oneChAnyTrace;

                    foreach (var traceLabel in sourceTraceLabels)
                    {
                        comboBoxTrace.Items.Add(traceLabel);
                    }

                    // -1 means no trace was stored, so the first label is shown.
                    comboBoxTrace.SelectedIndex = (meterDataConfig.SelectedTrace == -1) ? 0 : meterDataConfig.SelectedTrace;

                    comboBoxTrace.SetComboBoxAutoSize();
                }
                else
                {
                    this.apTableLayoutPanelTraceData.Visible = false;
                }

                // Stacks the data set panel where the channels panel was and the trace panel 6
                // pixels below it.
                apTableLayoutPanelDataSet.Top = apTableLayoutPanelChannels.Top;
                apTableLayoutPanelTraceData.Top = apTableLayoutPanelDataSet.Bottom + 6;

                // XY meters never read the channel list in GetConfig, so the panel is hidden.
                apTableLayoutPanelChannels.Visible = false;

                this.helpContextProvider1.SetContextId(this, HelpContextId.XYMeterDataBuilderDialog);
            }
        }

        /// <summary>
        /// Returns false on null input or when assigning the trace configs throws an APException,
        /// which is reported; false keeps the dialog open.
        /// </summary>
        bool CommitMeterDataConfig(IDataConfig meterDataConfig)
        {
            if (meterDataConfig == null)
                return false;

            try
            {
                _meterConfig.TraceConfigs.Value = new MeterDataConfig[] { (MeterDataConfig)meterDataConfig };
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, errorOnly: false);

                return false;
            }

            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (!_isSourceMeter)
            {
                this.Text = Resources.DerivedResultSettingsTitle;
            }

            // The "Meter" or "XY" suffix keeps separate saved window settings for the two layouts.
            WindowUtilities.RestoreWindowPreferences(this, this.Name + (_isSourceMeter ? "Meter" : "XY"));
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, this.Name + (_isSourceMeter ? "Meter" : "XY"), PreferencesType.CurrentSessionLimited);

            base.OnFormClosed(e);
        }

        private void buttonUncheckAll_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < checkedListBoxChannels.Items.Count; index++)
            {
                checkedListBoxChannels.SetItemChecked(index, false);
            }
        }

        private void buttonCheckAll_Click(object sender, EventArgs e)
        {
            for (int index = 0; index < checkedListBoxChannels.Items.Count; index++)
            {
                checkedListBoxChannels.SetItemChecked(index, true);
            }
        }

        /// <summary>
        /// Only a specific data set needs an acquisition number and source data type.
        /// </summary>
        private void radioButtonDataSet_CheckedChanged(object sender, EventArgs e)
        {
            numericUpDown1.Enabled = radioButtonSpecificDataSet.Checked;
            comboBoxSourceDataType.Enabled = radioButtonSpecificDataSet.Checked;
        }

        private void radioButtonChannels_CheckedChanged(object sender, EventArgs e)
        {
            checkedListBoxChannels.Enabled = radioButtonSpecifyChannels.Checked;
            buttonCheckAll.Enabled = radioButtonSpecifyChannels.Checked;
            buttonUncheckAll.Enabled = radioButtonSpecifyChannels.Checked;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// Source meters take channels from the checked list and keep the previous trace. XY meters
        /// with the trace panel build either one channel with trace -1, or all channels with the
        /// chosen trace; for example, channel index 1 of 4 gives {false, true, false, false}.
        /// Without the trace panel the previous channels and trace are copied. In that case
        /// allChannels comes from the hidden radio button, which was set from the starting config.
        /// </summary>
        public MeterDataConfig GetConfig()
        {
            bool[] selectedChannels;
            int selectedTrace;

            var allChannels = radioButtonAllChannels.Checked;

            if (_isSourceMeter)
            {
                selectedChannels = new bool[checkedListBoxChannels.Items.Count];
                for (int index = 0; index < selectedChannels.Length; index++)
                {
                    selectedChannels[index] = checkedListBoxChannels.GetItemChecked(index);
                }

                selectedTrace = _prevConfig.SelectedTrace;
            }
            else
            {
                // Trace Data
                if (apTableLayoutPanelTraceData.Visible)
                {
                    if (radioButtonOneChannel.Checked)
                    {
                        selectedChannels = new bool[_prevConfig.SelectedChs.Length];

                        selectedChannels[comboBoxChannel.SelectedIndex] = true;

                        selectedTrace = -1;

                        allChannels = false;
                    }
                    else
                    {
                        selectedChannels = CoreUtils.ToArray(true, _prevConfig.SelectedChs.Length);

                        selectedTrace = comboBoxTrace.SelectedIndex;

                        allChannels = true;
                    }
                }
                else
                {
                    selectedChannels = (bool[])_prevConfig.SelectedChs.Clone();

                    selectedTrace = _prevConfig.SelectedTrace;
                }
            }

            // Only source meters let the user rename the config.
            var configName = _isSourceMeter ? textBoxSpecName.Text : _configName;

            if (radioButtonMostRecentData.Checked)
            {
                return MeterDataConfig.MostRecent(configName, allChannels, selectedChannels, selectedTrace);
            }
            else
            {
                return MeterDataConfig.SpecificAcq
                (
                    configName,
                    acqNum: (int)numericUpDown1.Value,
                    dataSetType: (SourceDataType)comboBoxSourceDataType.SelectedIndex,
                    allChannels,
                    selectedChannels,
                    selectedTrace
                );
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult to None stops the OK button's own DialogResult from closing the
            // form, so the user can correct the settings.
            if (!_commitChanges(GetConfig()))
            {
                this.DialogResult = DialogResult.None;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only user or unspecified closes are checked, and only when the result is Cancel, so
            // an OK close is never questioned.
            if ((e.CloseReason == CloseReason.UserClosing) || (e.CloseReason == CloseReason.None))
            {
                if (this.DialogResult == DialogResult.Cancel)
                {
                    try
                    {
                        var curConfig = GetConfig();
                        // Comparison relies on MeterDataConfig equality; answering No keeps the
                        // dialog open.
                        if (!curConfig.Equals(_prevConfig))
                        {
                            if (MessageBox.Show(this.Owner, Resources.AreYouSureCancelChanges, Resources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                e.Cancel = true;
                            }
                        }
                    }
                    catch (APException ex)
                    {
                        ErrorService.ReportError(ex, errorOnly: false);

                        // If the current settings cannot form a config, the error is shown and the
                        // close is blocked.
                        e.Cancel = true;
                    }
                }
            }

            base.OnFormClosing(e);
        }

        private void radioButtonOneChannel_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSelectDataControls();
        }

        private void radioButtonOneTrace_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSelectDataControls();
        }

        /// <summary>
        /// Each mode enables only its own label and combo, so the inactive choice appears disabled.
        /// </summary>
        void UpdateSelectDataControls()
        {
            labelChannel.Enabled = radioButtonOneChannel.Checked;
            comboBoxChannel.Enabled = radioButtonOneChannel.Checked;

            labelTrace.Enabled = radioButtonOneTrace.Checked;
            comboBoxTrace.Enabled = radioButtonOneTrace.Checked;
        }
    }
}
