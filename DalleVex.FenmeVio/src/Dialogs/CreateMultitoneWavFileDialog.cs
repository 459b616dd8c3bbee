/*
 * Lets the user pick a duration and bit depth, then writes the multitone signal to a WAV file. The
 * duration text box edits _duration through a setting whose values pass through ValidateDuration.
 * Clicking OK opens the save dialog and exports. If the save dialog is cancelled or the export
 * throws, the dialog stays open. Window placement is restored on load and saved on close.
 */
using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs
{
	internal partial class CreateMultitoneWavFileDialog : Form
	{
		private readonly MultitoneDefinitionKnownSignal multitone;
		private readonly DisconnectedDoubleSetting durationSetting;

		private double _duration;

		public CreateMultitoneWavFileDialog(MultitoneDefinitionKnownSignal multitone)
		{
			InitializeComponent();

			// This must be assigned before ValidateDuration runs, because that method reads the
			// signal's sample rate and length.
			this.multitone = multitone;

			// The default of 1.0 second is validated like typed input, so it starts within the
			// signal's export limits.
			this._duration = ValidateDuration(1.0);

			// The getter and setter lambdas both target _duration, so text box edits reach the
			// value buttonOK_Click exports.
			durationSetting = new DisconnectedDoubleSetting(() => this._duration, (double d) => this._duration = d, () => true, ValidateDuration, Unit.Seconds, Unit.Seconds, OmManager.Instance.ActiveSignalPath.SignalPathSetup.UnitReferences, false);
			settingTextBoxDuration.Setting = durationSetting;

			Common.Controls.Utility.InitializeFileDialogFilter(saveFileDialog1, ResourceService.GetString(FileFilter.SignalFiles));

			Common.Controls.Utility.LoadComboBox<WavExportBitDepth>(comboBoxBitDepth, IncludeValue, null);
		}

		private bool IncludeValue(Enum arg)
		{
			// Bit24 is left out of the combo box list.
			if((WavExportBitDepth)arg == WavExportBitDepth.Bit24)
			{
				return false;
			}

			return true;
		}

		private double ValidateDuration(double proposed)
		{
			return MultitoneSignal.ValidateExportDuration(proposed, multitone.SampleRate, multitone.Length);
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			try
			{
				var res = saveFileDialog1.ShowDialog();
				if(res == DialogResult.OK)
				{
					var bitDepth = (WavExportBitDepth)comboBoxBitDepth.SelectedIndex;
					multitone.ExportWav(saveFileDialog1.FileName, bitDepth, this._duration);
				}
				else
				{
					// buttonOK carries DialogResult.OK, so the form would close; resetting to None
					// keeps it open after a cancelled save.
					base.DialogResult = DialogResult.None;
				}
			}
			catch(APException err)
			{
				ErrorService.ReportError(err, false);
				// The error is reported, and the form stays open so the user can retry.
				this.DialogResult = DialogResult.None;
			}
			catch(Exception err)
			{
				ErrorService.ReportError(ApiExtensions.MakeException(APError.UnexpectedException, err), false);
				this.DialogResult = DialogResult.None;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			WindowUtilities.RestoreWindowPreferences(this, this.Name);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.Session);
			base.OnFormClosed(e);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
