/*
 * Binds a VddRampGenerator's start level, stop level and ramp time settings to three setting combo
 * boxes, and exposes the layout panel's columns so callers can read and set column widths.
 * Disconnect clears all three settings before the base class disconnects. GetControl returns the
 * start-level box for the StartLevel source and defers every other source to the base.
 */
namespace DalleVex.FenmeVio.GeneratorControls
{
    using System.Windows.Forms;
    using DalleVex.FenmeVio.Controls;
    using DalleVex.FenmeVio.UserModel.Measurements;
    using DalleVex.API;
    using Common.Controls;

    internal partial class VddRampGeneratorControl : BaseGeneratorControl, IColumnControl
    {
        public VddRampGeneratorControl()
        {
            InitializeComponent();
        }

        public void Connect(VddRampGenerator generator)
        {
            settingComboBoxStartLevel.Setting = generator.StartLevelSetting;
            settingComboBoxStopLevel.Setting = generator.StopLevelSetting;
            settingComboBoxRampTime.Setting = generator.RampTimeSetting;
        }

        public override void Disconnect()
        {
            settingComboBoxStartLevel.Setting = null;
            settingComboBoxStopLevel.Setting = null;
            settingComboBoxRampTime.Setting = null;

            base.Disconnect();
        }

        public override Control GetControl(RegulationSource source)
        {
            return source == RegulationSource.StartLevel ? settingComboBoxStartLevel : base.GetControl(source);
        }

        public int ColumnCount => tableLayoutPanel1.ColumnCount;

        public int GetColumnWidth(int col)
        {
            if (col >= ColumnCount)
            {
                // Columns at or past the panel's count return -1 instead of indexing out of range;
                // with two columns, col 2 returns -1.
                return -1;
            }

            return tableLayoutPanel1.GetColumnWidths()[col];
        }

        public void SetColumnWidth(int col, int width)
        {
            if (col >= ColumnCount)
            {
                return;
            }

            // The Absolute size type makes the panel use the exact pixel width given, instead of
            // sizing the column to its content.
            tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
            tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
        }
    }
}
