using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Controls
{
    internal partial class NestedSweepControl
    {
        private IContainer components;
        private HorizontalDivider horizontalDivider1;
        private Label labelNestedSweep;
        private Label labelSource;
        private SettingComboBox settingComboBoxSource;
        private ErrorProvider errorProvider1;
        private ApTableLayoutPanel tableLayoutPanel1;

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NestedSweepControl));
            this.tableLayoutPanel1 = new ApTableLayoutPanel();
            this.horizontalDivider1 = new HorizontalDivider();
            this.labelNestedSweep = new Label();
            this.labelSource = new Label();
            this.settingComboBoxSource = new SettingComboBox();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelNestedSweep, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSource, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSource, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelNestedSweep
            // 
            resources.ApplyResources(this.labelNestedSweep, "labelNestedSweep");
            this.tableLayoutPanel1.SetColumnSpan(this.labelNestedSweep, 2);
            this.labelNestedSweep.Name = "labelNestedSweep";
            // 
            // labelSource
            // 
            resources.ApplyResources(this.labelSource, "labelSource");
            this.labelSource.Name = "labelSource";
            // 
            // settingComboBoxSource
            // 
            this.settingComboBoxSource.FormattingEnabled = true;
            this.settingComboBoxSource.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSource, "settingComboBoxSource");
            this.settingComboBoxSource.Name = "settingComboBoxSource";
            this.settingComboBoxSource.Setting = null;
            this.settingComboBoxSource.ShowUpownButtons = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // NestedSweepControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "NestedSweepControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
