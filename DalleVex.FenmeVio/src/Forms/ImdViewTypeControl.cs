/*
 * A WinForms user control that shows a combo box and a label inside a group box, with the combo
 * box bound to an enumerated IMD type setting. Connect attaches that setting to the combo box and
 * Disconnect detaches it by setting null. Dispose calls Disconnect first, so the combo box drops
 * the setting before the components are freed.
 */
using System.ComponentModel;
using System.Windows.Forms;

using API = DalleVex.API;
using UserModelServices = DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.Forms
{
    public class ImdViewTypeControl : UserControl
    {

        #region Constructors and Destructors
        public ImdViewTypeControl()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Methods

        public void Connect(UserModelServices.IEnumSetting<API.IMDType> imdType)
        {
            this.settingComboBoxImdType.Setting = imdType;
        }

        public void Disconnect()
        {
            this.settingComboBoxImdType.Setting = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Disconnect();
                // The components container is not assigned in InitializeComponent, so this check
                // keeps Dispose from failing on null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Non public Methods

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalleVex.FenmeVio.Forms.ImdViewTypeControl));
            this.groupBoxMeasurement = new System.Windows.Forms.GroupBox();
            this.settingComboBoxImdType = new DalleVex.Components.SettingComboBox();
            this.labelImdType = new System.Windows.Forms.Label();
            this.groupBoxMeasurement.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxMeasurement
            // 
            this.groupBoxMeasurement.Controls.Add(this.settingComboBoxImdType);
            this.groupBoxMeasurement.Controls.Add(this.labelImdType);
            resources.ApplyResources(this.groupBoxMeasurement, "groupBoxMeasurement");
            this.groupBoxMeasurement.Name = "groupBoxMeasurement";
            this.groupBoxMeasurement.TabStop = false;
            // 
            // settingComboBoxImdType
            // 
            this.settingComboBoxImdType.FormattingEnabled = true;
            resources.ApplyResources(this.settingComboBoxImdType, "settingComboBoxImdType");
            this.settingComboBoxImdType.Name = "settingComboBoxImdType";
            this.settingComboBoxImdType.Setting = null;
            this.settingComboBoxImdType.ShowUpownButtons = false;
            // 
            // labelImdType
            // 
            resources.ApplyResources(this.labelImdType, "labelImdType");
            this.labelImdType.Name = "labelImdType";
            // 
            // ImdViewTypeControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxMeasurement);
            this.Name = "ImdViewTypeControl";
            this.groupBoxMeasurement.ResumeLayout(false);
            this.groupBoxMeasurement.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBoxMeasurement;
        private DalleVex.Components.SettingComboBox settingComboBoxImdType;
        private System.Windows.Forms.Label labelImdType;
    }
}
