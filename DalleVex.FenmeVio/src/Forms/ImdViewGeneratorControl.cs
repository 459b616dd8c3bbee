/*
 * Binds an IMD measurement generator's settings to the combo boxes and Split check box of a
 * two-column table, and keeps the table in step with the generator while it is connected. Connect
 * subscribes to the IMD type and to the optional level-active and offset-active flags, then
 * refreshes the ratio row, the frequency labels and the enabled state. Disconnect removes those
 * subscriptions and unbinds each setting, and Dispose calls it. GetControl maps regulation sources
 * to editors, and the column members let an IColumnControl caller align column widths.
 */
#region using

using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Om.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.FenmeVio.UserModel.Generators;

#endregion

namespace DalleVex.FenmeVio.Forms
{
	internal class ImdViewGeneratorControl : BaseGeneratorControl, IColumnControl
	{

		public ImdViewGeneratorControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Connect adds event handlers each time it runs, so Disconnect must run before connecting
		/// to another generator or handlers pile up on the old sources.
		/// </summary>
		public virtual void Connect(ImdMeasurementGenerator generator, IEnumKind_ReadOnly<IMDType> imdType)
		{
			_imdType = imdType;
			_imdType.ValueChanged += ImdTypeOnValueChanged;

			_generator = generator;
			// The level setting is held separately so ApplyLevelControlActive can pass it and
			// Disconnect can clear it.
			levelSetting = generator.AmplCh1;
			settingComboBoxFrequency1.Setting = generator.Frequency1;
			settingComboBoxFrequency2.Setting = generator.Frequency2;
			settingComboBoxLevel.Setting = generator.AmplCh1;
			settingCheckBoxSplit.Setting = generator.SplitSetting;
			settingComboBoxOffset.Setting = generator.OffsetCh1;

			// Level or Offset may be disabled depending on whether LevelControlActive and OffsetControlActive are True
			_levelControlActive = generator.LevelControlActive;
			// Either flag may be null; only a present flag gets a handler, and the stored field is
			// what Disconnect later unsubscribes.
			if(_levelControlActive != null)
			{
				_levelControlActive.ValueChanged += LevelAndOffsetControlActiveValueChanged;
			}

			_offsetControlActive = generator.OffsetControlActive;
			if(_offsetControlActive != null)
			{
				_offsetControlActive.ValueChanged += LevelAndOffsetControlActiveValueChanged;
			}

			Utility.SetControlLabel(labelFrequency1, generator.Frequency1Label);
			Utility.SetControlLabel(labelFrequency2, generator.Frequency2Label);

			// The ratio row and the labels are refreshed before ApplyLevelControlActive, which
			// then sets the enabled state of the level and offset rows.
			UpdateAmplRatio();
			UpdateFreqLabels();
			ApplyLevelControlActive();
		}

