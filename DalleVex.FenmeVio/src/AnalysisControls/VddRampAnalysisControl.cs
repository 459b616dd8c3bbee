using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common.Controls;
using DalleVex.Components;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.AnalysisControls
{
    /// <summary>
    /// Control for the VDD ramp measurement acquisition settings
    /// </summary>
    internal partial class VddRampAnalysisControl : UserControl, IConnectableControl, IColumnControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public VddRampAnalysisControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Establish connection with the user model object
        /// </summary>
        /// <param name="meas"></param>
        public void Connect(VddRampMeasurement meas)
        {
            // This panel edits only the extra acquisition time setting.
            settingComboBoxExtendAcq.Setting = meas.ExtraAcquisitionTimeSetting;
        }

        /// <summary>
        /// Breaks connection with the user model object
        /// </summary>
        public void Disconnect()
        {
            // Clearing the setting unbinds the combo box from the measurement.
            settingComboBoxExtendAcq.Setting = null;
        }

        /// <summary>
        /// Usercontrol object
        /// </summary>
        public Control UserControl => this;

        /// <summary>
        /// Column count
        /// </summary>
        public int ColumnCount => tableLayoutPanel1.ColumnCount;
        /// <summary>
        /// Gets the column width by columns
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public int GetColumnWidth(int col)
        {
            // The table has two columns, so index 2 or higher returns -1.
            return col >= ColumnCount ? -1 : tableLayoutPanel1.GetColumnWidths()[col];
        }
        /// <summary>
        /// Sets the column width by columns
        /// </summary>
        /// <param name="col"></param>
        /// <param name="width"></param>
        public void SetColumnWidth(int col, int width)
        {
            if (col < ColumnCount)
            {
                // The designer leaves default column styles. Without Absolute, the width set here
                // would not take effect.
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
                tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        /// <summary>
        /// Disposes the usercontrol
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disconnect runs first so the combo box is no longer bound to the measurement's
                // setting.
                Disconnect();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
