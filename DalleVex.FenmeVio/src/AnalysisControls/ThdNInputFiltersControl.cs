/*
 * A Windows Forms user control that lays out editors for high-pass and low-pass filter type and
 * frequency, weighting, notch tuning mode and tuning frequency in a three-column, five-row table.
 * Connect assigns a setting object to each editor and adds EventBindings visibility bindings and
 * label tooltips. Disconnect clears the setting references and removes those bindings, and Dispose
 * calls it. The column members let a caller read the table's column widths or fix them to given
 * pixel values.
 */
using System;
using System.CodeDom.Compiler;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Components;

using DalleVex.FenmeVio.UserModel;

namespace DalleVex.FenmeVio.AnalysisControls
{
    internal class ThdNInputFiltersControl : System.Windows.Forms.UserControl, IConnectableControl, IColumnControl
    {
#region Control Initialization

        //Component overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Disconnect runs only on explicit disposal, before base disposal, so the settings and
            // bindings are released while the child controls still exist.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                Disconnect();
            }
            base.Dispose(disposing);
        }

        //Windows Form Designer generated code

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.ComponentModel.IContainer components;
        private DalleVex.Components.SettingTextBox settingTextBoxHighpass;
        private DalleVex.Components.SettingComboBox settingComboBoxTuneFreq;
        private DalleVex.Components.SettingComboBox settingComboBoxWeighting;
        private DalleVex.Components.SettingTextBox settingTextBoxLowpass;
        private System.Windows.Forms.Label labelTuneFreq;
        private System.Windows.Forms.Label labelTuneMode;
        private DalleVex.Components.SettingComboBox settingComboBoxTuneMode;
        private System.Windows.Forms.ToolTip toolTip1;
        private ApTableLayoutPanel tableLayoutPanelFilters;
        private System.Windows.Forms.Label labelLowpass;
        private System.Windows.Forms.Label labelHighpass;
        private System.Windows.Forms.Label labelWeighting;
        private DalleVex.Components.SettingComboBox settingComboBoxHighpass;
        private DalleVex.Components.SettingComboBox settingComboBoxLowpass;
    


        //Required method for Designer support - do not modify
        //the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelFilters = new ApTableLayoutPanel();
            this.settingTextBoxHighpass = new DalleVex.Components.SettingTextBox();
            this.settingTextBoxLowpass = new DalleVex.Components.SettingTextBox();
            this.labelLowpass = new System.Windows.Forms.Label();
            this.labelHighpass = new System.Windows.Forms.Label();
            this.settingComboBoxTuneFreq = new DalleVex.Components.SettingComboBox();
            this.labelTuneFreq = new System.Windows.Forms.Label();
            this.labelTuneMode = new System.Windows.Forms.Label();
            this.settingComboBoxTuneMode = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxWeighting = new DalleVex.Components.SettingComboBox();
            this.labelWeighting = new System.Windows.Forms.Label();
            this.settingComboBoxHighpass = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxLowpass = new DalleVex.Components.SettingComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelFilters
            // 
            this.tableLayoutPanelFilters.AutoSize = true;
            this.tableLayoutPanelFilters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelFilters.ColumnCount = 3;
            this.tableLayoutPanelFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFilters.Controls.Add(this.settingTextBoxHighpass, 2, 0);
            this.tableLayoutPanelFilters.Controls.Add(this.settingTextBoxLowpass, 2, 1);
            this.tableLayoutPanelFilters.Controls.Add(this.labelLowpass, 0, 1);
            this.tableLayoutPanelFilters.Controls.Add(this.labelHighpass, 0, 0);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxTuneFreq, 1, 4);
            this.tableLayoutPanelFilters.Controls.Add(this.labelTuneFreq, 0, 4);
            this.tableLayoutPanelFilters.Controls.Add(this.labelTuneMode, 0, 3);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxTuneMode, 1, 3);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxWeighting, 1, 2);
            this.tableLayoutPanelFilters.Controls.Add(this.labelWeighting, 0, 2);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxHighpass, 1, 0);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxLowpass, 1, 1);
            this.tableLayoutPanelFilters.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelFilters.Name = "tableLayoutPanelFilters";
            this.tableLayoutPanelFilters.RowCount = 5;
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelFilters.Size = new System.Drawing.Size(361, 145);
            this.tableLayoutPanelFilters.TabIndex = 0;
            // 
            // settingTextBoxHighpass
            // 
            this.settingTextBoxHighpass.HideTextWhenDisabled = false;
            this.settingTextBoxHighpass.Location = new System.Drawing.Point(277, 3);
            this.settingTextBoxHighpass.Name = "settingTextBoxHighpass";
            this.settingTextBoxHighpass.Size = new System.Drawing.Size(81, 23);
            this.settingTextBoxHighpass.TabIndex = 2;
            this.settingTextBoxHighpass.UseDefaultWindowEditingRules = false;
            // 
            // settingTextBoxLowpass
            // 
            this.settingTextBoxLowpass.HideTextWhenDisabled = false;
            this.settingTextBoxLowpass.Location = new System.Drawing.Point(277, 32);
            this.settingTextBoxLowpass.Name = "settingTextBoxLowpass";
            this.settingTextBoxLowpass.Size = new System.Drawing.Size(81, 23);
            this.settingTextBoxLowpass.TabIndex = 5;
            this.settingTextBoxLowpass.UseDefaultWindowEditingRules = false;
            // 
            // labelLowpass
            // 
            this.labelLowpass.AutoSize = true;
            this.labelLowpass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLowpass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLowpass.Location = new System.Drawing.Point(3, 29);
            this.labelLowpass.Name = "labelLowpass";
            this.labelLowpass.Size = new System.Drawing.Size(117, 29);
            this.labelLowpass.TabIndex = 3;
            this.labelLowpass.Text = "Low-pass Filter:";
            this.labelLowpass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelHighpass
            // 
            this.labelHighpass.AutoSize = true;
            this.labelHighpass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHighpass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHighpass.Location = new System.Drawing.Point(3, 0);
            this.labelHighpass.Name = "labelHighpass";
            this.labelHighpass.Size = new System.Drawing.Size(117, 29);
            this.labelHighpass.TabIndex = 0;
            this.labelHighpass.Text = "High-pass Filter:";
            this.labelHighpass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxTuneFreq
            // 
            this.settingComboBoxTuneFreq.CustomIncFunc = null;
            this.settingComboBoxTuneFreq.FormattingEnabled = true;
            this.settingComboBoxTuneFreq.HideTextWhenDisabled = false;
            this.settingComboBoxTuneFreq.Location = new System.Drawing.Point(126, 119);
            this.settingComboBoxTuneFreq.Name = "settingComboBoxTuneFreq";
            this.settingComboBoxTuneFreq.ShowUpownButtons = false;
            this.settingComboBoxTuneFreq.Size = new System.Drawing.Size(145, 23);
            this.settingComboBoxTuneFreq.TabIndex = 11;
            // 
            // labelTuneFreq
            // 
            this.labelTuneFreq.AutoSize = true;
            this.labelTuneFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTuneFreq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTuneFreq.Location = new System.Drawing.Point(3, 116);
            this.labelTuneFreq.Name = "labelTuneFreq";
            this.labelTuneFreq.Size = new System.Drawing.Size(117, 29);
            this.labelTuneFreq.TabIndex = 10;
            this.labelTuneFreq.Text = "Filter Frequency:";
            this.labelTuneFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTuneMode
            // 
            this.labelTuneMode.AutoSize = true;
            this.labelTuneMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTuneMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTuneMode.Location = new System.Drawing.Point(3, 87);
            this.labelTuneMode.Name = "labelTuneMode";
            this.labelTuneMode.Size = new System.Drawing.Size(117, 29);
            this.labelTuneMode.TabIndex = 8;
            this.labelTuneMode.Text = "Notch Tuning Mode:";
            this.labelTuneMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxTuneMode
            // 
            this.settingComboBoxTuneMode.CustomIncFunc = null;
            this.settingComboBoxTuneMode.FormattingEnabled = true;
            this.settingComboBoxTuneMode.HideTextWhenDisabled = false;
            this.settingComboBoxTuneMode.Location = new System.Drawing.Point(126, 90);
            this.settingComboBoxTuneMode.Name = "settingComboBoxTuneMode";
            this.settingComboBoxTuneMode.ShowUpownButtons = false;
            this.settingComboBoxTuneMode.Size = new System.Drawing.Size(145, 23);
            this.settingComboBoxTuneMode.TabIndex = 9;
            // 
            // settingComboBoxWeighting
            // 
            this.settingComboBoxWeighting.CustomIncFunc = null;
            this.settingComboBoxWeighting.FormattingEnabled = true;
            this.settingComboBoxWeighting.HideTextWhenDisabled = false;
            this.settingComboBoxWeighting.Location = new System.Drawing.Point(126, 61);
            this.settingComboBoxWeighting.Name = "settingComboBoxWeighting";
            this.settingComboBoxWeighting.ShowUpownButtons = false;
            this.settingComboBoxWeighting.Size = new System.Drawing.Size(145, 23);
            this.settingComboBoxWeighting.TabIndex = 7;
            // 
            // labelWeighting
            // 
            this.labelWeighting.AutoSize = true;
            this.labelWeighting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWeighting.Location = new System.Drawing.Point(3, 58);
            this.labelWeighting.Name = "labelWeighting";
            this.labelWeighting.Size = new System.Drawing.Size(117, 29);
            this.labelWeighting.TabIndex = 6;
            this.labelWeighting.Text = "Weighting:";
            this.labelWeighting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxHighpass
            // 
            this.settingComboBoxHighpass.CustomIncFunc = null;
            this.settingComboBoxHighpass.FormattingEnabled = true;
            this.settingComboBoxHighpass.HideTextWhenDisabled = false;
            this.settingComboBoxHighpass.Location = new System.Drawing.Point(126, 2);
            this.settingComboBoxHighpass.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.settingComboBoxHighpass.Name = "settingComboBoxHighpass";
            this.settingComboBoxHighpass.ShowUpownButtons = false;
            this.settingComboBoxHighpass.Size = new System.Drawing.Size(145, 23);
            this.settingComboBoxHighpass.TabIndex = 1;
            // 
            // settingComboBoxLowpass
            // 
            this.settingComboBoxLowpass.CustomIncFunc = null;
            this.settingComboBoxLowpass.FormattingEnabled = true;
            this.settingComboBoxLowpass.HideTextWhenDisabled = false;
            this.settingComboBoxLowpass.Location = new System.Drawing.Point(126, 31);
            this.settingComboBoxLowpass.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.settingComboBoxLowpass.Name = "settingComboBoxLowpass";
            this.settingComboBoxLowpass.ShowUpownButtons = false;
            this.settingComboBoxLowpass.Size = new System.Drawing.Size(145, 23);
            this.settingComboBoxLowpass.TabIndex = 4;
            // 
            // ThdNInputFiltersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanelFilters);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "ThdNInputFiltersControl";
            this.Size = new System.Drawing.Size(367, 151);
            this.tableLayoutPanelFilters.ResumeLayout(false);
            this.tableLayoutPanelFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region "Public Methods"

        public ThdNInputFiltersControl()
        {
            InitializeComponent();
        }

        #region IConnectableControl

        /// <summary>
        /// settings is dereferenced at once, so it must not be null. Only the two frequency text
        /// boxes and the two tuning rows get visibility bindings. The filter-type and weighting
        /// combo boxes stay as laid out.
        /// </summary>
        public void Connect(InputFiltersSettingsContainer settings, IEnumSetting<FilterTuningType> filterTuningModeSetting, IDoubleSetting fixedTuningFrequency)
        {
            settingComboBoxWeighting.Setting = settings.WeightingFilterSetting;
            settingTextBoxLowpass.Setting = settings.LowpassFilterFrequency;
            settingComboBoxLowpass.Setting = settings.LowpassFilterTypeSetting;
            settingComboBoxHighpass.Setting = settings.HighpassFilterTypeSetting;
            settingTextBoxHighpass.Setting = settings.HighpassFilterFrequency;
            settingComboBoxTuneMode.Setting = filterTuningModeSetting;
            settingComboBoxTuneFreq.Setting = fixedTuningFrequency;

            // Each frequency text box is bound to its own frequency setting, the same object its
            // Setting property was just given.
            EventBindings.Set(settingTextBoxLowpass, settings.LowpassFilterFrequency, EventBindings.Type.Visible);
            EventBindings.Set(settingTextBoxHighpass, settings.HighpassFilterFrequency, EventBindings.Type.Visible);

            // Only the high-pass, weighting and low-pass labels get tooltips. Their text comes
            // from the settings container.
            toolTip1.SetToolTip(labelHighpass, settings.TooltipHighpass);
            toolTip1.SetToolTip(labelWeighting, settings.TooltipWeighting);
            toolTip1.SetToolTip(labelLowpass, settings.TooltipLowpass);

            // Both the label and the editor of each tuning row are bound to the same setting. This
            // keeps the label and its combo box in step.
            EventBindings.Set(settingComboBoxTuneMode, filterTuningModeSetting, EventBindings.Type.Visible);
            EventBindings.Set(settingComboBoxTuneFreq, fixedTuningFrequency, EventBindings.Type.Visible);
            EventBindings.Set(labelTuneMode, filterTuningModeSetting, EventBindings.Type.Visible);
            EventBindings.Set(labelTuneFreq, fixedTuningFrequency, EventBindings.Type.Visible);

        }

        /// <summary>
        /// Removes exactly the six bindings Connect set, on the same six controls. Tooltip text is
        /// left in place until a later Connect replaces it.
        /// </summary>
        public void Disconnect()
        {
            settingComboBoxWeighting.Setting = null;
            settingTextBoxLowpass.Setting = null;
            settingComboBoxLowpass.Setting = null;
            settingComboBoxHighpass.Setting = null;
            settingTextBoxHighpass.Setting = null;
            settingComboBoxTuneMode.Setting = null;
            settingComboBoxTuneFreq.Setting = null;
            
            EventBindings.Clear(settingComboBoxTuneMode);
            EventBindings.Clear(settingComboBoxTuneFreq);
            EventBindings.Clear(labelTuneMode);
            EventBindings.Clear(labelTuneFreq);
            EventBindings.Clear(settingTextBoxHighpass);
            EventBindings.Clear(settingTextBoxLowpass);
        }

        #endregion

        #region IColumnControl

        public System.Windows.Forms.Control UserControl => this;
        /// <summary>
        /// This is 3, as set in InitializeComponent: label, combo box and text-box columns.
        /// </summary>
        public int ColumnCount => tableLayoutPanelFilters.ColumnCount;

        /// <summary>
        /// Returns the current pixel width from GetColumnWidths when col is below ColumnCount.
        /// Otherwise it returns -1, so col 3 gives -1. A negative col still indexes the array and
        /// throws.
        /// </summary>
        public int GetColumnWidth(int col)
        {
            return col < tableLayoutPanelFilters.ColumnCount ? tableLayoutPanelFilters.GetColumnWidths()[col] : -1;
        }

        /// <summary>
        /// The column is switched to Absolute sizing so the given width is kept instead of being
        /// recomputed from content. For example, SetColumnWidth(0, 130) pins the label column to
        /// 130 pixels. A col of 3 or more is ignored without error.
        /// </summary>
        public void SetColumnWidth(int col, int width)
        {
            if (col < tableLayoutPanelFilters.ColumnCount)
            {
                tableLayoutPanelFilters.LayoutSettings.ColumnStyles[col].SizeType = System.Windows.Forms.SizeType.Absolute;
                tableLayoutPanelFilters.LayoutSettings.ColumnStyles[col].Width = width;
            }
        }

        #endregion

        #endregion
    }
}
