namespace DalleVex.FenmeVio.Controls {
    partial class LimitEditorSettings {
        System.ComponentModel.IContainer components;
        DalleVex.Components.SettingComboBox settingComboBoxFailureCondition;
        DalleVex.Components.SettingCheckBox settingCheckBoxRightUpperEnable;
        DalleVex.Components.SettingCheckBox settingCheckBoxRightLowerEnable;
        DalleVex.Components.SettingCheckBox settingCheckBoxLeftUpperEnable;
        DalleVex.Components.SettingCheckBox settingCheckBoxLeftLowerEnable;
        System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        HorizontalDivider horizontalDivider1;
        System.Windows.Forms.Label labelLeftAxis;
        System.Windows.Forms.Label labelRightAxis;
        ApTableLayoutPanel tableLayoutPanel1;
        System.Windows.Forms.Label labelFailureCondition;
        DalleVex.Components.SettingCheckBox settingCheckBoxTrackFirstLeft;
        DalleVex.Components.SettingCheckBox settingCheckBoxTrackFirstRight;
        DalleVex.Components.SettingCheckBox settingCheckBoxGeometricCross;
        DalleVex.Components.SettingCheckBox settingCheckBoxShowLabels;

        void InitializeComponent() {
            this.tableLayoutPanel1 = new ApTableLayoutPanel();
            this.settingCheckBoxRightLowerEnable = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxRightUpperEnable = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxLeftLowerEnable = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxLeftUpperEnable = new DalleVex.Components.SettingCheckBox();
            this.horizontalDivider1 = new HorizontalDivider();
            this.labelLeftAxis = new System.Windows.Forms.Label();
            this.labelRightAxis = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelFailureCondition = new System.Windows.Forms.Label();
            this.settingComboBoxFailureCondition = new DalleVex.Components.SettingComboBox();
            this.settingCheckBoxTrackFirstLeft = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxTrackFirstRight = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxGeometricCross = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxShowLabels = new DalleVex.Components.SettingCheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxRightLowerEnable, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxRightUpperEnable, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxLeftLowerEnable, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxLeftUpperEnable, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelLeftAxis, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelRightAxis, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxTrackFirstLeft, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxTrackFirstRight, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxGeometricCross, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxShowLabels, 0, 8);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 9;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(460, 256);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // settingCheckBoxRightLowerEnable
            // 
            this.settingCheckBoxRightLowerEnable.AutoSize = true;
            this.settingCheckBoxRightLowerEnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.settingCheckBoxRightLowerEnable.Location = new System.Drawing.Point(274, 119);
            this.settingCheckBoxRightLowerEnable.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.settingCheckBoxRightLowerEnable.Name = "settingCheckBoxRightLowerEnable";
            this.settingCheckBoxRightLowerEnable.Size = new System.Drawing.Size(137, 29);
            this.settingCheckBoxRightLowerEnable.TabIndex = 1;
            this.settingCheckBoxRightLowerEnable.Text = "Apply Lower";
            this.settingCheckBoxRightLowerEnable.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxRightUpperEnable
            // 
            this.settingCheckBoxRightUpperEnable.AutoSize = true;
            this.settingCheckBoxRightUpperEnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.settingCheckBoxRightUpperEnable.Location = new System.Drawing.Point(274, 84);
            this.settingCheckBoxRightUpperEnable.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.settingCheckBoxRightUpperEnable.Name = "settingCheckBoxRightUpperEnable";
            this.settingCheckBoxRightUpperEnable.Size = new System.Drawing.Size(139, 29);
            this.settingCheckBoxRightUpperEnable.TabIndex = 0;
            this.settingCheckBoxRightUpperEnable.Text = "Apply Upper";
            this.settingCheckBoxRightUpperEnable.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxLeftLowerEnable
            // 
            this.settingCheckBoxLeftLowerEnable.AutoSize = true;
            this.settingCheckBoxLeftLowerEnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.settingCheckBoxLeftLowerEnable.Location = new System.Drawing.Point(20, 119);
            this.settingCheckBoxLeftLowerEnable.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.settingCheckBoxLeftLowerEnable.Name = "settingCheckBoxLeftLowerEnable";
            this.settingCheckBoxLeftLowerEnable.Size = new System.Drawing.Size(137, 29);
            this.settingCheckBoxLeftLowerEnable.TabIndex = 1;
            this.settingCheckBoxLeftLowerEnable.Text = "Apply Lower";
            this.settingCheckBoxLeftLowerEnable.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxLeftUpperEnable
            // 
            this.settingCheckBoxLeftUpperEnable.AutoSize = true;
            this.settingCheckBoxLeftUpperEnable.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.settingCheckBoxLeftUpperEnable.Location = new System.Drawing.Point(20, 84);
            this.settingCheckBoxLeftUpperEnable.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.settingCheckBoxLeftUpperEnable.Name = "settingCheckBoxLeftUpperEnable";
            this.settingCheckBoxLeftUpperEnable.Size = new System.Drawing.Size(139, 29);
            this.settingCheckBoxLeftUpperEnable.TabIndex = 0;
            this.settingCheckBoxLeftUpperEnable.Text = "Apply Upper";
            this.settingCheckBoxLeftUpperEnable.UseVisualStyleBackColor = true;
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 3);
            this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Location = new System.Drawing.Point(3, 48);
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.Size = new System.Drawing.Size(454, 2);
            this.horizontalDivider1.TabIndex = 4;
            this.horizontalDivider1.TabStop = false;
            // 
            // labelLeftAxis
            // 
            this.labelLeftAxis.AutoSize = true;
            this.labelLeftAxis.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLeftAxis.Location = new System.Drawing.Point(3, 53);
            this.labelLeftAxis.Name = "labelLeftAxis";
            this.labelLeftAxis.Size = new System.Drawing.Size(163, 28);
            this.labelLeftAxis.TabIndex = 5;
            this.labelLeftAxis.Text = "• Left Axis Limit";
            // 
            // labelRightAxis
            // 
            this.labelRightAxis.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRightAxis.Location = new System.Drawing.Point(257, 53);
            this.labelRightAxis.Name = "labelRightAxis";
            this.labelRightAxis.Size = new System.Drawing.Size(177, 28);
            this.labelRightAxis.TabIndex = 5;
            this.labelRightAxis.Text = "• Right Axis Limit";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 3);
            this.flowLayoutPanel1.Controls.Add(this.labelFailureCondition);
            this.flowLayoutPanel1.Controls.Add(this.settingComboBoxFailureCondition);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(319, 39);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // labelFailureCondition
            // 
            this.labelFailureCondition.AutoSize = true;
            this.labelFailureCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFailureCondition.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFailureCondition.Location = new System.Drawing.Point(3, 0);
            this.labelFailureCondition.Name = "labelFailureCondition";
            this.labelFailureCondition.Size = new System.Drawing.Size(149, 39);
            this.labelFailureCondition.TabIndex = 0;
            this.labelFailureCondition.Text = "Failure Condition:";
            this.labelFailureCondition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // settingComboBoxFailureCondition
            // 
            this.settingComboBoxFailureCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.settingComboBoxFailureCondition.FormattingEnabled = true;
            this.settingComboBoxFailureCondition.HideTextWhenDisabled = false;
            this.settingComboBoxFailureCondition.Location = new System.Drawing.Point(163, 3);
            this.settingComboBoxFailureCondition.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
            this.settingComboBoxFailureCondition.Name = "settingComboBoxFailureCondition";
            this.settingComboBoxFailureCondition.ShowUpownButtons = false;
            this.settingComboBoxFailureCondition.Size = new System.Drawing.Size(153, 33);
            this.settingComboBoxFailureCondition.TabIndex = 1;
            // 
            // settingCheckBoxTrackFirstLeft
            // 
            this.settingCheckBoxTrackFirstLeft.AutoSize = true;
            this.settingCheckBoxTrackFirstLeft.Location = new System.Drawing.Point(20, 154);
            this.settingCheckBoxTrackFirstLeft.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.settingCheckBoxTrackFirstLeft.Name = "settingCheckBoxTrackFirstLeft";
            this.settingCheckBoxTrackFirstLeft.Size = new System.Drawing.Size(183, 29);
            this.settingCheckBoxTrackFirstLeft.TabIndex = 9;
            this.settingCheckBoxTrackFirstLeft.Text = "Track First Channel";
            this.settingCheckBoxTrackFirstLeft.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxTrackFirstRight
            // 
            this.settingCheckBoxTrackFirstRight.AutoSize = true;
            this.settingCheckBoxTrackFirstRight.Location = new System.Drawing.Point(274, 154);
            this.settingCheckBoxTrackFirstRight.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.settingCheckBoxTrackFirstRight.Name = "settingCheckBoxTrackFirstRight";
            this.settingCheckBoxTrackFirstRight.Size = new System.Drawing.Size(183, 29);
            this.settingCheckBoxTrackFirstRight.TabIndex = 10;
            this.settingCheckBoxTrackFirstRight.Text = "Track First Channel";
            this.settingCheckBoxTrackFirstRight.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxGeometricCross
            // 
            this.settingCheckBoxGeometricCross.AutoSize = true;
            this.settingCheckBoxGeometricCross.Location = new System.Drawing.Point(20, 189);
            this.settingCheckBoxGeometricCross.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.settingCheckBoxGeometricCross.Name = "settingCheckBoxGeometricCross";
            this.settingCheckBoxGeometricCross.Size = new System.Drawing.Size(201, 29);
            this.settingCheckBoxGeometricCross.TabIndex = 11;
            this.settingCheckBoxGeometricCross.Text = "Geometric Crossings";
            this.settingCheckBoxGeometricCross.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxShowLabels
            // 
            this.settingCheckBoxShowLabels.AutoSize = true;
            this.settingCheckBoxShowLabels.Location = new System.Drawing.Point(20, 224);
            this.settingCheckBoxShowLabels.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.settingCheckBoxShowLabels.Name = "settingCheckBoxShowLabels";
            this.settingCheckBoxShowLabels.Size = new System.Drawing.Size(191, 29);
            this.settingCheckBoxShowLabels.TabIndex = 12;
            this.settingCheckBoxShowLabels.Text = "Show Failure Labels";
            this.settingCheckBoxShowLabels.UseVisualStyleBackColor = true;
            // 
            // LimitEditorSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "LimitEditorSettings";
            this.Size = new System.Drawing.Size(463, 262);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
