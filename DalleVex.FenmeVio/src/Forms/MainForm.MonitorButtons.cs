/*
 * Menu and toolbar handlers for the main window. They pass each command to the project UI model, a
 * dialog, the active view, the shared statebase in OmManager, or one of the TelviRix monitors. The
 * start and stop menu items are handed to the active view, which works out what each does. Each
 * monitor button docks its monitor in sequence mode and undocks it in any other mode. Dispose
 * tears down the window's components, the UI model and the project.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.API.Internal;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Components;
using DalleVex.Core;




namespace DalleVex.FenmeVio.Forms
{
	// The program has a namespace DalleVex.FenmeVio.Application of its own; inside this namespace the alias is found first.
	using Application = System.Windows.Forms.Application;

	internal partial class MainForm : Form, IStatusBar, IMenuBar, IToolBar, IInvoker
	{
		private void projectSequencePropertiesToolStripMenuItem_Click( object sender, EventArgs e )
		{
			ProjectUiModel.ShowSequencePropertiesDialog();
		}

		private void sequencePropertiesToolStripMenuItem_Click( object sender, EventArgs e )
		{
			using( ProjectSettingsDialog dlg = new ProjectSettingsDialog( Project ) )
			{
				dlg.ShowDialog( this );
			}
		}

		private void addSignalPathToolStripMenuItem_Click( object sender, EventArgs e )
		{
			TelviRix.AddSignalPath();
		}

		private void deleteSequenceStepToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// The direct cast means this item only works while a SequenceView is active; any other
			// view type makes the cast throw InvalidCastException.
			var sequenceView = ((SequenceView) _activeView);
			sequenceView.DeleteSelectedItem(false);
		}

		private void deleteUncheckedSequenceStepsToolStripMenuItem_Click( object sender, EventArgs e )
		{
			var sequenceView = ((SequenceView)_activeView);
			sequenceView.DeleteUcheckedSequenceSteps();
		}

		private void customXYGraphToolStripMenuItem_Click( object sender, EventArgs e )
		{
			ResultCollection resultCollection = Project.ActiveMeasurement.ResultCollection;
			// The new result is added to the active measurement's collection first, then its
			// properties dialog is opened on that same object.
			ResultBase resultObject = (ResultBase) resultCollection.Add( MeasurementResultType.CustomXYResult );
			DialogService.Instance.ShowDerivedResultPropertiesDialog( resultObject, true );
		}

		private void customBarGraphToolStripMenuItem_Click( object sender, EventArgs e )
		{
			ResultCollection resultCollection = Project.ActiveMeasurement.ResultCollection;
			ResultBase resultObject = (ResultBase) resultCollection.Add( MeasurementResultType.CustomMeterResult );
			DialogService.Instance.ShowDerivedResultPropertiesDialog( resultObject, true );
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Both items are enabled before the base class dispatches shortcut keys, because a
			// disabled ToolStripMenuItem does not respond to its shortcut.
			this.stopMeasurementToolStripMenuItem.Enabled = true;
			this.startMeasurementToolStripMenuItem.Enabled = true;
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void startMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// With no active view the click does nothing; otherwise the view receives both items.
			this._activeView?.OnStartMenuClick(this.startMeasurementToolStripMenuItem, this.stopMeasurementToolStripMenuItem);
		}

		private void stopMeasurementToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this._activeView?.OnStopMenuClick(this.startMeasurementToolStripMenuItem, this.stopMeasurementToolStripMenuItem);
		}

		private void analyzeFilesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			_activeView?.OnAnalyzeMenuClick();
		}

		private void hideMeasurementNavigatorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// This inverts the current navigator visibility rather than forcing it on or off, so
			// it behaves exactly like the matching show item.
			OmManager.Instance.Statebase.SetNavigatorVisible(!OmManager.Instance.Statebase.NavigatorVisible.Value);
		}

		private void showMeasurementNavigatorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The same toggle as the hide item, so which of the two is clicked does not matter.
			OmManager.Instance.Statebase.SetNavigatorVisible(!OmManager.Instance.Statebase.NavigatorVisible.Value);
		}

		private void hideSelectorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetFilmstripVisible(hideSelectorToolStripMenuItem.Text, false);
		}

		private void showSelectorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetFilmstripVisible(showSelectorToolStripMenuItem.Text, true);
		}

		private void SetFilmstripVisible(string text, bool visible)
		{
			using (ShowHideFilmstripDialog dlg = new ShowHideFilmstripDialog())
			{
				// Ampersand mnemonic markers are stripped for display, so a menu text like "&Hide"
				// is shown as "Hide".
				dlg.ShowHide = text.Replace("&", "");
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// Changes are gathered into one list so they can be committed together in a
					// single call.
					var changes = new List<Om.StatebaseServices.StatebaseChange>();
					if (dlg.SetDefault)
					{
						// The project-default change is added only when the user asked to make
						// this the default, and it comes before the statebase changes.
						Project.ProjectSettingsInternal.GetFilmstripVisibleChange(visible, changes);
					}

					// The dialog's all-measurements choice decides how widely the statebase
					// applies the change.
					OmManager.Instance.Statebase.GetFilmstripVisibleChanges(visible, dlg.AllMeasurements, changes);
					OmManager.Instance.CommitMultipleChanges(changes, false);
				}
			}
		}

		/// <summary>
		/// This is re-evaluated on every click, so each button follows the current operating mode.
		/// </summary>
		private bool IsSequenceMode => Project.OperatingMode == TelviRixOperatingMode.SequenceMode;

		private void toolStripButtonAuxControl_Click( object sender, EventArgs e )
		{
			// In sequence mode the monitor is docked; in any other mode it is undocked. The
			// monitor buttons below follow the same pattern.
			if (IsSequenceMode)
			{
				TelviRix.AuxControlMonitor.Dock();
			}
			else
			{
				TelviRix.AuxControlMonitor.Undock();
			}
		}

		private void toolStripButtonStatusBitsMonitor_Click( object sender, EventArgs e )
		{
			if (IsSequenceMode)
			{
				TelviRix.StatusBitsMonitor.Dock();
			}
			else
			{
				TelviRix.StatusBitsMonitor.Undock();
			}
		}

		private void toolStripButtonHdmiAudioInfoFramesMonitor_Click( object sender, EventArgs e )
		{
			if (IsSequenceMode)
			{
				TelviRix.HdmiAudioInfoFramesMonitor.Dock();
			}
			else
			{
				TelviRix.HdmiAudioInfoFramesMonitor.Undock();
			}
		}

		private void toolStripButtonBluetoothMonitor_Click( object sender, EventArgs e )
		{
			if (IsSequenceMode)
			{
				TelviRix.BluetoothMonitor.Dock();
			}
			else
			{
				TelviRix.BluetoothMonitor.Undock();
			}
		}

		private void toolStripButtonBt5Monitor_Click( object sender, EventArgs e )
		{
			if (IsSequenceMode)
			{
				TelviRix.Bluetooth5Monitor.Dock();
			}
			else
			{
				TelviRix.Bluetooth5Monitor.Undock();
			}
		}

		private void toolStripButtonPdmMonitor_Click( object sender, EventArgs e )
		{
			// Only show PDM OR PDM16. Not both.
			if (OmManager.Instance.HardwareInfo.IsPdmPresent)
			{
				if (IsSequenceMode)
				{
					TelviRix.PdmMonitor.Dock();
				}
				else
				{
					TelviRix.PdmMonitor.Undock();
				}
			}
			else
			{
				if (IsSequenceMode)
				{
					TelviRix.Pdm16Monitor.Dock();
				}
				else
				{
					TelviRix.Pdm16Monitor.Undock();
				}
			}
		}

		private void toolStripButtonSerialRefClock_Click( object sender, EventArgs e )
		{
			if (IsSequenceMode)
			{
				TelviRix.DigitalSerialMonitor.Dock();
			}
			else
			{
				TelviRix.DigitalSerialMonitor.Undock();
			}
		}

		private void toolStripButtonAnalogMonitor_Click(object sender, EventArgs e)
		{
			if (IsSequenceMode)
			{
				TelviRix.AnalogOutputMonitor.Dock();
			}
			else
			{
				TelviRix.AnalogOutputMonitor.Undock();
			}
		}

		private void toolStripDropDownButtonMode_DropDownOpening(object sender, EventArgs e)
		{
			apToolStrip1.Focus();
		}

		protected override void Dispose( bool disposing )
		{
			// The flag makes a second Dispose call a no-op.
			if( !disposed )
			{
				try
				{
					// Managed teardown runs only on an explicit Dispose, not from a finalizer.
					if( disposing )
					{
						if( components != null )
						{
							components.Dispose();
						}

						FrameOfReference<Pair<WindowWrapper, bool>>.Pop();
						// The UI model is released before the project, and both fields are then
						// nulled so later code sees null rather than a disposed object.
						ProjectUiModel?.Dispose();
						ProjectUiModel = null;
						if( Project != null )
						{
							Project.Dispose();
							Project = null;
						}
					}

					// The flag is set inside the try, so if any earlier step throws, the form
					// stays marked as not disposed, while the finally block still runs
					// base.Dispose.
					disposed = true;
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
		}
	}
}
