namespace DalleVex.FenmeVio.Forms
{
	internal partial class SettlingParamsControl
	{
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SettlingParamsControl ) );
			this.settingCheckBoxEnabled = new DalleVex.Components.SettingCheckBox();
			this.labelAlgorithm = new System.Windows.Forms.Label();
			this.settingComboBoxAlgorithm = new DalleVex.Components.SettingComboBox();
			this.settingComboBoxDelayTime = new DalleVex.Components.SettingComboBox();
			this.labelDelayTime = new System.Windows.Forms.Label();
			this.settingComboBoxDelayCycles = new DalleVex.Components.SettingComboBox();
			this.labelDelayCycles = new System.Windows.Forms.Label();
			this.settingComboBoxSettlingTime = new DalleVex.Components.SettingComboBox();
			this.labelSettlingTime = new System.Windows.Forms.Label();
			this.settingComboBoxSettlingCycles = new DalleVex.Components.SettingComboBox();
			this.labelSettlingCycles = new System.Windows.Forms.Label();
			this.settingComboBoxTolerance = new DalleVex.Components.SettingComboBox();
			this.labelSettlingTolerance = new System.Windows.Forms.Label();
			this.groupBoxSettings = new System.Windows.Forms.GroupBox();
			this.buttonReset = new System.Windows.Forms.Button();
			this.groupBoxSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// settingCheckBoxEnabled
			// 
			resources.ApplyResources( this.settingCheckBoxEnabled, "settingCheckBoxEnabled" );
			this.settingCheckBoxEnabled.Name = "settingCheckBoxEnabled";
			this.settingCheckBoxEnabled.Setting = null;
			this.settingCheckBoxEnabled.UseVisualStyleBackColor = true;
			// 
			// labelAlgorithm
			// 
			resources.ApplyResources( this.labelAlgorithm, "labelAlgorithm" );
			this.labelAlgorithm.Name = "labelAlgorithm";
			// 
			// settingComboBoxAlgorithm
			// 
			this.settingComboBoxAlgorithm.FormattingEnabled = true;
			resources.ApplyResources( this.settingComboBoxAlgorithm, "settingComboBoxAlgorithm" );
			this.settingComboBoxAlgorithm.Name = "settingComboBoxAlgorithm";
			this.settingComboBoxAlgorithm.Setting = null;
			this.settingComboBoxAlgorithm.ShowUpownButtons = false;
			// 
			// settingComboBoxDelayTime
			// 
			this.settingComboBoxDelayTime.FormattingEnabled = true;
			resources.ApplyResources( this.settingComboBoxDelayTime, "settingComboBoxDelayTime" );
			this.settingComboBoxDelayTime.Name = "settingComboBoxDelayTime";
			this.settingComboBoxDelayTime.Setting = null;
			this.settingComboBoxDelayTime.ShowUpownButtons = false;
			// 
			// labelDelayTime
			// 
			resources.ApplyResources( this.labelDelayTime, "labelDelayTime" );
			this.labelDelayTime.Name = "labelDelayTime";
			// 
			// settingComboBoxDelayCycles
			// 
			this.settingComboBoxDelayCycles.FormattingEnabled = true;
			resources.ApplyResources( this.settingComboBoxDelayCycles, "settingComboBoxDelayCycles" );
			this.settingComboBoxDelayCycles.Name = "settingComboBoxDelayCycles";
			this.settingComboBoxDelayCycles.Setting = null;
			this.settingComboBoxDelayCycles.ShowUpownButtons = false;
			// 
			// labelDelayCycles
			// 
			resources.ApplyResources( this.labelDelayCycles, "labelDelayCycles" );
			this.labelDelayCycles.Name = "labelDelayCycles";
			// 
			// settingComboBoxSettlingTime
			// 
			this.settingComboBoxSettlingTime.FormattingEnabled = true;
			resources.ApplyResources( this.settingComboBoxSettlingTime, "settingComboBoxSettlingTime" );
			this.settingComboBoxSettlingTime.Name = "settingComboBoxSettlingTime";
			this.settingComboBoxSettlingTime.Setting = null;
			this.settingComboBoxSettlingTime.ShowUpownButtons = false;
			// 
			// labelSettlingTime
			// 
			resources.ApplyResources( this.labelSettlingTime, "labelSettlingTime" );
			this.labelSettlingTime.Name = "labelSettlingTime";
			// 
			// settingComboBoxSettlingCycles
			// 
			this.settingComboBoxSettlingCycles.FormattingEnabled = true;
			resources.ApplyResources( this.settingComboBoxSettlingCycles, "settingComboBoxSettlingCycles" );
			this.settingComboBoxSettlingCycles.Name = "settingComboBoxSettlingCycles";
			this.settingComboBoxSettlingCycles.Setting = null;
			this.settingComboBoxSettlingCycles.ShowUpownButtons = false;
			// 
			// labelSettlingCycles
			// 
			resources.ApplyResources( this.labelSettlingCycles, "labelSettlingCycles" );
			this.labelSettlingCycles.Name = "labelSettlingCycles";
			// 
			// settingComboBoxTolerance
			// 
			this.settingComboBoxTolerance.FormattingEnabled = true;
			resources.ApplyResources( this.settingComboBoxTolerance, "settingComboBoxTolerance" );
			this.settingComboBoxTolerance.Name = "settingComboBoxTolerance";
			this.settingComboBoxTolerance.Setting = null;
			this.settingComboBoxTolerance.ShowUpownButtons = false;
			// 
			// labelSettlingTolerance
			// 
			resources.ApplyResources( this.labelSettlingTolerance, "labelSettlingTolerance" );
			this.labelSettlingTolerance.Name = "labelSettlingTolerance";
			// 
			// groupBoxSettings
			// 
			this.groupBoxSettings.Controls.Add( this.settingComboBoxSettlingTime );
			this.groupBoxSettings.Controls.Add( this.labelSettlingTime );
			this.groupBoxSettings.Controls.Add( this.settingComboBoxTolerance );
			this.groupBoxSettings.Controls.Add( this.labelSettlingCycles );
			this.groupBoxSettings.Controls.Add( this.settingComboBoxSettlingCycles );
			this.groupBoxSettings.Controls.Add( this.labelSettlingTolerance );
			resources.ApplyResources( this.groupBoxSettings, "groupBoxSettings" );
			this.groupBoxSettings.Name = "groupBoxSettings";
			this.groupBoxSettings.TabStop = false;
			// 
			// buttonReset
			// 
			resources.ApplyResources( this.buttonReset, "buttonReset" );
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.UseVisualStyleBackColor = true;
			this.buttonReset.Click += new System.EventHandler( this.buttonReset_Click );
			// 
			// SettlingParamsControl
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.labelAlgorithm );
			this.Controls.Add( this.groupBoxSettings );
			this.Controls.Add( this.settingComboBoxAlgorithm );
			this.Controls.Add( this.settingComboBoxDelayCycles );
			this.Controls.Add( this.buttonReset );
			this.Controls.Add( this.labelDelayCycles );
			this.Controls.Add( this.settingComboBoxDelayTime );
			this.Controls.Add( this.labelDelayTime );
			this.Controls.Add( this.settingCheckBoxEnabled );
			this.Name = "SettlingParamsControl";
			this.groupBoxSettings.ResumeLayout( false );
			this.groupBoxSettings.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();
		}
		#endregion

		private DalleVex.Components.SettingCheckBox settingCheckBoxEnabled;
		private System.Windows.Forms.Label labelAlgorithm;
		private DalleVex.Components.SettingComboBox settingComboBoxAlgorithm;
		private DalleVex.Components.SettingComboBox settingComboBoxDelayTime;
		private System.Windows.Forms.Label labelDelayTime;
		private DalleVex.Components.SettingComboBox settingComboBoxDelayCycles;
		private System.Windows.Forms.Label labelDelayCycles;
		private DalleVex.Components.SettingComboBox settingComboBoxSettlingTime;
		private System.Windows.Forms.Label labelSettlingTime;
		private DalleVex.Components.SettingComboBox settingComboBoxSettlingCycles;
		private System.Windows.Forms.Label labelSettlingCycles;
		private DalleVex.Components.SettingComboBox settingComboBoxTolerance;
		private System.Windows.Forms.Label labelSettlingTolerance;
		private System.Windows.Forms.GroupBox groupBoxSettings;
		private System.Windows.Forms.Button buttonReset;
	}
}
