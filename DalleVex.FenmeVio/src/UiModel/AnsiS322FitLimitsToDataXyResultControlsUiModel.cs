/*
 * Builds the option controls for a fit-limits-to-data XY result: a labelled reference-file path
 * row, a refresh button and a trace-name setting. The path row is a text box bound to
 * ReferenceFilePathSetting plus a "..." split button. That button opens a context menu whose two
 * items both write the same setting, one through a variable-aware path dialog and one through a
 * file browser. APException failures from refreshing or assigning the path are handed to
 * ErrorService instead of escaping the event handler.
 */
namespace DalleVex.FenmeVio.UiModel
{
	using System;
	using System.Windows.Forms;
	using Common.Controls;
	using Components;
	using Controls;
	using Core;
	using Dialogs;
	using Om.Common;
	using Properties;
	using Reports;
	using State;
	using State.Facade;
	using API;
	using System.Drawing;
	using UserModel;
	using UserModel.Results;
	using UserModel.Services;

	internal class AnsiS322FitLimitsToDataXyResultControlsUiModel : ResultControlsUiModel
	{
		private readonly AnsiS322FitLimitsToDataXyResult _result;
		/// <summary>
		/// Created inside CreateFilePathControl and shown by ButtonOnClick, so the button's click
		/// relies on that factory having run first; released in Dispose.
		/// </summary>
		private APContextMenuStrip _contextMenu;

		/// <summary>
		/// Holds event subscriptions on the result and on the shared project-lock state, so it has
		/// to be disposed to detach them.
		/// </summary>
		private TraceSetting _traceSetting;

		
		public AnsiS322FitLimitsToDataXyResultControlsUiModel(AnsiS322FitLimitsToDataXyResult result) : base(result)
		{
			_result = result;
			_traceSetting = new TraceSetting(result);
		}

		#region Setup

		public override void AddControls()
		{
			
			// The control is not built here; the CreateFilePathControl factory is passed along and
			// invoked when the control is needed.
			ControlList.AddControlWithLabel(_result.ReferenceFilePathSetting, ResourceService.ToResourceString(ReportLabel.TraceReferenceFolder), CreateFilePathControl);

			// The Enabled binding makes RefreshActive enable or disable the button, instead of
			// showing or hiding it as AddButton's default Visible binding would.
			ControlList.AddButton(Resources.RefreshTitle, Resources.Refresh, OnRefreshData, _result.ResultKind.RefreshActive, Controls.EventBindings.Type.Enabled);
			
			base.AddControls();
		}

		private void OnRefreshData(object sender, EventArgs e)
		{
			// Only APException is caught and reported; any other exception type thrown by the
			// refresh propagates out of the click handler.
			try
			{
				_result.RefreshReferenceFileData();
			}
			catch (APException exception)
			{
				ErrorService.ReportError(exception, false);
			}
		}

		private Control CreateFilePathControl()
		{
			// Three columns: the text box in column 0, a fixed 3-pixel spacer in column 1 and the
			// "..." button in column 2; AutoSize with GrowAndShrink lets the panel follow its
			// contents.
			var panel = new ApTableLayoutPanel
			{
				RowCount = 1,
				ColumnCount = 3,
				Margin = new Padding(0)
			};
			panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			panel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 3));
			panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			panel.AutoSize = true;
			panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			{
				// Bound to the same ReferenceFilePathSetting that both menu items assign, so a
				// path chosen from either dialog shows up here.
				var txtBox = new SettingTextBox
				{
					Setting = _result.ReferenceFilePathSetting,
					Width = 250,
					Margin = new Padding(1)
				};
				panel.SetCellPosition(txtBox, new TableLayoutPanelCellPosition(0, 0));
				panel.Controls.Add(txtBox);
			}

			{
				var filePath = new SplitButton
				{
					Text = "...",
					TextImageRelation = TextImageRelation.TextBeforeImage,
					AutoSize = true,
					
					Margin = new Padding(0)
				};
				// Clicking the button body opens the menu, so both actions are reached through it.
				filePath.Click += ButtonOnClick;
				_contextMenu = new APContextMenuStrip();

				var useVariables = new ToolStripMenuItem(ResourceService.ToResourceString(ResourceString.UseVariables));
				useVariables.Click += UseVariablesItemOnClick;
				_contextMenu.Items.Add(useVariables);

				var browse = new ToolStripMenuItem(ResourceService.ToResourceString(ResourceString.Browse));
				browse.Click += BrowseItemOnClick;
				_contextMenu.Items.Add(browse);

				panel.SetCellPosition(filePath, new TableLayoutPanelCellPosition(2, 0));
				panel.Controls.Add(filePath);
			}

