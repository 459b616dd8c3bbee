/*
 * Binds a generator's sweep settings (start level, stop level, step count), frequencies, offset,
 * second phase and sine mode to the editors built in InitializeComponent. It also tells callers
 * which editor shows a given regulation source. Connect attaches the settings and Disconnect
 * detaches all of them again. The column members let callers read and fix the widths of the layout
 * table's columns.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;

namespace DalleVex.FenmeVio.GeneratorControls
{
    internal partial class MaxOutputGeneratorControl : BaseGeneratorControl, IColumnControl
    {
        public MaxOutputGeneratorControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// freq2 and phase may be null, and then their label and editor are hidden. Offset
        /// visibility is instead tied to the offset setting through EventBindings, so it follows
        /// that setting while connected.
        /// </summary>
        public void Connect(IDoubleSetting startLevel, IDoubleSetting stopLevel, IIntSetting numPtsSetting,  IDoubleSetting freq, IDoubleSetting offset, IDoubleSetting freq2, IDoubleSetting phase,
            IEnumSetting<AnalogSineGeneratorMode> analogSineModeSetting, IBoolSetting precisionTuneSetting)
        {
            analogSineModeControl.Connect(analogSineModeSetting, precisionTuneSetting);
            settingComboBoxStartLevel.Setting = startLevel;
            settingComboBoxStopLevel.Setting = stopLevel;
            settingNumericUpDownSteps.Setting = numPtsSetting;
            settingComboBoxFrequency.Setting = freq;
            settingComboBoxFrequencyB.Setting = freq2;
            settingComboBoxOffset.Setting = offset;
            EventBindings.Set(labelOffset, offset, EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxOffset, offset, EventBindings.Type.Visible);

            labelFrequencyB.Visible = settingComboBoxFrequencyB.Visible = freq2 != null;
            settingComboBoxPhaseB.Setting = phase;
            labelPhaseB.Visible = settingComboBoxPhaseB.Visible = phase != null;
        }

        /// <summary>
        /// Clears the visibility bindings added in Connect, so the offset label and box stop
        /// following a setting that is no longer shown.
        /// </summary>
        public override void Disconnect()
        {
            analogSineModeControl.Disconnect();
            settingComboBoxStartLevel.Setting = null;
            settingComboBoxStopLevel.Setting = null;
            settingNumericUpDownSteps.Setting = null;
            settingComboBoxFrequency.Setting = null;
            settingComboBoxOffset.Setting = null;
            settingComboBoxFrequencyB.Setting = null;
            settingComboBoxPhaseB.Setting = null;
            EventBindings.Clear(labelOffset);
            EventBindings.Clear(settingComboBoxOffset);
        }

        /// <summary>
        /// Several sources share one editor: for example, Measurement and Da2 both return the
        /// frequency box. Sources not listed fall through to the base class.
        /// </summary>
        public override System.Windows.Forms.Control GetControl(RegulationSource source)
        {
            switch(source)
            {
                case RegulationSource.FrequencySetting:
                case RegulationSource.Measurement:
                case RegulationSource.InternalMeasuringDevice:
                case RegulationSource.Da2:
                    return settingComboBoxFrequency;
                case RegulationSource.FrequencyBSetting:
                case RegulationSource.MeasurementB:
                case RegulationSource.MeasuringDevice:
                    return settingComboBoxFrequencyB;
                case RegulationSource.MaximumLevelSetting:
                    return settingComboBoxStopLevel;
                case RegulationSource.OffsetSetting:
                    return settingComboBoxOffset;
            }
            return base.GetControl(source);
        }

        #region IColumnControl implementation

        public int ColumnCount
        {
            get { return tableLayoutPanel1.ColumnCount; }
        }

        public int GetColumnWidth(int col)
        {
            // An index at or past ColumnCount returns -1 instead of indexing past the width array.
            if (col >= ColumnCount)
            {
                return -1;
            }
            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        public void SetColumnWidth(int col, int width)
        {
            // Setting SizeType to Absolute makes the table use the given pixel width as is.
            // Indexes at or past ColumnCount are ignored.
            if (col < ColumnCount)
            {
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = System.Windows.Forms.SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }
        #endregion
    }
}
