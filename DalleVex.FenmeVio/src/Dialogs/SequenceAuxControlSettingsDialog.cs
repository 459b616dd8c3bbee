/*
 * Edits the aux control settings of one SequenceGroup: the start trigger input, the initial output
 * state, and the outputs for the passed, failed and aborted endings. The constructor snapshots the
 * group's current values, then wraps each of the group's five aux control objects in a
 * DialogAuxControlSettings and connects it to the matching AuxSwitchControl. OK collects the
 * pending changes from all five wrappers through GetChanges and commits them in one
 * CommitMultipleChanges call. A Cancel close compares against the snapshot, asks for confirmation,
 * and commits the snapshot to revert. The wrappers are disposed together with the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
	internal class SequenceAuxControlSettingsDialog : Form
	{
		#region Data members

		/// <summary>
		/// These five wrappers are created in the constructor, one for each switch control. They
		/// are not readonly because Dispose sets them to null.
		/// </summary>
		private DialogAuxControlSettings _auxSettingsStartSequence;
		private DialogAuxControlSettings _auxOutSettingsInitialState;
		private DialogAuxControlSettings _auxOutSettingsAllPassed;
		private DialogAuxControlSettings _auxOutSettingsSomeFailed;
		private DialogAuxControlSettings _auxOutSettingsAborted;
		/// <summary>
		/// Kept so OnFormClosing can ask the group whether its values have moved away from the
		/// snapshot.
		/// </summary>
		private readonly SequenceGroup _group;
		/// <summary>
		/// Snapshot of the group's values taken at construction, before any edit, and pushed back
		/// to restore them when a cancel is confirmed.
		/// </summary>
		private readonly List<StatebaseChange> _cachedValues;

		#endregion

		#region Constructor

		/// <summary>
		/// group is dereferenced at once, so a null group throws here before the dialog can be
		/// shown.
		/// </summary>
		public SequenceAuxControlSettingsDialog(SequenceGroup group)
		{
			// Must run first, because every control referenced below is created inside
			// InitializeComponent.
			InitializeComponent();

			_group = group;

			// Let's save the cached values for later use (like to revert the values when the window if cancelled)
			_cachedValues = new List<StatebaseChange>(group.GetCurrentValues());

			// Initialize the checkbox from the current start settings, and tie it to that setting.
			this.settingCheckBoxStartSequenceOnGPI.Checked = group.StartSettings.StartSequenceOnAuxControlIn;
			// The designer leaves Setting null; it is assigned here from the group's start
			// settings.
			this.settingCheckBoxStartSequenceOnGPI.Setting = group.StartSettings.StartSequenceOnAuxControlInSetting;

			// End Sequence - GPI
			_auxOutSettingsAborted = new DialogAuxControlSettings(group.EndSettings.AuxAbortedSettings.AuxControl);
			// Connect links the switch control to its wrapper. GetChanges later reads the edits
			// back from the wrapper, not from the control.
			this.auxSwitchControlAborted.Connect(_auxOutSettingsAborted);

			_auxOutSettingsAllPassed = new DialogAuxControlSettings(group.EndSettings.AuxPassedSettings.AuxControl);
			this.auxSwitchControlPassed.Connect(_auxOutSettingsAllPassed);

			_auxOutSettingsSomeFailed = new DialogAuxControlSettings(group.EndSettings.AuxFailedSettings.AuxControl);
			this.auxSwitchControlFailed.Connect(_auxOutSettingsSomeFailed);

			//Start Sequence - GPO In
			_auxSettingsStartSequence = new DialogAuxControlSettings(group.StartSettings.AuxInSettings.AuxControl);
			// The start-trigger wrapper is created and connected just like the output wrappers, so
			// its changes are collected even while its control is disabled by the checkbox binding
			// below.
			this.auxSwitchControlStartSequence.Connect(_auxSettingsStartSequence);

			// Aux Start Sequence Enabled
			this.auxSwitchControlStartSequence.DataBindings.Add("Enabled", this.settingCheckBoxStartSequenceOnGPI, "Checked");

			//Start Sequence - GPO Out
			_auxOutSettingsInitialState = new DialogAuxControlSettings(group.StartSettings.AuxOutSettings.AuxControl);
			this.auxSwitchControlInitialState.Connect(_auxOutSettingsInitialState);

			// Units without an aux output hide the aux out controls.
			if (!OmManager.Instance.HardwareInfo.HasAuxOut)
			{
				// Only visibility changes here. The initial-state and end wrappers still exist,
				// and GetChanges still includes whatever they report, so OK commits them even on
				// units with no aux out.
				this.labelStartAuxOut.Visible = false;
				this.horizontalDividerStartAuxOut.Visible = false;
				this.labelInitialState.Visible = false;
				this.auxSwitchControlInitialState.Visible = false;
				this.apTableLayoutPanelEndAuxControl.Visible = false;
			}
		}

		#endregion

		#region Protected Methods: Overrides

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Preferences are keyed by the form's Name, which InitializeComponent sets.
			// OnFormClosed saves under the same key, so size and position carry over between
			// openings.
			WindowUtilities.RestoreWindowPreferences(this, this.Name);
		}
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Window preferences are saved on every close, whether OK or Cancel.
			WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.Uncommited);

			base.OnFormClosed(e);
		}

		/// <summary>
		/// Wired to the Help button in InitializeComponent.
		/// </summary>
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			// Help opens for the selected tab, which has its own help context id.
			this.helpContextProvider1.ShowHelp(this.tabControl1.SelectedTab);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Gathers the pending changes of the five aux settings into one list so they can be
		/// committed together; the list is empty when nothing was edited.
		/// </summary>
		private List<StatebaseChange> GetChanges()
		{
			// The changes are appended in a fixed order: start input, initial state, passed,
			// failed, aborted.
			List<StatebaseChange> stateChanges = new List<StatebaseChange>();
			stateChanges.AddRange(_auxSettingsStartSequence.GetStateChanges());
			stateChanges.AddRange(_auxOutSettingsInitialState.GetStateChanges());
			stateChanges.AddRange(_auxOutSettingsAllPassed.GetStateChanges());
			stateChanges.AddRange(_auxOutSettingsSomeFailed.GetStateChanges());
			stateChanges.AddRange(_auxOutSettingsAborted.GetStateChanges());

			return stateChanges;
		}

		/// <summary>
		/// Cancel-path guard: runs only for user or unspecified closes, and only when DialogResult
		/// is Cancel. The changes the dialog holds and any change already made to the group are
		/// both checked against the snapshot; when there are none the dialog closes with no prompt.
		/// Closes from Windows shutdown or the owner closing skip the prompt and the revert.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.None || e.CloseReason == CloseReason.UserClosing)
			{
				// On a modal dialog the title-bar close button also yields Cancel, so it passes
				// through the same check as the Cancel button. An OK close skips this block,
				// because buttonOK_Click has already committed.
				if (this.DialogResult == DialogResult.Cancel)
				{
					try
					{
						// Let's compare all current UM values with the cached ones before this dialog was open in any way.
						// If anything is different, prompt the user to confirm a 'Cancel' action.
						List<StatebaseChange> stateChanges = GetChanges();

						// Both checks are needed: GetChanges covers edits still held in the dialog
						// settings, while HasChanges catches values already written to the group
						// while the dialog was open.
						if (stateChanges.Count > 0 || _group.HasChanges(_cachedValues))
						{
							// On Yes, the whole snapshot is committed rather than only the values
							// that differ. Edits still held in the wrappers are never committed
							// and are dropped with the form.
							if (MessageBox.Show(Resources.ConfirmCancelChanges, Resources.CancelChangesTitle,
												MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								// Upon a 'YES' confirmation, push all cached values back to UMC.
								OmManager.Instance.CommitMultipleChanges(_cachedValues, false);
							}
							else
							{
								// Answering No keeps the dialog open, so the user's edits stay in
								// place.
								e.Cancel = true;
							}
						}
					}
					catch (APException exception)
					{
						// The second argument matches the one used in buttonOK_Click.
						ErrorService.ReportError(exception, false);
						// An error while comparing or reverting keeps the dialog open rather than
						// closing on a partly restored state.
						e.Cancel = true;
					}
				}
			}

			// Called on every path, so FormClosing subscribers still run and can see whether
			// e.Cancel was set.
			base.OnFormClosing(e);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				// The commit happens in the Click handler, before the form starts closing. If
				// nothing was edited, the list is empty and is still passed to
				// CommitMultipleChanges.
				List<StatebaseChange> stateChanges = GetChanges();

				// Apply the changes
				OmManager.Instance.CommitMultipleChanges(stateChanges, false);
			}
			catch (APException exception)
			{
				ErrorService.ReportError(exception, false);
				// OK's DialogResult is set by the designer; resetting it to None keeps the dialog
				// open when the commit throws, so the edits are not lost.
				this.DialogResult = DialogResult.None;
			}
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Each wrapper is disposed and then set to null, so a repeated Dispose call skips it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Dispose the object if not already disposed
				if (_auxSettingsStartSequence != null)
				{
					_auxSettingsStartSequence.Dispose();
					_auxSettingsStartSequence = null;
				}

				if (_auxOutSettingsInitialState != null)
				{
					_auxOutSettingsInitialState.Dispose();
					_auxOutSettingsInitialState = null;
				}

				if (_auxOutSettingsAllPassed != null)
				{
					_auxOutSettingsAllPassed.Dispose();
					_auxOutSettingsAllPassed = null;
				}

				if (_auxOutSettingsSomeFailed != null)
				{
					_auxOutSettingsSomeFailed.Dispose();
					_auxOutSettingsSomeFailed = null;
				}

				if (_auxOutSettingsAborted != null)
				{
					_auxOutSettingsAborted.Dispose();
					_auxOutSettingsAborted = null;
				}

				// Clear databindings
				this.auxSwitchControlStartSequence.DataBindings.Clear();

				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Designer

		/// <summary>
		/// The remaining fields are designer-generated controls. The constructor's visibility logic
		/// and the Connect calls depend on the names of the switch controls.
		/// </summary>
		private IContainer components;
		private TabControl tabControl1;
		private HelpContextProvider helpContextProvider1;
		private TabPage tabPageStart;
		private ApTableLayoutPanel apTableLayoutPanelStartAuxControl;
		private AuxSwitchControl auxSwitchControlInitialState;
		private Label labelInitialState;
		private AuxSwitchControl auxSwitchControlStartSequence;
		private SettingCheckBox settingCheckBoxStartSequenceOnGPI;
		private Label labelStartAuxIn;
		private Label labelStartAuxOut;
		private HorizontalDivider horizontalDividerStartAuxIn;
		private HorizontalDivider horizontalDividerStartAuxOut;
		private TabPage tabPageEnd;
		private ApTableLayoutPanel apTableLayoutPanelEndAuxControl;
		private AuxSwitchControl auxSwitchControlAborted;
		private Label labelSequenceCancelled;
		private Label labelEndAuxControlOut;
		private Label labelAnyFailed;
		private AuxSwitchControl auxSwitchControlFailed;
		private HorizontalDivider horizontalDividerEndAuxOut;
		private AuxSwitchControl auxSwitchControlPassed;
		private Label labelAllPassed;
		private ApTableLayoutPanel apTableLayoutPanelEnd;
		/// <summary>
		/// The buttons are protected, while the other controls are private. buttonCancel has no
		/// Click handler; its DialogResult of Cancel alone drives the OnFormClosing check.
		/// </summary>
		protected Button buttonCancel;
		protected Button buttonOK;
		protected Button buttonHelp;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SequenceAuxControlSettingsDialog));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageStart = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanelStartAuxControl = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.auxSwitchControlInitialState = new DalleVex.FenmeVio.Controls.AuxSwitchControl();
            this.labelInitialState = new System.Windows.Forms.Label();
            this.auxSwitchControlStartSequence = new DalleVex.FenmeVio.Controls.AuxSwitchControl();
            this.settingCheckBoxStartSequenceOnGPI = new DalleVex.Components.SettingCheckBox();
            this.labelStartAuxIn = new System.Windows.Forms.Label();
            this.labelStartAuxOut = new System.Windows.Forms.Label();
            this.horizontalDividerStartAuxIn = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.horizontalDividerStartAuxOut = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.tabPageEnd = new System.Windows.Forms.TabPage();
            this.apTableLayoutPanelEndAuxControl = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.auxSwitchControlAborted = new DalleVex.FenmeVio.Controls.AuxSwitchControl();
            this.labelSequenceCancelled = new System.Windows.Forms.Label();
            this.labelEndAuxControlOut = new System.Windows.Forms.Label();
            this.labelAnyFailed = new System.Windows.Forms.Label();
            this.auxSwitchControlFailed = new DalleVex.FenmeVio.Controls.AuxSwitchControl();
            this.horizontalDividerEndAuxOut = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.auxSwitchControlPassed = new DalleVex.FenmeVio.Controls.AuxSwitchControl();
            this.labelAllPassed = new System.Windows.Forms.Label();
            this.apTableLayoutPanelEnd = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPageStart.SuspendLayout();
            this.apTableLayoutPanelStartAuxControl.SuspendLayout();
            this.tabPageEnd.SuspendLayout();
            this.apTableLayoutPanelEndAuxControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.helpContextProvider1.SetContextId(this.tabControl1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tabControl1.Controls.Add(this.tabPageStart);
            this.tabControl1.Controls.Add(this.tabPageEnd);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageStart
            // 
            this.helpContextProvider1.SetContextId(this.tabPageStart, DalleVex.FenmeVio.UserModel.HelpContextId.SequenceAuxControlSettings);
            this.tabPageStart.Controls.Add(this.apTableLayoutPanelStartAuxControl);
            resources.ApplyResources(this.tabPageStart, "tabPageStart");
            this.tabPageStart.Name = "tabPageStart";
            this.tabPageStart.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanelStartAuxControl
            // 
            resources.ApplyResources(this.apTableLayoutPanelStartAuxControl, "apTableLayoutPanelStartAuxControl");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelStartAuxControl, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelStartAuxControl.Controls.Add(this.auxSwitchControlInitialState, 2, 3);
            this.apTableLayoutPanelStartAuxControl.Controls.Add(this.labelInitialState, 2, 2);
            this.apTableLayoutPanelStartAuxControl.Controls.Add(this.auxSwitchControlStartSequence, 0, 3);
            this.apTableLayoutPanelStartAuxControl.Controls.Add(this.settingCheckBoxStartSequenceOnGPI, 0, 2);
            this.apTableLayoutPanelStartAuxControl.Controls.Add(this.labelStartAuxIn, 0, 0);
            this.apTableLayoutPanelStartAuxControl.Controls.Add(this.labelStartAuxOut, 2, 0);
            this.apTableLayoutPanelStartAuxControl.Controls.Add(this.horizontalDividerStartAuxIn, 0, 1);
            this.apTableLayoutPanelStartAuxControl.Controls.Add(this.horizontalDividerStartAuxOut, 2, 1);
            this.apTableLayoutPanelStartAuxControl.Name = "apTableLayoutPanelStartAuxControl";
            // 
            // auxSwitchControlInitialState
            // 
            this.auxSwitchControlInitialState.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.auxSwitchControlInitialState.BackColor = System.Drawing.Color.Transparent;
            this.helpContextProvider1.SetContextId(this.auxSwitchControlInitialState, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.auxSwitchControlInitialState, "auxSwitchControlInitialState");
            this.auxSwitchControlInitialState.Name = "auxSwitchControlInitialState";
            // 
            // labelInitialState
            // 
            resources.ApplyResources(this.labelInitialState, "labelInitialState");
            this.helpContextProvider1.SetContextId(this.labelInitialState, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelInitialState.Name = "labelInitialState";
            // 
            // auxSwitchControlStartSequence
            // 
            this.auxSwitchControlStartSequence.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.auxSwitchControlStartSequence.BackColor = System.Drawing.Color.Transparent;
            this.helpContextProvider1.SetContextId(this.auxSwitchControlStartSequence, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.auxSwitchControlStartSequence, "auxSwitchControlStartSequence");
            this.auxSwitchControlStartSequence.Name = "auxSwitchControlStartSequence";
            // 
            // settingCheckBoxStartSequenceOnGPI
            // 
            resources.ApplyResources(this.settingCheckBoxStartSequenceOnGPI, "settingCheckBoxStartSequenceOnGPI");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxStartSequenceOnGPI, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxStartSequenceOnGPI.Name = "settingCheckBoxStartSequenceOnGPI";
            this.settingCheckBoxStartSequenceOnGPI.Setting = null;
            this.settingCheckBoxStartSequenceOnGPI.UseVisualStyleBackColor = true;
            // 
            // labelStartAuxIn
            // 
            resources.ApplyResources(this.labelStartAuxIn, "labelStartAuxIn");
            this.helpContextProvider1.SetContextId(this.labelStartAuxIn, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelStartAuxIn.Name = "labelStartAuxIn";
            // 
            // labelStartAuxOut
            // 
            resources.ApplyResources(this.labelStartAuxOut, "labelStartAuxOut");
            this.helpContextProvider1.SetContextId(this.labelStartAuxOut, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelStartAuxOut.Name = "labelStartAuxOut";
            // 
            // horizontalDividerStartAuxIn
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDividerStartAuxIn, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerStartAuxIn, "horizontalDividerStartAuxIn");
            this.horizontalDividerStartAuxIn.Label = null;
            this.horizontalDividerStartAuxIn.Name = "horizontalDividerStartAuxIn";
            this.horizontalDividerStartAuxIn.TabStop = false;
            // 
            // horizontalDividerStartAuxOut
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDividerStartAuxOut, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerStartAuxOut, "horizontalDividerStartAuxOut");
            this.horizontalDividerStartAuxOut.Label = null;
            this.horizontalDividerStartAuxOut.Name = "horizontalDividerStartAuxOut";
            this.horizontalDividerStartAuxOut.TabStop = false;
            // 
            // tabPageEnd
            // 
            this.helpContextProvider1.SetContextId(this.tabPageEnd, DalleVex.FenmeVio.UserModel.HelpContextId.SequenceAuxControlSettings_End);
            this.tabPageEnd.Controls.Add(this.apTableLayoutPanelEndAuxControl);
            this.tabPageEnd.Controls.Add(this.apTableLayoutPanelEnd);
            resources.ApplyResources(this.tabPageEnd, "tabPageEnd");
            this.tabPageEnd.Name = "tabPageEnd";
            this.tabPageEnd.UseVisualStyleBackColor = true;
            // 
            // apTableLayoutPanelEndAuxControl
            // 
            resources.ApplyResources(this.apTableLayoutPanelEndAuxControl, "apTableLayoutPanelEndAuxControl");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelEndAuxControl, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelEndAuxControl.Controls.Add(this.auxSwitchControlAborted, 0, 6);
            this.apTableLayoutPanelEndAuxControl.Controls.Add(this.labelSequenceCancelled, 0, 5);
            this.apTableLayoutPanelEndAuxControl.Controls.Add(this.labelEndAuxControlOut, 0, 0);
            this.apTableLayoutPanelEndAuxControl.Controls.Add(this.labelAnyFailed, 2, 2);
            this.apTableLayoutPanelEndAuxControl.Controls.Add(this.auxSwitchControlFailed, 2, 3);
            this.apTableLayoutPanelEndAuxControl.Controls.Add(this.horizontalDividerEndAuxOut, 0, 1);
            this.apTableLayoutPanelEndAuxControl.Controls.Add(this.auxSwitchControlPassed, 0, 3);
            this.apTableLayoutPanelEndAuxControl.Controls.Add(this.labelAllPassed, 0, 2);
            this.apTableLayoutPanelEndAuxControl.Name = "apTableLayoutPanelEndAuxControl";
            // 
            // auxSwitchControlAborted
            // 
            this.auxSwitchControlAborted.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.auxSwitchControlAborted.BackColor = System.Drawing.Color.Transparent;
            this.helpContextProvider1.SetContextId(this.auxSwitchControlAborted, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.auxSwitchControlAborted, "auxSwitchControlAborted");
            this.auxSwitchControlAborted.Name = "auxSwitchControlAborted";
            // 
            // labelSequenceCancelled
            // 
            resources.ApplyResources(this.labelSequenceCancelled, "labelSequenceCancelled");
            this.helpContextProvider1.SetContextId(this.labelSequenceCancelled, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelSequenceCancelled.Name = "labelSequenceCancelled";
            // 
            // labelEndAuxControlOut
            // 
            resources.ApplyResources(this.labelEndAuxControlOut, "labelEndAuxControlOut");
            this.apTableLayoutPanelEndAuxControl.SetColumnSpan(this.labelEndAuxControlOut, 3);
            this.helpContextProvider1.SetContextId(this.labelEndAuxControlOut, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelEndAuxControlOut.Name = "labelEndAuxControlOut";
            // 
            // labelAnyFailed
            // 
            resources.ApplyResources(this.labelAnyFailed, "labelAnyFailed");
            this.helpContextProvider1.SetContextId(this.labelAnyFailed, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelAnyFailed.Name = "labelAnyFailed";
            // 
            // auxSwitchControlFailed
            // 
            this.auxSwitchControlFailed.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.auxSwitchControlFailed.BackColor = System.Drawing.Color.Transparent;
            this.helpContextProvider1.SetContextId(this.auxSwitchControlFailed, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.auxSwitchControlFailed, "auxSwitchControlFailed");
            this.auxSwitchControlFailed.Name = "auxSwitchControlFailed";
            // 
            // horizontalDividerEndAuxOut
            // 
            this.apTableLayoutPanelEndAuxControl.SetColumnSpan(this.horizontalDividerEndAuxOut, 3);
            this.helpContextProvider1.SetContextId(this.horizontalDividerEndAuxOut, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerEndAuxOut, "horizontalDividerEndAuxOut");
            this.horizontalDividerEndAuxOut.Label = null;
            this.horizontalDividerEndAuxOut.Name = "horizontalDividerEndAuxOut";
            this.horizontalDividerEndAuxOut.TabStop = false;
            // 
            // auxSwitchControlPassed
            // 
            this.auxSwitchControlPassed.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.auxSwitchControlPassed.BackColor = System.Drawing.Color.Transparent;
            this.helpContextProvider1.SetContextId(this.auxSwitchControlPassed, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.auxSwitchControlPassed, "auxSwitchControlPassed");
            this.auxSwitchControlPassed.Name = "auxSwitchControlPassed";
            // 
            // labelAllPassed
            // 
            resources.ApplyResources(this.labelAllPassed, "labelAllPassed");
            this.helpContextProvider1.SetContextId(this.labelAllPassed, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelAllPassed.Name = "labelAllPassed";
            // 
            // apTableLayoutPanelEnd
            // 
            resources.ApplyResources(this.apTableLayoutPanelEnd, "apTableLayoutPanelEnd");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelEnd, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelEnd.Name = "apTableLayoutPanelEnd";
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // SequenceAuxControlSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SequenceAuxControlSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tabControl1.ResumeLayout(false);
            this.tabPageStart.ResumeLayout(false);
            this.tabPageStart.PerformLayout();
            this.apTableLayoutPanelStartAuxControl.ResumeLayout(false);
            this.apTableLayoutPanelStartAuxControl.PerformLayout();
            this.tabPageEnd.ResumeLayout(false);
            this.tabPageEnd.PerformLayout();
            this.apTableLayoutPanelEndAuxControl.ResumeLayout(false);
            this.apTableLayoutPanelEndAuxControl.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
