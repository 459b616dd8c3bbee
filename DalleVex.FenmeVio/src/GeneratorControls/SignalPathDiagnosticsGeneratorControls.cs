using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.Components;
using DalleVex.Om.Common;


namespace DalleVex.FenmeVio.GeneratorControls
{
	/// <summary>
	/// Control for generator constant value.
	/// </summary>
	internal class SignalPathDiagnosticsConstantValueControl : BaseGeneratorControl, DalleVex.Common.Controls.IColumnControl
	{
		/// <summary>
		/// <see langword="true"/> if the digital output level control is enabled,
		/// <see langword="false"/> otherwise.
		/// </summary>
		private IBoolKind_ReadOnly _levelControlActive;
		/// <summary>
		/// Value setting.
		/// </summary>
		private IDoubleSetting valueSetting;

		private System.ComponentModel.IContainer components;
		private SettingComboBox settingComboBoxConstantValue;
		private Label labelDigitalGenParam;
		private ApTableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// Instantiate a new instance.
		/// </summary>
		public SignalPathDiagnosticsConstantValueControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Connect.
		/// </summary>
		/// <param name="valSetting">
		/// Value setting.
		/// </param>
		/// <param name="levelControlActive">
		/// <see langword="true"/> if the digital output level control is enabled,
		/// <see langword="false"/> otherwise.
		/// </param>
		public void Connect(IDoubleSetting valSetting, IBoolKind_ReadOnly levelControlActive)
		{

			valueSetting = valSetting;
			settingComboBoxConstantValue.Setting = valueSetting;
			_levelControlActive = levelControlActive;
			// Each Connect adds one handler and only Disconnect removes it, so call Disconnect
			// before connecting again.
			_levelControlActive.ValueChanged += new EventHandler(LevelControlActiveValueChanged);
			// Applies the current state now, so the controls match the level control without
			// waiting for its first ValueChanged event.
			ApplyLevelControlActive();
		}

		/// <summary>
		/// Handle digital output level control value change event.
		/// </summary>
		/// <param name="sender">
		/// Event sender.
		/// </param>
		/// <param name="e">
		/// Event argument.
		/// </param>
		private void LevelControlActiveValueChanged(object sender, EventArgs e)
		{
			ApplyLevelControlActive();
		}

		/// <summary>
		/// Apply digital output level control state: enable or disable the value controls.
		/// </summary>
		protected override void ApplyLevelControlActive()
		{
			// Valid only after Connect has set _levelControlActive; it is dereferenced without a
			// null check.
			if (_levelControlActive.Value)
			{
				settingComboBoxConstantValue.Setting = valueSetting;
				labelDigitalGenParam.Enabled = true;
			}
			else
			{
				settingComboBoxConstantValue.Setting = null;
				labelDigitalGenParam.Enabled = false;
			}

		}

		/// <summary>
		/// Disconnect from engine and generator objects.
		/// </summary>
		public override void Disconnect()
		{
			// Clear external objects
			valueSetting = null;
			settingComboBoxConstantValue.Setting = null;

			// Clear event handlers
			if (_levelControlActive != null)
			{
				// A new delegate still removes the handler because delegates compare equal by
				// target and method.
				_levelControlActive.ValueChanged -= new EventHandler(LevelControlActiveValueChanged);
			}

			// Clear objects
			_levelControlActive = null;

			base.Disconnect();
		}

		/// <summary>
		/// Gets the number of columns.
		/// </summary>
		public int ColumnCount
		{
			get
			{
				return tableLayoutPanel1.ColumnCount;
			}
		}

		/// <summary>
		/// Gets the width of specified column.
		/// </summary>
		/// <param name="col">
		/// Column index.
		/// </param>
		/// <returns>
		/// Width of the column.
		/// </returns>
		public int GetColumnWidth(int col)
		{
			// A column at or past the column count returns -1 instead of throwing.
			if (col >= ColumnCount)
			{
				return -1;
			}

			// Returns the widths as laid out, which can differ from the widths stored in the
			// column styles.
			return tableLayoutPanel1.GetColumnWidths()[col];
		}

