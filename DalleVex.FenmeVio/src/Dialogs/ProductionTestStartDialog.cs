/*
 * A WinForms dialog hosts a WPF prompt control that lists sequence groups and lets the operator
 * start one, either through a command or when the GPI input value changes. The constructor
 * subscribes to the project's ProductionTestSequenceStarting event and the GPI change event.
 * UnsubscribeProjectEvents and Dispose remove those subscriptions again. Starting a group hides
 * the dialog and runs the project. Afterwards the dialog closes or is shown again, depending on
 * the lock, exit and progress-dialog state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.Components.WPF;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
	internal class ProductionTestStartDialog : ProductionTestBaseDialog
	{
		private ISequenceSettings _sequenceToRun;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Integration.ElementHost elementHost1;
		private ProductionTestPromptControl productionTestPromptControl1;

		public ProductionTestStartDialog(ProjectFile project)
			: base(project)
		{
			InitializeComponent();
			Project.ProductionTestSequenceStarting += ProjectOnProductionTestSequenceStarting;
			((ProductionTestPromptControl) elementHost1.Child).DataContext = this;
			OmManager.Instance.GpiValueChanged += GpiData_ValueChanged;
		}

		private void ProjectOnProductionTestSequenceStarting(object sender,
			ProjectFile.ProductionTestStartingEventArgs args)
		{
			// A sequence supplied by the event runs directly and the dialog then closes. Otherwise
			// a modal progress dialog is shown, unless MaybeStartSequence returns true.
			if (args.SequenceToRun != null)
			{
				RunSequenceGroupAndReturn(args.SequenceToRun);
			}
			else if (!ProductionTestProgressDialog.MaybeStartSequence())
			{
				// The third argument tells the progress dialog whether a sequence supplied by the
				// event is currently running.
				using (var progressDialog = new ProductionTestProgressDialog(Project, args.StartSequence, _sequenceToRun != null))
				{
					progressDialog.ShowModalAndThrowExceptions(this);
				}
			}
		}

		protected override void UnsubscribeProjectEvents()
		{
			if (Project != null)
			{
				OmManager.Instance.GpiValueChanged -= GpiData_ValueChanged;
			}
			base.UnsubscribeProjectEvents();
		}

		private void GpiData_ValueChanged(object sender, EventArgs e)
		{
			foreach (SequenceGroup sg in Project.SequenceCollection)
			{
				// Demo mode, a group without aux-in start enabled, or a sequence that is already
				// running skips the GPI check for that group.
				if (!OmManager.Instance.IsDemoMode &&
					sg.StartAuxControlSettings.StartSequenceOnAuxControlIn &&
					!Project.Sequencer.SequenceRunning.Value)
				{
					if (AuxControlExtensions.CallFunctionOnGpiReading((IAuxControlState) sg.StartSettings.AuxInSettings,
						() => RunSequenceGroup(new ActionOption(sg, sg.IsDefault)),
						(byte) OmManager.Instance.GpiValue))
					{
						// Stops at the first group for which the call returns true, so one GPI
						// change is checked against groups in collection order.
						break;
					}
				}
			}
		}

		private void RunSequenceGroup(object parameter)
		{
			var actionOption = (ActionOption) parameter;
			actionOption.Sequence.Activate();
			if (Project.Sequences[actionOption.Label].RequiresPassword)
			{
				using (var unlockDialog = new UnlockProjectDialog(true))
				{
					// If the password prompt is not confirmed, nothing runs and the dialog stays
					// as it is.
					if (unlockDialog.ShowDialog(Owner) != DialogResult.OK)
					{
						return;
					}
				}
			}
			try
			{
				Hide();
				Project.Sequences.Activate(actionOption.Label);
				Project.Run();
			}
			finally
			{
				// If the project is unlocked, the dialog closes with OK. If the project is
				// exiting, it closes with Abort. Otherwise the dialog is shown again, unless a
				// progress dialog is visible.
				if (!Project.IsLocked)
				{
					DialogResult = DialogResult.OK;
					Close();
				}
				else if (Project.Exiting)
				{
					DialogResult = DialogResult.Abort;
					Close();
				}
				else if (!ProductionTestProgressDialog.IsProgressDialogVisible)
				{
					Show();
				}
			}
		}

		private void RunSequenceGroupAndReturn(ISequenceSettings sequence)
		{
			_sequenceToRun = sequence;
			sequence.Activate();
			try
			{
				Project.Run();
			}
			finally
			{
				// Close runs in finally, so it happens even if Run throws. _sequenceToRun is
				// cleared only after Close, so OnFormClosing still sees it set and skips the
				// confirmation prompt.
				Close();
				_sequenceToRun = null;
			}
		}

		public IEnumerable<ActionOption> Actions
		{
			get
			{
				var sequenceCollection = Project.SequenceCollection;
				foreach (SequenceGroup sg in sequenceCollection)
				{
					// Only groups that have at least one checked measurement are offered.
					if (OmManager.Instance.Statebase.Sequencer.HasCheckedMeasurements(sg.Index))
					{
						yield return new ActionOption(sg, sg.IsDefault)
						{
							Run = new BasicCommand(RunSequenceGroup)
						};
					}
				}
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// On a Cancel close outside project closing, the user is asked whether to close the
			// application. Yes turns the result into Abort, and No cancels the close. While an
			// event-supplied sequence runs, no prompt appears.
			if (DialogResult == DialogResult.Cancel && !InstanceMgr.MainForm.IsProjectClosing && Project != null)
			{
				if (_sequenceToRun == null && MessageBox.Show(Owner,
					Resources.ConfirmCloseApplication,
					Resources.CloseApplicationTitle,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
				{
					DialogResult = DialogResult.Abort;
				}
				else if (_sequenceToRun == null)
				{
					e.Cancel = true;
				}
			}
			base.OnFormClosing(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (Project != null)
				{
					// This matches the subscription made in the constructor.
					Project.ProductionTestSequenceStarting -= ProjectOnProductionTestSequenceStarting;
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
			var resources = new System.ComponentModel.ComponentResourceManager(typeof (ProductionTestStartDialog));
			elementHost1 = new System.Windows.Forms.Integration.ElementHost();
			productionTestPromptControl1 = new ProductionTestPromptControl();
			SuspendLayout();
			// 
			// elementHost1
			// 
			resources.ApplyResources(elementHost1, "elementHost1");
			elementHost1.Name = "elementHost1";
			elementHost1.Child = productionTestPromptControl1;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(elementHost1);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ProductionTestStartDialog";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
