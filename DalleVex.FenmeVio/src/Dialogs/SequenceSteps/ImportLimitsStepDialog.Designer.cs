namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    partial class ImportLimitsStepDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                filePathSelectorTextBox1.Disconnect();
                if (_fileNameSetting != null)
                {
                    _fileNameSetting.Dispose();
                    _fileNameSetting = null;
                }

                textBoxStepName.Setting = null;
                if (_stepNameSetting != null)
                {
                    _stepNameSetting.Dispose();
                    _stepNameSetting = null;
                }

                settingCheckBoxTrackFirst.Setting = null;
                if (_trackFirstSetting != null)
                {
                    _trackFirstSetting.Dispose();
                    _trackFirstSetting = null;
                }

                if (_step != null)
                {
                    _step.ResultGuid.ValueChanged -= ResultGuidOnValueChanged;
                    _step.FileName.ValueChanged -= FileNameOnValueChanged;
                    _step = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportLimitsStepDialog));
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelLimitData = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelStepName = new System.Windows.Forms.Label();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelResult = new System.Windows.Forms.Label();
            this.textBoxStepName = new DalleVex.Components.SettingTextBox();
            this.applyLimitCurves = new DalleVex.FenmeVio.Controls.ApplyLimitCurvesControl();
            this.filePathSelectorTextBox1 = new DalleVex.FenmeVio.Controls.FilePathSelectorTextBox();
            this.settingCheckBoxTrackFirst = new DalleVex.Components.SettingCheckBox();
            this.comboBoxResults = new System.Windows.Forms.ComboBox();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.labelLimitData, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.label1, 0, 5);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 8);
            this.apTableLayoutPanel1.Controls.Add(this.labelStepName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 7);
            this.apTableLayoutPanel1.Controls.Add(this.labelResult, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxStepName, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.applyLimitCurves, 1, 6);
            this.apTableLayoutPanel1.Controls.Add(this.filePathSelectorTextBox1, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxTrackFirst, 1, 4);
            this.apTableLayoutPanel1.Controls.Add(this.comboBoxResults, 1, 1);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // labelLimitData
            // 
            resources.ApplyResources(this.labelLimitData, "labelLimitData");
            this.apTableLayoutPanel1.SetColumnSpan(this.labelLimitData, 2);
            this.helpContextProvider1.SetContextId(this.labelLimitData, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelLimitData.Name = "labelLimitData";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.apTableLayoutPanel1.SetColumnSpan(this.label1, 2);
            this.helpContextProvider1.SetContextId(this.label1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Name = "panel1";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // labelStepName
            // 
            resources.ApplyResources(this.labelStepName, "labelStepName");
            this.helpContextProvider1.SetContextId(this.labelStepName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelStepName.Name = "labelStepName";
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelResult
            // 
            resources.ApplyResources(this.labelResult, "labelResult");
            this.helpContextProvider1.SetContextId(this.labelResult, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelResult.Name = "labelResult";
            // 
            // textBoxStepName
            // 
            resources.ApplyResources(this.textBoxStepName, "textBoxStepName");
            this.helpContextProvider1.SetContextId(this.textBoxStepName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.textBoxStepName.HideTextWhenDisabled = false;
            this.textBoxStepName.Name = "textBoxStepName";
            this.textBoxStepName.Setting = null;
            this.textBoxStepName.UseDefaultWindowEditingRules = false;
            // 
            // applyLimitCurves
            // 
            resources.ApplyResources(this.applyLimitCurves, "applyLimitCurves");
            this.helpContextProvider1.SetContextId(this.applyLimitCurves, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.applyLimitCurves.Name = "applyLimitCurves";
            this.applyLimitCurves.Changed += new System.EventHandler(this.ApplyLimit_ValueChanged);
            // 
            // filePathSelectorTextBox1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.filePathSelectorTextBox1, 2);
            this.helpContextProvider1.SetContextId(this.filePathSelectorTextBox1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.filePathSelectorTextBox1, "filePathSelectorTextBox1");
            this.filePathSelectorTextBox1.Label = "From File:";
            this.filePathSelectorTextBox1.Name = "filePathSelectorTextBox1";
            // 
            // settingCheckBoxTrackFirst
            // 
            resources.ApplyResources(this.settingCheckBoxTrackFirst, "settingCheckBoxTrackFirst");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxTrackFirst, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxTrackFirst.Name = "settingCheckBoxTrackFirst";
            this.settingCheckBoxTrackFirst.Setting = null;
            this.settingCheckBoxTrackFirst.UseVisualStyleBackColor = true;
            // 
            // comboBoxResults
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxResults, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxResults.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResults.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxResults, "comboBoxResults");
            this.comboBoxResults.Name = "comboBoxResults";
            this.comboBoxResults.SelectedIndexChanged += new System.EventHandler(this.comboBoxResults_SelectedIndexChanged);
            // 
            // ImportLimitsStepDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.ImportLimitsDataStep);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportLimitsStepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.ComboBox comboBoxResults;
        private System.Windows.Forms.Label labelResult;
        private DalleVex.Components.SettingTextBox textBoxStepName;
        private System.Windows.Forms.Label labelStepName;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DalleVex.FenmeVio.Controls.ApplyLimitCurvesControl applyLimitCurves;
        private DalleVex.FenmeVio.Controls.FilePathSelectorTextBox filePathSelectorTextBox1;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DalleVex.Components.SettingCheckBox settingCheckBoxTrackFirst;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelLimitData;
    }
}
