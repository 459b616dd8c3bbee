/*
 * Lets the user edit one export-result-data sequence step in a modal form: each step value is
 * bound to a setting control, and the user picks a result from those that can export data, plus
 * channels, a data type and index, an export spec, the target file and how to write to it. The
 * constructor saves a snapshot of the step's values before any editing. On Cancel, that snapshot
 * is compared with the step and, if the user confirms, committed back. Handlers attached to the
 * step's ExportSpecHandle, Channels and HasSheets in the constructor are removed in Dispose. The
 * nested DataSelector presents the step's export specs to the signal selector combo box, and a new
 * one is built each time the result selection changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.GeneratorControls;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Om.StatebaseServices;
using DalleVex.Core;
using ResourceService = DalleVex.Core.ResourceService;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.State;
using DalleVex.Common.Controls;
using DalleVex.AppServices;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using TelviRixResources = DalleVex.FenmeVio.Properties.Resources;
using DalleVex.FenmeVio.Forms;
using InvokeServices = DalleVex.Common.InvokeServices;
using DalleVex.FenmeVio.Controls;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
	/// <summary>
	/// Data export step dialog
	/// </summary>
	internal class ExportDataStepDialog : Form
	{
		#region Member Variables

		/// <summary>
		/// Step being edited; controls write to it directly through their settings. Dispose unhooks
		/// its events and then sets it to null.
		/// </summary>
		ExportResultDataStepKind _step;
		readonly ResultCollection _resultCollection;
		StringSetting _nameSetting;
		StringSetting _fileNameSetting;
		IntSetting _dataIndexSetting;
		EnumSetting<SourceDataType> _dataTypeSetting;
		BoolSetting _appendYDataOnlySetting;
		BoolSetting _sheetNamePerChannelSetting;
		BoolSetting _includeVariableSetting;
		StringSetting _headerVariableSetting;
		BoolSetting _includeSummarySheetSetting;
		IntSetting _dataSpecPointCountSetting;

		/// <summary>
		/// Snapshot filled by CacheValues in the constructor. OnFormClosing uses it both to detect
		/// edits and to write the old values back after a confirmed cancel.
		/// </summary>
		private readonly List<StatebaseChange> _cachedValues = new List<StatebaseChange>();


		#endregion

		#region Constructor

		public ExportDataStepDialog(ExportResultDataStepKind step, ResultCollection resultCollection)
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
			_step = step;
			// The snapshot must be taken before any control is bound, or edits made during setup
			// would count as the original state.
			_step.CacheValues(_cachedValues);
			// This handler, OnChannelsChanged and HasSheetsOnValueChanged are the step
			// subscriptions that Dispose removes.
			_step.ExportSpecHandle.ValueChanged += ExportSpecHandleOnValueChanged;
			_resultCollection = resultCollection;

			_nameSetting = new StringSetting(_step.Name);
			this.settingTextBoxStepName.Setting = _nameSetting;

			_dataSpecPointCountSetting = new IntSetting(_step.DataSpecPointCount);
			this.settingTextBoxPointCount.Setting = _dataSpecPointCountSetting;
			// The point-count box's visibility follows its own setting rather than a separate
			// flag.
			EventBindings.Set(this.settingTextBoxPointCount, _dataSpecPointCountSetting, EventBindings.Type.Visible);

			var selectedGuid = step.ResultGuid.Value;

			// Only results whose CanExportData is true are offered.
			List<ImportExportResult> availableResults = resultCollection.ImportExportResultsList.Where(r => r.CanExportData).ToList();

			// Starting value: true if any offered result allows a data-set choice. It is replaced
			// below when the step's saved result is found.
			bool canSelectDataSet = availableResults.Any(r => r.CanSelectDataSet);

			// The match is made by comparing the result GUID's string form with the step's stored
			// GUID string.
			var selectedResult = availableResults.FirstOrDefault(r => r.ResultGuid.ToString() == selectedGuid);
			int selectedIndex = 0;
			// When there is no valid saved selection, a text-only placeholder goes at index 0.
			// selectedIndex stays 0, so the placeholder is shown.
			if (String.IsNullOrEmpty(selectedGuid) || availableResults.Count == 0 || selectedResult == null)
			{
				availableResults.Insert(0, new ImportExportResult(TelviRixResources.SelectResult));
			}

			if (selectedResult != null)
			{
				// Example: if the saved GUID matches the third offered result and no placeholder
				// was added, the index is 2.
				selectedIndex = availableResults.IndexOf(selectedResult);
				canSelectDataSet = selectedResult.CanSelectDataSet;
			}

			comboBoxResults.Items.AddRange(availableResults.ToArray());
			// Setting SelectedIndex here raises comboBoxResults_SelectedIndexChanged, because the
			// handler is wired in InitializeComponent. That first connects the signal selector and
			// sets visibility before the rest of the constructor runs.
			comboBoxResults.SelectedIndex = selectedIndex;
			comboBoxResults.SetComboBoxAutoSize();

			// The predicate is false only for AbsMagnitude.
			_dataTypeSetting = new EnumSetting<SourceDataType>(step.DataType, d => (d != SourceDataType.AbsMagnitude));
			this.settingComboBoxDataType.Setting = _dataTypeSetting;

			_dataIndexSetting = new IntSetting(step.DataIndex);
			this.settingNumericUpDownDataIndex.Setting = _dataIndexSetting;

			EventBindings.Set(this.radioButtonAppend, step.AppendFileActive, EventBindings.Type.Visible);
			EventBindings.Set(this.radioButtonReplace, step.AppendFileActive, EventBindings.Type.Visible);
			// Setting Checked raises radioButtonAppend_CheckedChanged. That handler writes only
			// when the step value differs, so this setup leaves the step unchanged.
			radioButtonAppend.Checked = step.AppendFile.Value;
			radioButtonReplace.Checked = !step.AppendFile.Value;

			openFileDialog1.InitializeFileDialogFilter(ResourceService.GetString(FileFilter.ExportResultDataStepKind));
			// Kept current afterwards by OnChannelsChanged.
			textBoxChannelRange.Text = CoreUtils.FormatChannelRangeString(_step.Channels.Value);

			_fileNameSetting = new StringSetting(step.FileName);

			// The file path control is bound to _fileNameSetting, and Dispose disconnects it.
			this.filePathSelectorTextBox1.Connect(string.Empty, _fileNameSetting, TelviRixResources.ChooseExportFileTitle, FilePathSelectorTextBox.FileDialogType.SaveFile, false);
			_step.Channels.ValueChanged += OnChannelsChanged;

			_appendYDataOnlySetting = new BoolSetting(step.AppendYDataOnly);
			this.settingCheckBoxAppendYDataOnly.Setting = _appendYDataOnlySetting;
			EventBindings.Set(settingCheckBoxAppendYDataOnly, step.AppendYOnlyAllowed, EventBindings.Type.Visible);

			_sheetNamePerChannelSetting = new BoolSetting(step.SheetPerChannel);
			EventBindings.Set(settingCheckBoxSheetPerChannel, step.SheetPerChannelActive, EventBindings.Type.Visible);
			this.settingCheckBoxSheetPerChannel.Setting = _sheetNamePerChannelSetting;

			// All three header-variable controls share the same visibility flag as the
			// append/replace choice.
			EventBindings.Set(settingCheckBoxIncludeVariable, step.AppendFileActive, EventBindings.Type.Visible);
			EventBindings.Set(settingTextBoxSelectedVariable, step.AppendFileActive, EventBindings.Type.Visible);
			EventBindings.Set(buttonSelectVariable, step.AppendFileActive, EventBindings.Type.Visible);
			_includeVariableSetting = new BoolSetting(_step.HeaderVariableActive);
			this.settingCheckBoxIncludeVariable.Setting = _includeVariableSetting;
			
			_headerVariableSetting = new StringSetting(_step.HeaderVariable);
			this.settingTextBoxSelectedVariable.Setting = _headerVariableSetting;
			
			_includeSummarySheetSetting = new BoolSetting(_step.IncludeSummary);
			this.settingCheckBoxIncludeSummary.Setting = _includeSummarySheetSetting;
			// Uses the constructor's match, which is null when the saved GUID was not found.
			SummaryCheckboxVisible(selectedResult);
			_step.HasSheets.ValueChanged += HasSheetsOnValueChanged;
			
			EventBindings.Set(this.textBoxChannelRange, _step.HasChannels, EventBindings.Type.Visible);
			EventBindings.Set(this.buttonChannelSelector, _step.HasChannels, EventBindings.Type.Visible);
			EventBindings.Set(this.labelChannels, _step.HasChannels, EventBindings.Type.Visible);

			// Runs after the SelectedIndexChanged call above, so this value decides which data
			// controls are first visible.
			ShowDataControls(canSelectDataSet);
		}

		/// <summary>
		/// HasSheets can change after a result is chosen, so visibility is recomputed from the
		/// current combo item.
		/// </summary>
		private void HasSheetsOnValueChanged(object sender, EventArgs eventArgs)
		{
			SummaryCheckboxVisible(comboBoxResults.SelectedItem as ImportExportResult);
		}

		/// <summary>
		/// The summary checkbox is visible only when a real result with a non-null Result is
		/// selected, that result wants a summary sheet, and the step currently has sheets.
		/// </summary>
		private void SummaryCheckboxVisible(ImportExportResult selectedResult)
		{
			this.settingCheckBoxIncludeSummary.Visible = 
				selectedResult != null &&
				selectedResult.Result != null &&
				selectedResult.IncludeSummarySheetInDataExport &&
				_step.HasSheets.Value;
		}

		private void OnChannelsChanged(object sender, EventArgs e)
		{
			textBoxChannelRange.Text = CoreUtils.FormatChannelRangeString(_step.Channels.Value);
		}

		/// <summary>
		/// Editing needs an existing spec, so the button is enabled only while ExportSpecHandle
		/// holds a value.
		/// </summary>
		private void ExportSpecHandleOnValueChanged(object sender, EventArgs eventArgs)
		{
			buttonEditExportSpec.Enabled = _step.ExportSpecHandle.Value != null;
		}

		/// <summary>
		/// Passed to the signal selector combo as its file-prompt callback. It returns an empty
		/// string when the dialog is not confirmed.
		/// </summary>
		private string PromptUserForExportFileName()
		{
			if (this.openFileDialog1.ShowDialog(this.Owner) == DialogResult.OK)
				return this.openFileDialog1.FileName;
			return string.Empty;
		}

		#endregion

		#region Event Handling

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Window position and size are keyed by the form's Name.
			WindowUtilities.RestoreWindowPreferences(this, this.Name);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.Dialog);
			base.OnFormClosed(e);
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			this.helpContextProvider1.ShowHelp(this, null);
		}

		/// <summary>
		/// buttonOK already carries DialogResult.OK. Setting it to None here when the file path
		/// fails keeps the dialog open. An APException is reported as is, and any other exception
		/// is reported as an invalid-file error.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				CurrentDirectoryTracker.CurrentDirectory = Path.GetDirectoryName(_fileNameSetting.Text);
			}
			catch (APException exception)
			{
				ErrorService.ReportError(exception, false);
				DialogResult = DialogResult.None;
			}
			catch (Exception)
			{
				ErrorService.ReportError(new APException(ResourceService.GetString(APError.InvalidFile), APError.InvalidFile), false);
				DialogResult = DialogResult.None;
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// Only user-initiated closes are checked. For a modal dialog, the title-bar close
			// button also leaves DialogResult as Cancel.
			if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
			{
				if (DialogResult == DialogResult.Cancel)
				{
					try
					{
						if (_step.AnyChanges(_cachedValues))
						{
							// Answering No cancels the close and keeps the edits in place.
							// Answering Yes commits the cached snapshot so the step returns to its
							// values from when the dialog opened.
							DialogResult result = MessageBox.Show(TelviRixResources.ConfirmCancelChanges, TelviRixResources.CancelChangesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

							if (result == DialogResult.No)
							{
								e.Cancel = true;
							}
							else
							{
								OmManager.Instance.CommitMultipleChanges(_cachedValues, false);
							}
						}

					}
					catch (APException exception)
					{
						ErrorService.ReportError(exception, false);
						// If checking or restoring throws, the error is reported and the dialog
						// stays open.
						e.Cancel = true;
					}
				}

			}

			base.OnFormClosing(e);
		}

		/// <summary>
		/// Runs on every result change, and once during construction.
		/// </summary>
		private void comboBoxResults_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool canSelectDataSet = false;
			var selectedResult = comboBoxResults.SelectedItem as ImportExportResult;
			if (selectedResult != null && selectedResult.Result != null)
			{
				// Once a real result is chosen, placeholder items (whose Result is null) are
				// removed. The loop runs backwards so RemoveAt does not shift items not yet
				// checked. Example: with [placeholder, A, B], choosing A removes index 0 and
				// leaves [A, B].
				_step.SetSelectedResultName(selectedResult.Name);
				canSelectDataSet = true;
				for (int iter = comboBoxResults.Items.Count - 1; iter >= 0; iter--)
				{
					var item = comboBoxResults.Items[iter] as ImportExportResult;
					if (item != null && item.Result == null)
						comboBoxResults.Items.RemoveAt(iter);
				}
			}
			else
			{
				// Choosing a placeholder clears the step's result GUID.
				_step.ResultGuid.Value = CoreUtils.EMPTYGUID;
			}

			SummaryCheckboxVisible(selectedResult);
			// OK is possible only with a real result selected.
			buttonOK.Enabled = selectedResult != null && selectedResult.Result != null;
			ShowDataControls(canSelectDataSet);

			// The previous selector is disconnected before the new one is attached, so the combo
			// never holds two.
			this.signalSelectorComboBoxData.Disconnect();
			var signalSelector = new DataSelector(_step, _resultCollection, this);
			this.signalSelectorComboBoxData.Connect(signalSelector, PromptUserForExportFileName, null, null);
			buttonEditExportSpec.Enabled = _step.ExportSpecHandle.Value != null;
		}

		/// <summary>
		/// showDataSet controls only the data type and index row. The data-points row depends on
		/// whether the step's current result is a DataResultConfigKind.
		/// </summary>
		private void ShowDataControls(bool showDataSet)
		{
			labelData.Visible = showDataSet;
			settingComboBoxDataType.Visible = showDataSet;
			settingNumericUpDownDataIndex.Visible = showDataSet;

			bool isXYUnmodified = _step.FindResult() is DataResultConfigKind;
			labelDataPoints.Visible = isXYUnmodified;
			signalSelectorComboBoxData.Visible = isXYUnmodified;
			buttonEditExportSpec.Visible = isXYUnmodified;

			// The file path selector spans all three table columns, so its first two inner columns
			// are sized to match the table and stay aligned.
			int[] colWidths = apTableLayoutPanel1.GetColumnWidths();
			filePathSelectorTextBox1.SetColumnWidth(0, colWidths[0]);
			filePathSelectorTextBox1.SetColumnWidth(1, colWidths[1]);
		}
		/// <summary>
		/// Shared handler for both radio buttons. Switching raises it twice, once for the button
		/// being unchecked and once for the one being checked, and the mismatch tests make only one
		/// write.
		/// </summary>
		private void radioButtonAppend_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonAppend.Checked && _step.AppendFile.Value == false)
			{
				_step.AppendFile.Value = true;
			}
			else if (radioButtonReplace.Checked == true && _step.AppendFile.Value == true)
			{
				_step.AppendFile.Value = false;
			}
		}

		/// <summary>
		/// The step is changed only on OK. The assignment then raises
		/// ExportSpecHandleOnValueChanged.
		/// </summary>
		private void buttonEditExportSpec_Click(object sender, EventArgs e)
		{
			using(var exportSpecDialog = new EditExportSpecDialog(_step.FindResult() as DataResultConfigKind, _step.ExportSpecHandle.Value, _resultCollection.ParentContext.UnitReferences))
			{
				if (exportSpecDialog.ShowDialog(Owner) == DialogResult.OK)
					_step.ExportSpecHandle.Value = exportSpecDialog.SpecHandle;
			}
		}

		/// <summary>
		/// Writing Channels raises OnChannelsChanged, which refreshes the read-only range text.
		/// </summary>
		private void buttonChannelSelector_Click(object sender, EventArgs e)
		{
			using(var dlg = new ChooseChannelsDialog(_step.Channels.Value, OmManager.MaxTraceChannelCount,
				DalleVex.FenmeVio.Properties.Resources.ChooseExportChannels, APError.NoChannelsSelected, false, null, null))
			{
				if (dlg.ShowDialog(Owner) == DialogResult.OK)
					_step.Channels.Value = dlg.ChannelValues;
			}
		}

		private void buttonSelectVariable_Click(object sender, EventArgs e)
		{
			using (var variablesDlg = new EditPathWithVariablesDialog(OmManager.Instance.Statebase.UserVariables, this.settingTextBoxSelectedVariable.Text, allowEmptyVariableSelection: false))
			{
				if (variablesDlg.ShowDialog(Owner) == DialogResult.OK)
				{
					// Written through the setting, so the bound text box and the step both update.
					_headerVariableSetting.Value = variablesDlg.PathValue;
				}
			}
		}

		#endregion

		#region Cleanup

		/// <summary>
		/// Step handlers are removed first so late step events cannot reach a disposed form. Each
		/// setting is then detached from its control before it is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(_step != null)
				{
					_step.ExportSpecHandle.ValueChanged -= ExportSpecHandleOnValueChanged;
					_step.Channels.ValueChanged -= OnChannelsChanged;
					_step.HasSheets.ValueChanged -= HasSheetsOnValueChanged;
					_step = null;
				}

				settingTextBoxStepName.Setting = null;
				_nameSetting?.Dispose();
				_nameSetting = null;

				// Both composite controls are disconnected before the file name setting they use
				// is disposed.
				signalSelectorComboBoxData.Disconnect();
				filePathSelectorTextBox1.Disconnect();
				if (_fileNameSetting != null)
				{
					_fileNameSetting.Dispose();
					_fileNameSetting = null;
				}

				settingComboBoxDataType.Setting = null;
				if (_dataTypeSetting != null)
				{
					_dataTypeSetting.Dispose();
					_dataTypeSetting = null;
				}

				settingNumericUpDownDataIndex.Setting = null;
				if (_dataIndexSetting != null)
				{
					_dataIndexSetting.Dispose();
					_dataIndexSetting = null;
				}

				EventBindings.Clear(this.settingTextBoxPointCount);
				this.settingTextBoxPointCount.Setting = null;
				_dataSpecPointCountSetting?.Dispose();
				_dataSpecPointCountSetting = null;

				EventBindings.Clear(this.settingCheckBoxAppendYDataOnly);
				settingCheckBoxAppendYDataOnly.Setting = null;
				if (_appendYDataOnlySetting != null)
				{
					_appendYDataOnlySetting.Dispose();
				}
				_appendYDataOnlySetting = null;

				EventBindings.Clear(this.settingCheckBoxSheetPerChannel);
				settingCheckBoxSheetPerChannel.Setting = null;
				if (_sheetNamePerChannelSetting != null)
				{
					_sheetNamePerChannelSetting.Dispose();
				}
				_sheetNamePerChannelSetting = null;

				EventBindings.Clear(this.buttonSelectVariable);
				EventBindings.Clear(this.settingTextBoxSelectedVariable);
				settingTextBoxSelectedVariable.Setting = null;
				if (_headerVariableSetting != null)
				{
					_headerVariableSetting.Dispose();
				}
				_headerVariableSetting = null;

				EventBindings.Clear(this.settingCheckBoxIncludeVariable);
				settingCheckBoxIncludeVariable.Setting = null;
				if (_includeVariableSetting != null)
				{
					_includeVariableSetting.Dispose();
				}
				_includeVariableSetting = null;

				settingCheckBoxIncludeSummary.Setting = null;
				_includeSummarySheetSetting?.Dispose();
				_includeSummarySheetSetting = null;

				EventBindings.Clear(this.radioButtonAppend);
				EventBindings.Clear(this.radioButtonReplace);

				EventBindings.Clear(this.textBoxChannelRange);
				EventBindings.Clear(this.buttonChannelSelector);
				EventBindings.Clear(this.labelChannels);

				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDataStepDialog));
			this.helpContextProvider1 = new HelpContextProvider(this.components);
			this.apTableLayoutPanel1 = new ApTableLayoutPanel();
			this.signalSelectorComboBoxData = new SignalSelectorComboBox();
			this.settingCheckBoxAppendYDataOnly = new SettingCheckBox();
			this.radioButtonAppend = new System.Windows.Forms.RadioButton();
			this.filePathSelectorTextBox1 = new FilePathSelectorTextBox();
			this.horizontalDivider1 = new HorizontalDivider();
			this.comboBoxResults = new System.Windows.Forms.ComboBox();
			this.labelStepName = new System.Windows.Forms.Label();
			this.settingTextBoxStepName = new SettingTextBox();
			this.labelResult = new System.Windows.Forms.Label();
			this.labelData = new System.Windows.Forms.Label();
			this.settingComboBoxDataType = new SettingComboBox();
			this.labelDataPoints = new System.Windows.Forms.Label();
			this.labelChannels = new System.Windows.Forms.Label();
			this.textBoxChannelRange = new System.Windows.Forms.TextBox();
			this.buttonEditExportSpec = new System.Windows.Forms.Button();
			this.buttonChannelSelector = new System.Windows.Forms.Button();
			this.settingNumericUpDownDataIndex = new SettingNumericUpDown();
			this.radioButtonReplace = new System.Windows.Forms.RadioButton();
			this.settingCheckBoxSheetPerChannel = new SettingCheckBox();
			this.settingCheckBoxIncludeVariable = new SettingCheckBox();
			this.settingTextBoxSelectedVariable = new SettingTextBox();
			this.buttonSelectVariable = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.settingCheckBoxIncludeSummary = new SettingCheckBox();
			this.panelDataSpec = new System.Windows.Forms.Panel();
			this.settingTextBoxPointCount = new SettingTextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.apTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownDataIndex)).BeginInit();
			this.panel1.SuspendLayout();
			this.panelDataSpec.SuspendLayout();
			this.SuspendLayout();
			// 
			// helpContextProvider1
			// 
			this.helpContextProvider1.CustomHelpFile = null;
			// 
			// apTableLayoutPanel1
			// 
			resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
			this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxAppendYDataOnly, 1, 7);
			this.apTableLayoutPanel1.Controls.Add(this.radioButtonAppend, 1, 6);
			this.apTableLayoutPanel1.Controls.Add(this.filePathSelectorTextBox1, 0, 5);
			this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 13);
			this.apTableLayoutPanel1.Controls.Add(this.comboBoxResults, 1, 1);
			this.apTableLayoutPanel1.Controls.Add(this.labelStepName, 0, 0);
			this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxStepName, 1, 0);
			this.apTableLayoutPanel1.Controls.Add(this.labelResult, 0, 1);
			this.apTableLayoutPanel1.Controls.Add(this.labelData, 0, 2);
			this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxDataType, 1, 2);
			this.apTableLayoutPanel1.Controls.Add(this.labelDataPoints, 0, 4);
			this.apTableLayoutPanel1.Controls.Add(this.labelChannels, 0, 3);
			this.apTableLayoutPanel1.Controls.Add(this.textBoxChannelRange, 1, 3);
			this.apTableLayoutPanel1.Controls.Add(this.buttonEditExportSpec, 2, 4);
			this.apTableLayoutPanel1.Controls.Add(this.buttonChannelSelector, 2, 3);
			this.apTableLayoutPanel1.Controls.Add(this.settingNumericUpDownDataIndex, 2, 2);
			this.apTableLayoutPanel1.Controls.Add(this.radioButtonReplace, 1, 8);
			this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxSheetPerChannel, 1, 10);
			this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxIncludeVariable, 1, 11);
			this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxSelectedVariable, 1, 12);
			this.apTableLayoutPanel1.Controls.Add(this.buttonSelectVariable, 2, 12);
			this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 14);
			this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxIncludeSummary, 1, 9);
			this.apTableLayoutPanel1.Controls.Add(this.panelDataSpec, 1, 4);
			this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			// 
			// settingCheckBoxAppendYDataOnly
			// 
			resources.ApplyResources(this.settingCheckBoxAppendYDataOnly, "settingCheckBoxAppendYDataOnly");
			this.helpContextProvider1.SetContextId(this.settingCheckBoxAppendYDataOnly, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.settingCheckBoxAppendYDataOnly.Name = "settingCheckBoxAppendYDataOnly";
			this.settingCheckBoxAppendYDataOnly.UseVisualStyleBackColor = true;
			// 
			// radioButtonAppend
			// 
			resources.ApplyResources(this.radioButtonAppend, "radioButtonAppend");
			this.helpContextProvider1.SetContextId(this.radioButtonAppend, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.radioButtonAppend.Name = "radioButtonAppend";
			this.radioButtonAppend.TabStop = true;
			this.radioButtonAppend.UseVisualStyleBackColor = true;
			this.radioButtonAppend.CheckedChanged += new System.EventHandler(this.radioButtonAppend_CheckedChanged);
			// 
			// filePathSelectorTextBox1
			// 
			resources.ApplyResources(this.filePathSelectorTextBox1, "filePathSelectorTextBox1");
			this.apTableLayoutPanel1.SetColumnSpan(this.filePathSelectorTextBox1, 3);
			this.helpContextProvider1.SetContextId(this.filePathSelectorTextBox1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.filePathSelectorTextBox1.Label = "To File:";
			this.filePathSelectorTextBox1.Name = "filePathSelectorTextBox1";
			// 
			// horizontalDivider1
			// 
			resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
			this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 3);
			this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.TabStop = false;
			// 
			// comboBoxResults
			// 
			this.helpContextProvider1.SetContextId(this.comboBoxResults, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.comboBoxResults, "comboBoxResults");
			this.comboBoxResults.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxResults.FormattingEnabled = true;
			this.comboBoxResults.Name = "comboBoxResults";
			this.comboBoxResults.SelectedIndexChanged += new System.EventHandler(this.comboBoxResults_SelectedIndexChanged);
			// 
			// labelStepName
			// 
			resources.ApplyResources(this.labelStepName, "labelStepName");
			this.helpContextProvider1.SetContextId(this.labelStepName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelStepName.Name = "labelStepName";
			// 
			// settingTextBoxStepName
			// 
			this.helpContextProvider1.SetContextId(this.settingTextBoxStepName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.settingTextBoxStepName, "settingTextBoxStepName");
			this.settingTextBoxStepName.HideTextWhenDisabled = false;
			this.settingTextBoxStepName.Name = "settingTextBoxStepName";
			this.settingTextBoxStepName.UseDefaultWindowEditingRules = false;
			// 
			// labelResult
			// 
			resources.ApplyResources(this.labelResult, "labelResult");
			this.helpContextProvider1.SetContextId(this.labelResult, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelResult.Name = "labelResult";
			// 
			// labelData
			// 
			resources.ApplyResources(this.labelData, "labelData");
			this.helpContextProvider1.SetContextId(this.labelData, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelData.Name = "labelData";
			// 
			// settingComboBoxDataType
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxDataType, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.settingComboBoxDataType.CustomIncFunc = null;
			resources.ApplyResources(this.settingComboBoxDataType, "settingComboBoxDataType");
			this.settingComboBoxDataType.FormattingEnabled = true;
			this.settingComboBoxDataType.HideTextWhenDisabled = false;
			this.settingComboBoxDataType.Name = "settingComboBoxDataType";
			this.settingComboBoxDataType.ShowUpownButtons = false;
			// 
			// labelDataPoints
			// 
			resources.ApplyResources(this.labelDataPoints, "labelDataPoints");
			this.helpContextProvider1.SetContextId(this.labelDataPoints, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelDataPoints.Name = "labelDataPoints";
			// 
			// labelChannels
			// 
			resources.ApplyResources(this.labelChannels, "labelChannels");
			this.helpContextProvider1.SetContextId(this.labelChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelChannels.Name = "labelChannels";
			// 
			// textBoxChannelRange
			// 
			this.helpContextProvider1.SetContextId(this.textBoxChannelRange, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.textBoxChannelRange, "textBoxChannelRange");
			this.textBoxChannelRange.Name = "textBoxChannelRange";
			this.textBoxChannelRange.ReadOnly = true;
			this.textBoxChannelRange.TabStop = false;
			// 
			// buttonEditExportSpec
			// 
			this.helpContextProvider1.SetContextId(this.buttonEditExportSpec, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.buttonEditExportSpec, "buttonEditExportSpec");
			this.buttonEditExportSpec.Name = "buttonEditExportSpec";
			this.buttonEditExportSpec.UseVisualStyleBackColor = true;
			this.buttonEditExportSpec.Click += new System.EventHandler(this.buttonEditExportSpec_Click);
			// 
			// buttonChannelSelector
			// 
			this.helpContextProvider1.SetContextId(this.buttonChannelSelector, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.buttonChannelSelector, "buttonChannelSelector");
			this.buttonChannelSelector.Name = "buttonChannelSelector";
			this.buttonChannelSelector.UseVisualStyleBackColor = true;
			this.buttonChannelSelector.Click += new System.EventHandler(this.buttonChannelSelector_Click);
			// 
			// settingNumericUpDownDataIndex
			// 
			this.helpContextProvider1.SetContextId(this.settingNumericUpDownDataIndex, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.settingNumericUpDownDataIndex, "settingNumericUpDownDataIndex");
			this.settingNumericUpDownDataIndex.HideTextWhenDisabled = false;
			this.settingNumericUpDownDataIndex.Name = "settingNumericUpDownDataIndex";
			// 
			// radioButtonReplace
			// 
			resources.ApplyResources(this.radioButtonReplace, "radioButtonReplace");
			this.helpContextProvider1.SetContextId(this.radioButtonReplace, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.radioButtonReplace.Name = "radioButtonReplace";
			this.radioButtonReplace.TabStop = true;
			this.radioButtonReplace.UseVisualStyleBackColor = true;
			this.radioButtonReplace.CheckedChanged += new System.EventHandler(this.radioButtonAppend_CheckedChanged);
			// 
			// settingCheckBoxSheetPerChannel
			// 
			resources.ApplyResources(this.settingCheckBoxSheetPerChannel, "settingCheckBoxSheetPerChannel");
			this.helpContextProvider1.SetContextId(this.settingCheckBoxSheetPerChannel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.settingCheckBoxSheetPerChannel.Name = "settingCheckBoxSheetPerChannel";
			this.settingCheckBoxSheetPerChannel.UseVisualStyleBackColor = true;
			// 
			// settingCheckBoxIncludeVariable
			// 
			resources.ApplyResources(this.settingCheckBoxIncludeVariable, "settingCheckBoxIncludeVariable");
			this.apTableLayoutPanel1.SetColumnSpan(this.settingCheckBoxIncludeVariable, 2);
			this.helpContextProvider1.SetContextId(this.settingCheckBoxIncludeVariable, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.settingCheckBoxIncludeVariable.Name = "settingCheckBoxIncludeVariable";
			this.settingCheckBoxIncludeVariable.UseVisualStyleBackColor = true;
			// 
			// settingTextBoxSelectedVariable
			// 
			this.helpContextProvider1.SetContextId(this.settingTextBoxSelectedVariable, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.settingTextBoxSelectedVariable, "settingTextBoxSelectedVariable");
			this.settingTextBoxSelectedVariable.HideTextWhenDisabled = false;
			this.settingTextBoxSelectedVariable.Name = "settingTextBoxSelectedVariable";
			this.settingTextBoxSelectedVariable.UseDefaultWindowEditingRules = false;
			// 
			// buttonSelectVariable
			// 
			this.helpContextProvider1.SetContextId(this.buttonSelectVariable, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.buttonSelectVariable, "buttonSelectVariable");
			this.buttonSelectVariable.Name = "buttonSelectVariable";
			this.buttonSelectVariable.UseVisualStyleBackColor = true;
			this.buttonSelectVariable.Click += new System.EventHandler(this.buttonSelectVariable_Click);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 3);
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
			// settingCheckBoxIncludeSummary
			// 
			resources.ApplyResources(this.settingCheckBoxIncludeSummary, "settingCheckBoxIncludeSummary");
			this.helpContextProvider1.SetContextId(this.settingCheckBoxIncludeSummary, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.settingCheckBoxIncludeSummary.Name = "settingCheckBoxIncludeSummary";
			this.settingCheckBoxIncludeSummary.UseVisualStyleBackColor = true;
			// 
			// panelDataSpec
			// 
			resources.ApplyResources(this.panelDataSpec, "panelDataSpec");
			this.helpContextProvider1.SetContextId(this.panelDataSpec, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.panelDataSpec.Controls.Add(this.settingTextBoxPointCount);
			this.panelDataSpec.Controls.Add(this.signalSelectorComboBoxData);
			this.panelDataSpec.Name = "panelDataSpec";
			// 
			// settingTextBoxPointCount
			// 
			this.helpContextProvider1.SetContextId(this.settingTextBoxPointCount, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.settingTextBoxPointCount.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingTextBoxPointCount, "settingTextBoxPointCount");
			this.settingTextBoxPointCount.Name = "settingTextBoxPointCount";
			this.settingTextBoxPointCount.UseDefaultWindowEditingRules = false;
			// 
			// signalSelectorComboBoxData
			// 
			this.helpContextProvider1.SetContextId(this.signalSelectorComboBoxData, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.signalSelectorComboBoxData.FormattingEnabled = true;
			resources.ApplyResources(this.signalSelectorComboBoxData, "signalSelectorComboBoxData");
			this.signalSelectorComboBoxData.Name = "signalSelectorComboBoxData";
			// 
			// openFileDialog1
			// 
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			// 
			// ExportDataStepDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.ExportDataStepDialog);
			this.Controls.Add(this.apTableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportDataStepDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.apTableLayoutPanel1.ResumeLayout(false);
			this.apTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownDataIndex)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panelDataSpec.ResumeLayout(false);
			this.panelDataSpec.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private SettingTextBox settingTextBoxStepName;
		private System.Windows.Forms.Label labelStepName;
		private System.Windows.Forms.Label labelResult;
		private System.Windows.Forms.ComboBox comboBoxResults;
		private System.Windows.Forms.RadioButton radioButtonAppend;
		private System.Windows.Forms.RadioButton radioButtonReplace;
		private HorizontalDivider horizontalDivider1;
		private HelpContextProvider helpContextProvider1;
		private ApTableLayoutPanel apTableLayoutPanel1;
		private System.Windows.Forms.Button buttonEditExportSpec;
		private SignalSelectorComboBox signalSelectorComboBoxData;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label labelData;
		private SettingNumericUpDown settingNumericUpDownDataIndex;
		private SettingComboBox settingComboBoxDataType;
		private System.Windows.Forms.Label labelDataPoints;
		private System.Windows.Forms.Label labelChannels;
		private System.Windows.Forms.TextBox textBoxChannelRange;
		private System.Windows.Forms.Button buttonChannelSelector;
		private SettingCheckBox settingCheckBoxAppendYDataOnly;
		private FilePathSelectorTextBox filePathSelectorTextBox1;
		private SettingCheckBox settingCheckBoxSheetPerChannel;
		private SettingTextBox settingTextBoxSelectedVariable;
		private System.Windows.Forms.Button buttonSelectVariable;
		private SettingCheckBox settingCheckBoxIncludeVariable;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private SettingCheckBox settingCheckBoxIncludeSummary;
		private System.Windows.Forms.Panel panelDataSpec;
		private SettingTextBox settingTextBoxPointCount;

		/// <summary>
		/// Presents the step's export specs as ISignalSelector "signals". It is built by
		/// comboBoxResults_SelectedIndexChanged with the current step and result collection.
		/// </summary>
		private class DataSelector : ISignalSelector
		{
			private readonly ExportResultDataStepKind _step;
			private readonly ResultCollection _results;
			private readonly IWin32Window _parentWindow;

			public DataSelector(ExportResultDataStepKind step, ResultCollection resultCollection, IWin32Window parentWindow)
			{
				_step = step;
				_results = resultCollection;
				_parentWindow = parentWindow;
			}

			/// <inheritdoc />
			public string[] SignalNames => _step.GetAvailableExportSpecs();

			private DataResultConfigKind FindXyResult()
			{
				return _step.FindResult() as DataResultConfigKind;
			}

			/// <inheritdoc />
			public string SelectedSignal
			{
				get
				{
					// Shows the selected spec handle's name. Without a handle, it shows the
					// long-name resource text for the current number of points.
					return InvokeServices.DoInvoke(() =>
					{
						var selectedHandle = this._step.ExportSpecHandle.Value;
						if (selectedHandle != null)
							return selectedHandle.Name;
						return ResourceService.GetStringWithModifier(this._step.DataSpecNumberOfPoints.Value, "_LongName");

					});
				}
				set
				{
					InvokeServices.DoInvoke(() =>
					{
						// Only values matching an available spec are applied, and anything else is
						// ignored. The N256 long-name entry sets a point count instead of a spec.
						// Any other match sets the spec using the selected result's X unit.
						foreach (var spec in this._step.GetAvailableExportSpecs())
						{
							if (value == spec)
							{
								if (value.Equals(ResourceService.GetStringWithModifier(NumberOfGraphPoints.N256, "_LongName")))
									this._step.SetDataSpecNumberOfPoints(NumberOfGraphPoints.N256, this._step.DataSpecPointCount.Value);
								else
									this._step.SetExportSpec(spec, this._step.GetSelectedResultXUnitForExport());
								return;
							}
						}
					});
				}
			}

			/// <inheritdoc />
			public bool CanCreateNewSignals => FindXyResult() != null;

			/// <inheritdoc />
			public bool CanEditSelectedSignal => _step.ExportSpecHandle.Value != null;

			/// <inheritdoc />
			public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
			{
				var xyResult = FindXyResult();
				// The default unit is null when the step's result is not a DataResultConfigKind.
				var defaultUnit = xyResult?.Graph.XAxis.DisplayUnit.Value;
				AppendedGraphResultBase.LoadExportSpecification(_step.ExportSpecHandle, defaultUnit, fileName, replaceFile, _step.UnitReferences);
			}

			/// <inheritdoc />
			public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
			{
				_step.ExportSpecHandle.Value = signalHandle;
			}

			/// <inheritdoc />
			public event EventHandler SignalDefinitionChanged
			{
				// Subscribers attach straight to the step's ExportSpecHandle event.
				add { _step.ExportSpecHandle.ValueChanged += value; }
				remove { _step.ExportSpecHandle.ValueChanged -= value; }
			}

			/// <inheritdoc />
			public void CreateNewSignalDefinition(bool selectIntoGenerator)
			{
				// Opens the spec editor with no existing handle so that a new spec is created. The
				// step changes only on OK.
				using (var specDialog = new EditExportSpecDialog(FindXyResult(), null, _results.ParentContext.UnitReferences))
				{
					if (specDialog.ShowDialog(_parentWindow) == DialogResult.OK)
						_step.ExportSpecHandle.Value = specDialog.SpecHandle;
				}
			}
		}
	}
}