		/// <summary>
		/// Sets the width of specified column.
		/// </summary>
		/// <param name="col">
		/// Column index.
		/// </param>
		/// <param name="width">
		/// Width to set.
		/// </param>
		public void SetColumnWidth(int col, int width)
		{
			if (col < ColumnCount)
			{
				// The width is only honoured under Absolute sizing, so the size type is switched
				// first; an out-of-range column is ignored.
				tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
				tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// <see langword="true"/> if managed resources should be disposed.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// components is never assigned here, so the null check is what keeps this from
			// throwing.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.settingComboBoxConstantValue = new SettingComboBox();
			this.labelDigitalGenParam = new Label();
			this.tableLayoutPanel1 = new ApTableLayoutPanel();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// settingComboBoxConstantValue
			// 
			this.settingComboBoxConstantValue.CustomIncFunc = null;
			this.settingComboBoxConstantValue.FormattingEnabled = true;
			this.settingComboBoxConstantValue.HideTextWhenDisabled = false;
			this.settingComboBoxConstantValue.Location = new Point(47, 3);
			this.settingComboBoxConstantValue.Name = "settingComboBoxConstantValue";
			this.settingComboBoxConstantValue.ShowUpownButtons = false;
			this.settingComboBoxConstantValue.Size = new Size(140, 23);
			this.settingComboBoxConstantValue.TabIndex = 6;
			// 
			// labelDigitalGenParam
			// 
			this.labelDigitalGenParam.AutoSize = true;
			this.labelDigitalGenParam.Dock = DockStyle.Fill;
			this.labelDigitalGenParam.Location = new Point(3, 0);
			this.labelDigitalGenParam.Name = "labelDigitalGenParam";
			this.labelDigitalGenParam.Size = new Size(38, 27);
			this.labelDigitalGenParam.TabIndex = 5;
			this.labelDigitalGenParam.Text = "Value:";
			this.labelDigitalGenParam.TextAlign = ContentAlignment.MiddleRight;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.labelDigitalGenParam, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxConstantValue, 1, 0);
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.Size = new Size(190, 27);
			this.tableLayoutPanel1.TabIndex = 7;
			// 
			// SignalPathDiagnosticsConstantValueControl
			// 
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "SignalPathDiagnosticsConstantValueControl";
			this.Size = new Size(193, 30);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// Control for samples per step.
	/// </summary>
	internal class SignalPathDiagnosticsSamplesPerStepControl : BaseGeneratorControl, DalleVex.Common.Controls.IColumnControl
	{
		private System.ComponentModel.IContainer components;
		private SettingNumericUpDown settingNumericUpDownSamplesPerStep;
		private Label labelSamples;
		private ApTableLayoutPanel tableLayoutPanel1;

		/// <summary>
		/// Instantiate a new instance.
		/// </summary>
		public SignalPathDiagnosticsSamplesPerStepControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Connect.
		/// </summary>
		/// <param name="samplesPerStepSetting">
		/// Samples per step setting.
		/// </param>
		public void Connect(DalleVex.FenmeVio.UserModelServices.IIntSetting samplesPerStepSetting)
		{
			// Passing null, as Disconnect does, detaches the control from any setting.
			settingNumericUpDownSamplesPerStep.Setting = samplesPerStepSetting;
		}

		/// <summary>
		/// Disconnect from engine and generator objects.
		/// </summary>
		public override void Disconnect()
		{
			// Clear external objects
			settingNumericUpDownSamplesPerStep.Setting = null;

			base.Disconnect();
		}

		/// <summary>
		/// Gets the number of columns.
		/// </summary>
		public int ColumnCount
		{
			get
			{
				return tableLayoutPanel1.ColumnCount;
			}
		}

		/// <summary>
		/// Gets the width of specified column.
		/// </summary>
		/// <param name="col">
		/// Column index.
		/// </param>
		/// <returns>
		/// Width of the column.
		/// </returns>
		public int GetColumnWidth(int col)
		{
			// A column at or past the column count returns -1 instead of throwing.
			if (col >= ColumnCount)
			{
				return -1;
			}

			return tableLayoutPanel1.GetColumnWidths()[col];
		}

		/// <summary>
		/// Sets the width of specified column.
		/// </summary>
		/// <param name="col">
		/// Column index.
		/// </param>
		/// <param name="width">
		/// Width to set.
		/// </param>
		public void SetColumnWidth(int col, int width)
		{
			if (col < ColumnCount)
			{
				// The width is only honoured under Absolute sizing, so the size type is switched
				// first; an out-of-range column is ignored.
				tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
				tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// <see langword="true"/> if managed resources should be disposed.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The step count ranges from 1 to 999999, and Value starts at 1 so it lies inside that
		/// range before a setting is attached.
		/// </summary>
		private void InitializeComponent()
		{
			this.settingNumericUpDownSamplesPerStep = new SettingNumericUpDown();
			this.labelSamples = new Label();
			this.tableLayoutPanel1 = new ApTableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownSamplesPerStep)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// settingNumericUpDownSamplesPerStep
			// 
			this.settingNumericUpDownSamplesPerStep.HideTextWhenDisabled = false;
			this.settingNumericUpDownSamplesPerStep.Location = new Point(91, 3);
			this.settingNumericUpDownSamplesPerStep.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
			this.settingNumericUpDownSamplesPerStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.settingNumericUpDownSamplesPerStep.Name = "settingNumericUpDownSamplesPerStep";
			this.settingNumericUpDownSamplesPerStep.Size = new Size(92, 23);
			this.settingNumericUpDownSamplesPerStep.TabIndex = 7;
			this.settingNumericUpDownSamplesPerStep.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// labelSamples
			// 
			this.labelSamples.AutoSize = true;
			this.labelSamples.Dock = DockStyle.Fill;
			this.labelSamples.Location = new Point(3, 0);
			this.labelSamples.Name = "labelSamples";
			this.labelSamples.Size = new Size(82, 29);
			this.labelSamples.TabIndex = 6;
			this.labelSamples.Text = "Samples/Step:";
			this.labelSamples.TextAlign = ContentAlignment.MiddleRight;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.labelSamples, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.settingNumericUpDownSamplesPerStep, 1, 0);
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
			this.tableLayoutPanel1.Size = new Size(186, 29);
			this.tableLayoutPanel1.TabIndex = 8;
			// 
			// SignalPathDiagnosticsSamplesPerStepControl
			// 
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "SignalPathDiagnosticsSamplesPerStepControl";
			this.Size = new Size(189, 32);
			((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownSamplesPerStep)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// Generator control for Stepped Level Sweep Split Frequency and Phase functions.
	/// </summary>
	internal class SteppedLevelSweepSplitFrequencyPhaseControl : SteppedSweepGeneratorControl
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Instantiate a new instance.
		/// </summary>
		public SteppedLevelSweepSplitFrequencyPhaseControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Connect to generator.
		/// </summary>
		/// <param name="generator">
		/// Generator to connect to.
		/// </param>
		/// <param name="outputDomain">
		/// Flag to determine if generator is connected to analog or digital domain.
		/// </param>
		/// <param name="genType">
		/// Squarewave generator type (stereo/split).
		/// </param>
		/// <param name="amplClipped">
		/// Indicates whether the analog amplitude setting matches the connected analog generator amplitude clipping status.
		/// </param>
		/// <exception cref="System.ArgumentException">
		/// The generator type is not supported.
		/// </exception>
		public void Connect(DalleVex.FenmeVio.UserModel.Generators.SteppedLevelSweepGenerator generator, OutputDomain outputDomain, SquarewaveGeneratorType genType, IScalarKind amplClipped)
		{
			DalleVex.API.ISetting valEnd;
			string valEndText, valEndEngLabel;

			// Stereo drives channel B's frequency from SineDual and Split drives channel B's phase
			// from SineVarPhase; any other type throws before anything is connected.
			switch (genType)
			{
				case SquarewaveGeneratorType.Stereo:
					valEndText = Properties.Resources.ReportLabel_FrequencyA;
					valEndEngLabel = Properties.Resources.ReportLabel_FrequencyB;
					valEnd = generator.SineDual.FrequencyB;
					break;
				case SquarewaveGeneratorType.Split:
					valEndText = Core.ResourceService.GetString(Reports.ReportLabel.PhaseA);
					valEndEngLabel = Properties.Resources.ReportLabel_PhaseB;
					valEnd = generator.SineVarPhase.PhaseB;
					break;
				default:
					throw new ArgumentException("Unknown generator type");
			}

			// The level sweeps by start and stop values, and the channel-B setting chosen above is
			// passed with its label near the end.
			Connect(generator, amplClipped,
						valEndText,
						generator.Frequency,
						null, null,
						LevelControlType.StartStop,
						generator.AnalogSineModeSetting,
						generator.PrecisionTuneSetting,
						generator.AnalogAutoRangeSetting,
						generator.SourceName,
						null,
						valEnd,
						valEndEngLabel,
						generator.OffsetCh1);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// <see langword="true"/> if managed resources should be disposed.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The controls and errorProvider1 configured here are created by the base class, whose
		/// constructor runs before this one; only their sizes and one tab index change.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// settingComboBoxStop
			// 
			this.settingComboBoxStop.Size = new Size(119, 23);
			// 
			// settingComboBoxStart
			// 
			this.settingComboBoxStart.Size = new Size(119, 23);
			// 
			// settingComboBoxFixedValue
			// 
			this.settingComboBoxFixedValue.Size = new Size(119, 23);
			this.settingComboBoxFixedValue.TabIndex = 2;
			// 
			// SteppedLevelSweepSplitFrequencyPhaseControl
			// 
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "SteppedLevelSweepSplitFrequencyPhaseControl";
			this.Size = new Size(413, 474);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
