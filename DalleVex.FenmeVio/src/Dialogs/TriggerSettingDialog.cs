/*
 * A user control that binds four setting combo boxes to a TriggerSettings object, and hides the
 * output-level label and combo box while the output trigger source is internal. Connect assigns
 * the settings, records the current source text and sets the initial visibility. The selection
 * handler keeps that recorded text in step with the combo box. The column members expose the inner
 * table layout's columns so that a caller can read or fix their widths.
 */
using System;
using DalleVex.Components;
using DalleVex.Common.Controls;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class TriggerSettingDialog : UserControl, IConnectableControl, IColumnControl
    {
        /// <summary>
        /// Text of the output source last seen; UpdateVisible compares it with the name of
        /// TriggerSource.Internal.
        /// </summary>
        string sourceSelected;
        public TriggerSettingDialog()
        {
            InitializeComponent();
        }

        public void Connect(TriggerSettings triggerSettings)
        {
            settingComboBoxTriggerInputEdge.Setting = triggerSettings.InputTriggerEdgeSetting;
            settingComboBoxOutputSource.Setting = triggerSettings.OutputTriggerSourceSetting;
            // Read only after the output source setting is assigned, and before UpdateVisible, so
            // the first visibility matches the connected settings.
            sourceSelected = settingComboBoxOutputSource.Setting.Text;
            settingComboBoxInputLevel.Setting = triggerSettings.InputTriggerThreshold;
            settingComboBoxOutputLevel.Setting = triggerSettings.OutputTriggerLogicLevel;
            UpdateVisible();
        }
        public void Disconnect()
        {
            settingComboBoxTriggerInputEdge.Setting = null;
            settingComboBoxOutputSource.Setting = null;
            settingComboBoxInputLevel.Setting = null;
            settingComboBoxOutputLevel.Setting = null;
        }

        public System.Windows.Forms.Control UserControl
        {
            get { return this; }
        }
        private void UpdateVisible()
        {
            // The output level is hidden only when the recorded text equals the enum name of
            // TriggerSource.Internal; any other text, including null, shows it.
            bool visible = sourceSelected == TriggerSource.Internal.ToString() ? false : true;
            labelOutputLevel.Visible = visible;
            settingComboBoxOutputLevel.Visible = visible;
        }

        private void settingComboBoxOutputSrouce_SelectedValueChanged(object sender, EventArgs e)
        {
            // Compares the texts so that UpdateVisible runs only when the source really changes,
            // not on every selection event.
            if (settingComboBoxOutputSource.SelectedItem.ToString() != sourceSelected)
            {
                sourceSelected = settingComboBoxOutputSource.SelectedItem.ToString();
                UpdateVisible();
            }
        }

        #region IColumnControl Members
        /// <summary>
        /// Gets the column count.
        /// </summary>
        /// <value>
        /// The column count.
        /// </value>
        public int ColumnCount
        {
            get
            {
                return tableLayoutPanel1.ColumnCount;
            }
        }

        /// <summary>
        /// Gets the width of the column.
        /// </summary>
        /// <param name="col">The col.</param>
        /// <returns></returns>
        public int GetColumnWidth(int col)
        {
            // Indexes at or beyond ColumnCount return -1 instead of reading the widths array.
            if (col >= ColumnCount)
            {
                return -1;
            }

            return tableLayoutPanel1.GetColumnWidths()[col];
        }
        /// <summary>
        /// Sets the width of the column.
        /// </summary>
        /// <param name="col">The col.</param>
        /// <param name="width">The width.</param>
        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                // Setting the style to Absolute makes the width a fixed pixel value; out-of-range
                // columns are ignored.
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }
        #endregion
    }
}
