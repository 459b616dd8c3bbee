namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    partial class SetBluetoothTransmitPowerStepDialog
    {
        private System.ComponentModel.IContainer components = null;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelItemName;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Label labelMessage;
        private DalleVex.Components.SettingComboBox settingComboBoxTransmitPower;
        private DalleVex.Components.SettingTextBox settingTextBoxName;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelItemName = new System.Windows.Forms.Label();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelMessage = new System.Windows.Forms.Label();
            this.settingComboBoxTransmitPower = new DalleVex.Components.SettingComboBox();
            this.settingTextBoxName = new DalleVex.Components.SettingTextBox();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // apTableLayoutPanel1
            // 
            this.apTableLayoutPanel1.AutoSize = true;
            this.apTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.apTableLayoutPanel1.ColumnCount = 2;
            this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.apTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, (DalleVex.FenmeVio.UserModel.HelpContextId)(0));
            this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxName, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.labelItemName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.labelMessage, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxTransmitPower, 1, 1);
            this.apTableLayoutPanel1.Location = new System.Drawing.Point(14, 14);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            this.apTableLayoutPanel1.RowCount = 4;
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.apTableLayoutPanel1.Size = new System.Drawing.Size(637, 110);
            this.apTableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, (DalleVex.FenmeVio.UserModel.HelpContextId)(0));
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(308, 69);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(326, 38);
            this.panel1.TabIndex = 5;
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, (DalleVex.FenmeVio.UserModel.HelpContextId)(0));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOK.Location = new System.Drawing.Point(3, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(101, 32);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, (DalleVex.FenmeVio.UserModel.HelpContextId)(0));
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonHelp.Location = new System.Drawing.Point(222, 3);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(101, 32);
            this.buttonHelp.TabIndex = 2;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, (DalleVex.FenmeVio.UserModel.HelpContextId)(0));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.Location = new System.Drawing.Point(113, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(101, 32);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            // 
            // labelItemName
            // 
            this.labelItemName.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelItemName, (DalleVex.FenmeVio.UserModel.HelpContextId)(0));
            this.labelItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelItemName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelItemName.Location = new System.Drawing.Point(3, 0);
            this.labelItemName.Name = "labelItemName";
            this.labelItemName.Size = new System.Drawing.Size(93, 29);
            this.labelItemName.TabIndex = 0;
            this.labelItemName.Text = "Step Name:";
            this.labelItemName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, (DalleVex.FenmeVio.UserModel.HelpContextId)(0));
            this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Location = new System.Drawing.Point(3, 61);
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.Size = new System.Drawing.Size(631, 2);
            this.horizontalDivider1.TabIndex = 4;
            this.horizontalDivider1.TabStop = false;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelMessage, (DalleVex.FenmeVio.UserModel.HelpContextId)(0));
            this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMessage.Location = new System.Drawing.Point(3, 29);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(93, 29);
            this.labelMessage.TabIndex = 2;
            this.labelMessage.Text = "Transmit Power:";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxTransmitPower
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxTransmitPower, (DalleVex.FenmeVio.UserModel.HelpContextId)(0));
            this.settingComboBoxTransmitPower.FormattingEnabled = true;
            this.settingComboBoxTransmitPower.HideTextWhenDisabled = false;
            this.settingComboBoxTransmitPower.Location = new System.Drawing.Point(102, 32);
            this.settingComboBoxTransmitPower.Name = "settingComboBoxTransmitPower";
            this.settingComboBoxTransmitPower.Setting = null;
            this.settingComboBoxTransmitPower.ShowUpownButtons = false;
            this.settingComboBoxTransmitPower.Size = new System.Drawing.Size(140, 23);
            this.settingComboBoxTransmitPower.TabIndex = 3;
            // 
            // settingTextBoxName
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxName, (DalleVex.FenmeVio.UserModel.HelpContextId)(0));
            this.settingTextBoxName.HideTextWhenDisabled = false;
            this.settingTextBoxName.Location = new System.Drawing.Point(102, 3);
            this.settingTextBoxName.Name = "settingTextBoxName";
            this.settingTextBoxName.Setting = null;
            this.settingTextBoxName.Size = new System.Drawing.Size(532, 23);
            this.settingTextBoxName.TabIndex = 1;
            this.settingTextBoxName.UseDefaultWindowEditingRules = false;
            // 
            // SetBluetoothTransmitPowerStepDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(669, 137);
            this.helpContextProvider1.SetContextId(this, (DalleVex.FenmeVio.UserModel.HelpContextId)(468));
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetBluetoothTransmitPowerStepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Set Transmit Power Step";
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
