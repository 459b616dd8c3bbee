using System;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using System.ComponentModel;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.AppServices;
using DalleVex.FenmeVio.Controls;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.GeneratorControls
{
	internal partial class PsrrSweepGeneratorControl : BaseGeneratorControl, IColumnControl
	{
		#region variables
		private EnumSetting<SweepStepType> _sweepTypeSetting;
		private PsrSweepGenerator _generator;
		#endregion

		#region "Add/Remove Maintenance"
		/// <summary>
		/// Constructor
		/// </summary>
		public PsrrSweepGeneratorControl() 
		{
			InitializeComponent();
			AppUtils.SetButtonFixedHeight(buttonEditPoints);
		}

		/// <summary>
		/// Connect this control to another object
		/// </summary>
		/// <param name="generator">a PsrSweepGenerator</param>
		public void Connect(PsrSweepGenerator generator)
		{
			_generator = generator;

			settingComboBoxDcVoltage.Setting = generator.VddLevel;
			settingComboBoxAcLevel.Setting = generator.AcLevel;
			settingComboBoxStart.Setting = generator.StartFrequency;
			settingComboBoxStop.Setting = generator.StopFrequency;

			// KLUDGE: we use this so we can intercept changes to it
			_sweepTypeSetting = generator.InternalSweepParams.SweepStepTypeSetting;
			// Both handlers must be removed in Disconnect. A second Connect without Disconnect
			// would subscribe them twice.
			_sweepTypeSetting.ValueChanged += sweepTypeSetting_ValueChanged;
			_sweepTypeSetting.BeforeValueChanged += SweepTypeSettingOnBeforeValueChanged;
			settingComboBoxStepType.Setting = _sweepTypeSetting;
			settingNumericUpDownPoints.Setting = generator.InternalSweepParams.NumberOfPointsSetting;
			settingTextBoxStepSize.Setting = generator.InternalSweepParams.StepSize;

			// The points label's enabled state and the step size row's visibility follow their
			// settings until Disconnect clears these bindings.
			EventBindings.Set(labelPoints, generator.InternalSweepParams.NumberOfPointsSetting, EventBindings.Type.Enabled);
			EventBindings.Set(labelStepSize, generator.InternalSweepParams.StepSize, EventBindings.Type.Visible);
			EventBindings.Set(settingTextBoxStepSize, generator.InternalSweepParams.StepSize, EventBindings.Type.Visible);
		}

		/// <summary>
		/// Handle changes to the sweep type setting
		/// </summary>
		/// <param name="sender">who sent the event</param>
		/// <param name="e">more about the event</param>
		private void sweepTypeSetting_ValueChanged(object sender, EventArgs e)
		{
			// The edit dialog is queued with BeginInvoke rather than shown inside the change
			// notification. No dialog is queued while IsInvoking is set.
			if (_sweepTypeSetting.Value == SweepStepType.Table && !InvokeServices.IsInvoking)
			{
				InvokeServices.BeginInvoke(ShowEditPointsDialog);  // don't pop a modal dialog while the UI is disabled
			}
		}

		/// <summary>
		/// Prompt the user before changing table points
		/// </summary>
		private void SweepTypeSettingOnBeforeValueChanged(object sender, CancelEventArgs e)
		{
			// This runs before the new sweep type is applied, so Value is still the old type.
			// Leaving a table sweep that has points asks first, and any answer but Yes cancels the
			// change.
			if (_sweepTypeSetting.Value == SweepStepType.Table
				&& settingNumericUpDownPoints.Setting.Value > 0
				&& MessageBox.Show(this, Resources.ReplaceSweepPoints,  // warn user on change
					Resources.WarningTitle,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Warning) != DialogResult.Yes)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Disconnect from the generator
		/// </summary>
		public override void Disconnect()
		{
			settingComboBoxStart.Setting = null;
			settingComboBoxStop.Setting = null;
			settingNumericUpDownPoints.Setting = null;
			settingTextBoxStepSize.Setting = null;
			settingComboBoxDcVoltage.Setting = null;
			settingComboBoxAcLevel.Setting = null;
			settingComboBoxStepType.Setting = null;

			EventBindings.Clear(labelPoints);
			EventBindings.Clear(labelStepSize);
			EventBindings.Clear(settingTextBoxStepSize);

			// Disconnect can run before Connect or more than once. The null check skips
			// unsubscribing in those cases.
			if (_sweepTypeSetting != null)
			{
				_sweepTypeSetting.ValueChanged -= sweepTypeSetting_ValueChanged;
				_sweepTypeSetting.BeforeValueChanged -= SweepTypeSettingOnBeforeValueChanged;
				_sweepTypeSetting = null;
			}
			_generator = null;
		}

		/// <summary>
		/// Get the Control for a particular level
		/// </summary>
		/// <param name="source">a RegulationSource</param>
		/// <returns></returns>
		public override Control GetControl(RegulationSource source)
		{
			// Only the AC level is mapped here. Every other source falls back to the base mapping.
			if (source == RegulationSource.AcLevel)
				return settingComboBoxAcLevel;
			else
				return base.GetControl(source);
		}
		#endregion

		#region "UI"
		/// <summary>
		/// Show an edit points dialog
		/// </summary>
		private void buttonEditPoints_Click(object sender, EventArgs e)
		{
			ShowEditPointsDialog();
		}

		/// <summary>
		/// Show a SweepTableDialog
		/// </summary>
		private void ShowEditPointsDialog()
		{
			using (EditSweepTableDialog dialog = new EditSweepTableDialog(_generator, true, null))
				dialog.ShowDialog(this);
		}

		/// <summary>
		/// Release any allocated resources.
		/// </summary>
		/// <param name="disposing">whether to dispose.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

        /// <summary>
        /// Number of columns in the tableLayoutPanel
        /// </summary>
        public int ColumnCount { get { return tableLayoutPanel1.ColumnCount; } }

        /// <summary>
        /// Get the width of a column
        /// </summary>
        /// <param name="col">zero-based index</param>
        /// <returns>col width</returns>
        public int GetColumnWidth(int col)
        {
			// -1 marks a column past the last. For example, col 2 on this two-column table returns
			// -1.
			if (col >= ColumnCount)
				return -1;
			else
				return tableLayoutPanel1.GetColumnWidths()[col];
        }

        /// <summary>
        /// Set the width of the column
        /// </summary>
        /// <param name="col">zero-based column index</param>
        /// <param name="width">width</param>
        public void SetColumnWidth(int col, int width)
		{
			if (col < ColumnCount)
			{
				// A default ColumnStyle sizes automatically and ignores Width, so the style is
				// switched to Absolute first. A column index past the last is ignored.
				tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
				tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
			}
		}

		/// <summary>
		/// The container
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion
	}
}
