using System;
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;
using FenmeVio.UiModel;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// The generator part of the advanced settings: the analog sine mode, precision tune and
    /// output auto range of a sine generator, and the output channel each generator channel plays
    /// on. The channel assignment dialogs show only the channel rows; the advanced settings dialog
    /// shows the generator rows, and the channel rows while the assignments are active.
    /// </summary>
    internal class AdvancedGeneratorControl : SettingRowsGeneratorControl
    {
        private IAdvancedSettingsParameters _parameters;
        private bool _showGenAdvanceSettings;
        private bool _showChannelSelection;
        private IOutputChannelAssignments _assignments;

        public void Connect(IAdvancedSettingsParameters parameters, bool showGenAdvanceSettings, bool showChannelSelection)
        {
            _parameters = parameters;
            _showGenAdvanceSettings = showGenAdvanceSettings;
            _showChannelSelection = showChannelSelection;
            _assignments = parameters.SplitGeneratorOutputChannelMappings;
            if (_assignments != null)
                _assignments.OutputChannelAssignmentsActiveChanged += AssignmentsActiveChanged;
            AddRows();
        }

        private void AddRows()
        {
            if ((!_showChannelSelection || _showGenAdvanceSettings) && _parameters.Gen is BaseSineGenerator sine)
            {
                AddSetting(LabelText(ReportLabel.AnalogOutSineMode), sine.AnalogSineModeSetting);
                AddCheck(LabelText(ReportLabel.AnalogOutPrecisionTune), sine.PrecisionTuneSetting);
                AddCheck(LabelText(ReportLabel.AnalogOutputRange), sine.AnalogAutoRangeSetting);
            }
            if (_assignments != null && (_showChannelSelection || _assignments.OutputChannelAssignmentsActive))
            {
                var channelMap = _assignments.ChannelMap;
                for (int ch = 0; ch < channelMap.Count; ch++)
                    AddSetting(string.Format("{0} {1}", _assignments.ColumnHeaderName, ch + 1), channelMap[ch]);
            }
        }

        /// <summary>The channel rows come and go with the assignments' active state.</summary>
        private void AssignmentsActiveChanged(object sender, EventArgs e)
        {
            ClearRows();
            AddRows();
        }

        /// <summary>
        /// Releases the rows only: the advanced settings dialog disconnects and connects the panel
        /// again when the generator type changes, and the visibility it bound on the panel stays
        /// (it goes when the panel is disposed).
        /// </summary>
        public override void Disconnect()
        {
            if (_assignments != null)
            {
                _assignments.OutputChannelAssignmentsActiveChanged -= AssignmentsActiveChanged;
                _assignments = null;
            }
            _parameters = null;
            ClearRows();
        }
    }
}