		/// <summary>
		/// Shows the amplitude ratio setting that applies to the current IMD type.
		/// For the types whose ratio is set automatically by the system the ratio is hidden.
		/// </summary>
		private void UpdateAmplRatio()
		{
			// For example, Smpte binds the ratio box to SmpteRatioSetting and shows it, while ITU
			// or ANSI unbind and hide it; any IMDType without a case throws.
			switch(_imdType.Value)
			{
				case IMDType.Smpte:
					settingComboBoxAmplitudeRatio.Setting = _generator.SmpteRatioSetting;
					labelRatio.Visible = true;
					settingComboBoxAmplitudeRatio.Visible = true;
					break;

				case IMDType.ITU:
				case IMDType.ANSI:
					settingComboBoxAmplitudeRatio.Setting = null; // Ratio should be set automatically for Itu
					settingComboBoxAmplitudeRatio.Visible = false;
					labelRatio.Visible = false;
					break;
					
				case IMDType.Mod:
					settingComboBoxAmplitudeRatio.Setting = _generator.ModRatioSetting;
					labelRatio.Visible = true;
					settingComboBoxAmplitudeRatio.Visible = true;
					break;

				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private void UpdateFreqLabels()
		{
			// The labels are read again from the generator on each IMD type change, so their text
			// follows what the generator reports at that moment.
			var freqLbl1 = _generator.Frequency1Label;
			var freqLbl2 = _generator.Frequency2Label;

			Utility.SetControlLabel(labelFrequency1, freqLbl1);
			Utility.SetControlLabel(labelFrequency2, freqLbl2);
		}

		private void ImdTypeOnValueChanged(object sender, EventArgs eventArgs)
		{
			UpdateAmplRatio();
			UpdateFreqLabels();
		}

		/// <summary>
		/// Both flags share this handler, since either change needs the same full refresh.
		/// </summary>
		private void LevelAndOffsetControlActiveValueChanged(object sender, EventArgs e)
		{
			ApplyLevelControlActive();
		}

		/// <summary>
		/// Enables the level and offset controls and their labels according to the generator's
		/// LevelControlActive and OffsetControlActive values.
		/// </summary>
		protected override void ApplyLevelControlActive()
		{
			base.ApplyLevelControlActive();

			// The flags are read from the generator at call time rather than from the stored
			// fields, and the offset row uses OffsetCh1 directly.
			BaseGeneratorControl.ApplyLevelAndOffsetActive(_generator.LevelControlActive, settingComboBoxLevel, labelLevel, levelSetting, 
				_generator.OffsetControlActive, settingComboBoxOffset, labelOffset, _generator.OffsetCh1);
		}


		public override void Disconnect()
		{
			// Each null check lets Disconnect run again, as it does from Dispose, without removing
			// handlers twice.
			if(_imdType != null)
			{
				_imdType.ValueChanged -= ImdTypeOnValueChanged;
				_imdType = null;
			}

			settingComboBoxFrequency1.Setting = null;
			settingComboBoxFrequency2.Setting = null;
			settingComboBoxLevel.Setting = null;
			settingCheckBoxSplit.Setting = null;
			settingComboBoxOffset.Setting = null;
			// The ratio box is unbound here too, because UpdateAmplRatio may have bound it during
			// Connect.
			settingComboBoxAmplitudeRatio.Setting = null;

			levelSetting = null;

			if(_levelControlActive != null)
			{
				_levelControlActive.ValueChanged -= LevelAndOffsetControlActiveValueChanged;
				_levelControlActive = null;
			}

			if(_offsetControlActive != null)
			{
				_offsetControlActive.ValueChanged -= LevelAndOffsetControlActiveValueChanged;
				_offsetControlActive = null;
			}

			base.Disconnect();
		}

		public override Control GetControl(RegulationSource source)
		{
			// None and the plain frequency sources map to the first frequency box, the fixed-ratio
			// sources to the second; unlisted sources defer to the base class.
			switch(source)
			{
				case RegulationSource.None:
				case RegulationSource.Frequency:
				case RegulationSource.FrequencyGeneral:
				case RegulationSource.FreqB_FreqA:
					return settingComboBoxFrequency1;

				case RegulationSource.FreqFixedRatio:
				case RegulationSource.FreqFixedRatio2:
				case RegulationSource.FreqFixedRatioGeneral:
					return settingComboBoxFrequency2;

				case RegulationSource.Level:
					return settingComboBoxLevel;

				case RegulationSource.Offset:
					return settingComboBoxOffset;

				default:
					return base.GetControl(source);
			}
		}

		public int ColumnCount
		{
			get { return tableLayoutPanel1.ColumnCount; }
		}

		public int GetColumnWidth(int col)
		{
			// With the table's two columns, col 2 or more returns -1 instead of indexing past the
			// widths array.
			if(col >= ColumnCount)
			{
				return -1;
			}
			return tableLayoutPanel1.GetColumnWidths()[col];
		}

		public void SetColumnWidth(int col, int width)
		{
			if(col >= ColumnCount)
			{
				return;
			}
			// The designer's column styles use the default AutoSize type, which ignores Width, so
			// the type is switched to Absolute for the width to take effect.
			tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
			tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Disconnect runs before components are disposed so handlers on the generator's
				// IMD type and flags are removed.
				Disconnect();
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Labels sit in column 0 of rows 0 to 4, with each editor in column 1 inside its own
		/// panel; row 3 holds the ratio box and Split check box in one flow panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelLevel = new System.Windows.Forms.Label();
			this.labelFrequency2 = new System.Windows.Forms.Label();
			this.labelFrequency1 = new System.Windows.Forms.Label();
			this.settingCheckBoxSplit = new DalleVex.Components.SettingCheckBox();
			this.labelOffset = new System.Windows.Forms.Label();
			this.settingComboBoxAmplitudeRatio = new DalleVex.Components.SettingComboBox();
			this.labelRatio = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.panelOffset = new System.Windows.Forms.Panel();
			this.settingComboBoxOffset = new DalleVex.Components.SettingComboBox();
			this.panelLevel = new System.Windows.Forms.Panel();
			this.settingComboBoxLevel = new DalleVex.Components.SettingComboBox();
			this.panelFreq = new System.Windows.Forms.Panel();
			this.settingComboBoxFrequency1 = new DalleVex.Components.SettingComboBox();
			this.panelFreqB = new System.Windows.Forms.Panel();
			this.settingComboBoxFrequency2 = new DalleVex.Components.SettingComboBox();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.panelOffset.SuspendLayout();
			this.panelLevel.SuspendLayout();
			this.panelFreq.SuspendLayout();
			this.panelFreqB.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelLevel
			// 
			this.labelLevel.AutoSize = true;
			this.labelLevel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelLevel.Location = new System.Drawing.Point(3, 58);
			this.labelLevel.Name = "labelLevel";
			this.labelLevel.Size = new System.Drawing.Size(74, 29);
			this.labelLevel.TabIndex = 4;
			this.labelLevel.Text = "Level:";
			this.labelLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelFrequency2
			// 
			this.labelFrequency2.AutoSize = true;
			this.labelFrequency2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFrequency2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelFrequency2.Location = new System.Drawing.Point(3, 29);
			this.labelFrequency2.Name = "labelFrequency2";
			this.labelFrequency2.Size = new System.Drawing.Size(74, 29);
			this.labelFrequency2.TabIndex = 2;
			this.labelFrequency2.Text = "Frequency 2:";
			this.labelFrequency2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelFrequency1
			// 
			this.labelFrequency1.AutoSize = true;
			this.labelFrequency1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFrequency1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelFrequency1.Location = new System.Drawing.Point(3, 0);
			this.labelFrequency1.Name = "labelFrequency1";
			this.labelFrequency1.Size = new System.Drawing.Size(74, 29);
			this.labelFrequency1.TabIndex = 0;
			this.labelFrequency1.Text = "Frequency 1:";
			this.labelFrequency1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// settingCheckBoxSplit
			// 
			this.settingCheckBoxSplit.AutoSize = true;
			this.settingCheckBoxSplit.Location = new System.Drawing.Point(74, 7);
			this.settingCheckBoxSplit.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
			this.settingCheckBoxSplit.Name = "settingCheckBoxSplit";
			this.settingCheckBoxSplit.Size = new System.Drawing.Size(49, 19);
			this.settingCheckBoxSplit.TabIndex = 6;
			this.settingCheckBoxSplit.Text = "Split";
			this.settingCheckBoxSplit.UseVisualStyleBackColor = true;
			// 
			// labelOffset
			// 
			this.labelOffset.AutoSize = true;
			this.labelOffset.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelOffset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelOffset.Location = new System.Drawing.Point(3, 116);
			this.labelOffset.Name = "labelOffset";
			this.labelOffset.Size = new System.Drawing.Size(74, 29);
			this.labelOffset.TabIndex = 7;
			this.labelOffset.Text = "Offset:";
			this.labelOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// settingComboBoxAmplitudeRatio
			// 
			this.settingComboBoxAmplitudeRatio.CustomIncFunc = null;
			this.settingComboBoxAmplitudeRatio.FormattingEnabled = true;
			this.settingComboBoxAmplitudeRatio.HideTextWhenDisabled = false;
			this.settingComboBoxAmplitudeRatio.Location = new System.Drawing.Point(3, 3);
			this.settingComboBoxAmplitudeRatio.Name = "settingComboBoxAmplitudeRatio";
			this.settingComboBoxAmplitudeRatio.ShowUpownButtons = false;
			this.settingComboBoxAmplitudeRatio.Size = new System.Drawing.Size(65, 23);
			this.settingComboBoxAmplitudeRatio.TabIndex = 12;
			// 
			// labelRatio
			// 
			this.labelRatio.AutoSize = true;
			this.labelRatio.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelRatio.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelRatio.Location = new System.Drawing.Point(3, 87);
			this.labelRatio.Name = "labelRatio";
			this.labelRatio.Size = new System.Drawing.Size(74, 29);
			this.labelRatio.TabIndex = 11;
			this.labelRatio.Text = "Ratio:";
			this.labelRatio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.panelOffset, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.panelLevel, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.panelFreq, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.panelFreqB, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelFrequency1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelFrequency2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelOffset, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.labelRatio, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelLevel, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 3);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 5;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(223, 145);
			this.tableLayoutPanel1.TabIndex = 13;
			// 
			// panelOffset
			// 
			this.panelOffset.AutoSize = true;
			this.panelOffset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelOffset.Controls.Add(this.settingComboBoxOffset);
			this.panelOffset.Location = new System.Drawing.Point(80, 116);
			this.panelOffset.Margin = new System.Windows.Forms.Padding(0);
			this.panelOffset.Name = "panelOffset";
			this.panelOffset.Size = new System.Drawing.Size(143, 29);
			this.panelOffset.TabIndex = 17;
			// 
			// settingComboBoxOffset
			// 
			this.settingComboBoxOffset.CustomIncFunc = null;
			this.settingComboBoxOffset.FormattingEnabled = true;
			this.settingComboBoxOffset.HideTextWhenDisabled = false;
			this.settingComboBoxOffset.Location = new System.Drawing.Point(3, 3);
			this.settingComboBoxOffset.Name = "settingComboBoxOffset";
			this.settingComboBoxOffset.ShowUpownButtons = true;
			this.settingComboBoxOffset.Size = new System.Drawing.Size(119, 23);
			this.settingComboBoxOffset.TabIndex = 3;
			// 
			// panelLevel
			// 
			this.panelLevel.AutoSize = true;
			this.panelLevel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelLevel.Controls.Add(this.settingComboBoxLevel);
			this.panelLevel.Location = new System.Drawing.Point(80, 58);
			this.panelLevel.Margin = new System.Windows.Forms.Padding(0);
			this.panelLevel.Name = "panelLevel";
			this.panelLevel.Size = new System.Drawing.Size(143, 29);
			this.panelLevel.TabIndex = 16;
			// 
			// settingComboBoxLevel
			// 
			this.settingComboBoxLevel.CustomIncFunc = null;
			this.settingComboBoxLevel.FormattingEnabled = true;
			this.settingComboBoxLevel.HideTextWhenDisabled = false;
			this.settingComboBoxLevel.Location = new System.Drawing.Point(3, 3);
			this.settingComboBoxLevel.Name = "settingComboBoxLevel";
			this.settingComboBoxLevel.ShowUpownButtons = true;
			this.settingComboBoxLevel.Size = new System.Drawing.Size(119, 23);
			this.settingComboBoxLevel.TabIndex = 1;
			// 
			// panelFreq
			// 
			this.panelFreq.AutoSize = true;
			this.panelFreq.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelFreq.Controls.Add(this.settingComboBoxFrequency1);
			this.panelFreq.Location = new System.Drawing.Point(80, 0);
			this.panelFreq.Margin = new System.Windows.Forms.Padding(0);
			this.panelFreq.Name = "panelFreq";
			this.panelFreq.Size = new System.Drawing.Size(143, 29);
			this.panelFreq.TabIndex = 16;
			// 
			// settingComboBoxFrequency1
			// 
			this.settingComboBoxFrequency1.CustomIncFunc = null;
			this.settingComboBoxFrequency1.FormattingEnabled = true;
			this.settingComboBoxFrequency1.HideTextWhenDisabled = false;
			this.settingComboBoxFrequency1.Location = new System.Drawing.Point(3, 3);
			this.settingComboBoxFrequency1.Name = "settingComboBoxFrequency1";
			this.settingComboBoxFrequency1.ShowUpownButtons = true;
			this.settingComboBoxFrequency1.Size = new System.Drawing.Size(119, 23);
			this.settingComboBoxFrequency1.TabIndex = 5;
			// 
			// panelFreqB
			// 
			this.panelFreqB.AutoSize = true;
			this.panelFreqB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelFreqB.Controls.Add(this.settingComboBoxFrequency2);
			this.panelFreqB.Location = new System.Drawing.Point(80, 29);
			this.panelFreqB.Margin = new System.Windows.Forms.Padding(0);
			this.panelFreqB.Name = "panelFreqB";
			this.panelFreqB.Size = new System.Drawing.Size(143, 29);
			this.panelFreqB.TabIndex = 16;
			// 
			// settingComboBoxFrequency2
			// 
			this.settingComboBoxFrequency2.CustomIncFunc = null;
			this.settingComboBoxFrequency2.FormattingEnabled = true;
			this.settingComboBoxFrequency2.HideTextWhenDisabled = false;
			this.settingComboBoxFrequency2.Location = new System.Drawing.Point(3, 3);
			this.settingComboBoxFrequency2.Name = "settingComboBoxFrequency2";
			this.settingComboBoxFrequency2.ShowUpownButtons = true;
			this.settingComboBoxFrequency2.Size = new System.Drawing.Size(119, 23);
			this.settingComboBoxFrequency2.TabIndex = 11;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.settingComboBoxAmplitudeRatio);
			this.flowLayoutPanel1.Controls.Add(this.settingCheckBoxSplit);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(80, 87);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(126, 29);
			this.flowLayoutPanel1.TabIndex = 12;
			// 
			// ImdViewGeneratorControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "ImdViewGeneratorControl";
			this.Size = new System.Drawing.Size(226, 148);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panelOffset.ResumeLayout(false);
			this.panelLevel.ResumeLayout(false);
			this.panelFreq.ResumeLayout(false);
			this.panelFreqB.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		// Instance fields

		#region Private Members

		protected Label labelLevel;
		protected Label labelFrequency2;
		protected Label labelFrequency1;
		protected SettingCheckBox settingCheckBoxSplit;
		protected Label labelOffset;
		private IBoolKind_ReadOnly _levelControlActive;
		private IBoolKind_ReadOnly _offsetControlActive;
		private SettingComboBox settingComboBoxAmplitudeRatio;
		private Label labelRatio;
		private ApTableLayoutPanel tableLayoutPanel1;
		private Panel panelFreq;
		protected SettingComboBox settingComboBoxFrequency1;
		protected SettingComboBox settingComboBoxOffset;
		private IDoubleSetting levelSetting;
		private Panel panelLevel;
		private SettingComboBox settingComboBoxLevel;
		private Panel panelOffset;
		private IEnumKind_ReadOnly<IMDType> _imdType;
		private System.ComponentModel.IContainer components;
		private Panel panelFreqB;
		protected SettingComboBox settingComboBoxFrequency2;
		private ImdMeasurementGenerator _generator;
		private FlowLayoutPanel flowLayoutPanel1;

		#endregion
	}
}