			return panel;
		}

		private void ButtonOnClick(object sender, EventArgs e)
		{
			var control = (Control)sender;
			// The menu opens at the button's lower-left corner, control.Height down in the
			// button's client coordinates.
			_contextMenu.Show(control, new Point(0, control.Height));
		}

		private void UseVariablesItemOnClick(object sender, EventArgs e)
		{
			var text = _result.ReferenceFilePathSetting.Text;

			// The dialog starts from the setting's current text, so the user edits the existing
			// path instead of an empty one.
			using (var editTextFrom = new EditPathWithVariablesDialog(OmManager.Instance.Statebase.UserVariables,text, false))
			{
				if (editTextFrom.ShowDialog() == DialogResult.OK)
				{
					try
					{
						// An APException from assigning Value is reported, and the using block
						// still disposes the dialog.
						_result.ReferenceFilePathSetting.Value = editTextFrom.PathValue;
					}
					catch (APException ex)
					{
						ErrorService.ReportError(ex, false);
					}
				}
			}
		}

		private void BrowseItemOnClick(object sender, EventArgs e)
		{
			using (var diag = new OpenFileDialog())
			{
				diag.InitializeFileDialogFilter(ResourceService.ToResourceString(FileFilter.Reports));
				// Seeds the dialog with the current path so it opens on that file.
				diag.FileName = _result.ReferenceFilePathSetting.Text;
				if (diag.ShowDialog() == DialogResult.OK)
				{
					try
					{
						_result.ReferenceFilePathSetting.Value = diag.FileName;
					}
					catch (APException ex)
					{
						ErrorService.ReportError(ex, false);
					}
				}
			}
		}

		public override void Dispose()
		{
			// Each field is nulled after disposal, so a second Dispose call passes over it through
			// the null-conditional checks.
			_contextMenu?.Dispose();
			_contextMenu = null;

			_traceSetting?.Dispose();
			_traceSetting = null;

			base.Dispose();
		}

		#endregion


		#region Nested classes

		/// <summary>
		/// Exposes the result's trace as a string setting. The base is given a getter and setter on
		/// Trace.Name, an active test that is true only while the project is not locked, and an
		/// identity conversion. Text always returns Trace.ToString(). The two handlers raise
		/// text-changed and active-changed notifications when the trace or the lock state changes.
		/// </summary>
		private class TraceSetting : DisconnectedStringSetting
		{
			private IBoolKind_ReadOnly _projectLocked;
			private AnsiS322FitLimitsToDataXyResult _result;

			public TraceSetting(AnsiS322FitLimitsToDataXyResult result)
				: base(() => result.Trace.Name,
				s => result.Trace.Name = s,
				() => !OmManager.Instance.Statebase.ProjectLocked.Value,
				s => s)
			{
				_result = result;
				_result.TraceChanged += ResultOnTraceChanged;
				_projectLocked = OmManager.Instance.Statebase.ProjectLocked;
				_projectLocked.ValueChanged += ProjectLockedOnValueChanged;
			}

			void ResultOnTraceChanged(object sender, EventArgs e)
			{
				OnTextChanged();
			}


			public override string Text
			{
				get
				{
					return _result.Trace.ToString();
				}
				// Writes through Text are discarded.
				set{}
			}

			private void ProjectLockedOnValueChanged(object sender, EventArgs e)
			{
				OnActiveChanged();
			}

			public override void Dispose()
			{
				// Unsubscribing stops the result and the shared ProjectLocked state from keeping
				// this object reachable and from calling its handlers after disposal.
				_projectLocked.ValueChanged -= ProjectLockedOnValueChanged;
				_projectLocked = null;
				_result.TraceChanged -= ResultOnTraceChanged;
				_result = null;
				base.Dispose();
			}
		}
		#endregion
	}
}
