/*
 * Binds one measurement's input settings (measured input channel, target THD+N, weighting, and
 * low-pass and high-pass filter type and frequency) to editors arranged in a three-column table.
 * Connect assigns each setting to its editor, and Disconnect detaches them all; Dispose calls
 * Disconnect. The column members read and override the table's column widths directly.
 */
using System;
using System.Windows.Forms;

using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.Controls;
using TelviRix = DalleVex.API;
using DalleVex.Common.Controls;

namespace DalleVex.FenmeVio.AnalysisControls
{
    internal partial class MaxOutputAnalysisControl : UserControl, DalleVex.Components.IConnectableControl, IColumnControl
    {
        public MaxOutputAnalysisControl()
        {
            InitializeComponent();
            // The tooltips are attached to the row labels rather than to the editors.
            toolTip1.SetToolTip(this.labelHighpass, UserModelResources.TooltipHpAllResults);
            toolTip1.SetToolTip(this.labelWeighting, UserModelResources.TooltipWeighting);
            toolTip1.SetToolTip(this.labelLowpass, UserModelResources.TooltipLpAllResults);
        }
        
        /// <summary>
        /// The high-pass row is filled only when the container supplies a high-pass type setting.
        /// Both frequency text boxes also get a Visible binding to their frequency setting.
        /// </summary>
        public void Connect(InputFiltersSettingsContainer settings, IDoubleSetting targetThdn, InputChannelSetting measuredChSetting, SignalPathSetupContext setup)
        {
            this.settingComboBoxTarget.Setting = targetThdn;
            inputChannelSelectorComboMeasuredChannel.Initialize(setup, measuredChSetting);

            settingComboBoxWeighting.Setting = settings.WeightingFilterSetting;

            settingComboBoxLowpass.Setting = settings.LowpassFilterTypeSetting;
            settingTextBoxLowpass.Setting = settings.LowpassFilterFrequency;

            if (settings.HighpassFilterTypeSetting == null)
            {
                // With no high-pass type setting, the label and both editors are hidden, left
                // unassigned and get no binding.
                this.settingComboBoxHighpass.Visible = false;
                this.settingTextBoxHighpass.Visible = false;
                this.labelHighpass.Visible = false;
            }
            else
            {
                settingComboBoxHighpass.Setting = settings.HighpassFilterTypeSetting;
                settingTextBoxHighpass.Setting = settings.HighpassFilterFrequency;
                EventBindings.Set(settingTextBoxHighpass, settings.HighpassFilterFrequency, EventBindings.Type.Visible);
            }

            EventBindings.Set(settingTextBoxLowpass, settings.LowpassFilterFrequency, EventBindings.Type.Visible);
        }

        /// <summary>
        /// Every editor is cleared, including the high-pass editors and binding that may never have
        /// been set, so this is also run unconditionally from Dispose.
        /// </summary>
        public void Disconnect()
        {
            this.settingComboBoxTarget.Setting = null;
            inputChannelSelectorComboMeasuredChannel.DisconnectSetting();

            settingComboBoxWeighting.Setting = null;

            settingTextBoxLowpass.Setting = null;
            settingComboBoxLowpass.Setting = null;

            settingComboBoxHighpass.Setting = null;
            settingTextBoxHighpass.Setting = null;

            EventBindings.Clear(settingTextBoxHighpass);
            EventBindings.Clear(settingTextBoxLowpass);

        }

        public Control UserControl
        {
            get
            {
                return this;
            }
        }

        #region IColumnControl Members

        public int ColumnCount
        {
            get
            {
                return tableLayoutPanelFilters.ColumnCount;
            }
        }

        public int GetColumnWidth(int col)
        {
            // With three columns, col 3 or higher returns -1 instead of indexing past the widths
            // array.
            if (col >= ColumnCount)
            {
                return -1;
            }
            return this.tableLayoutPanelFilters.GetColumnWidths()[col];
        }

        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                // The style is switched to Absolute before Width is set, since the middle column
                // otherwise takes 100 percent of the leftover space and the outer columns
                // autosize. Out-of-range columns are ignored.
                this.tableLayoutPanelFilters.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                this.tableLayoutPanelFilters.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }
        #endregion
    }
}
