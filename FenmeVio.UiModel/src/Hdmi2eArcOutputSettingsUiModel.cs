/*
 * Backs the HDMI eARC output settings view. Audio format, bit depth, dither and sample rate come
 * straight from the settings object, and a command saves capability data structure data to a file
 * the user chooses. The command's enabled state follows the settings' HasCdsData and is
 * re-evaluated on each CdsDataChanged event until Dispose detaches the handler.
 */
using FenmeVio.UiModel.Commands;
using System;
using System.Windows.Input;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Common;
using DalleVex.API;

namespace FenmeVio.UiModel
{
	public class Hdmi2eArcOutputSettingsUiModel : ConnectorUiModel
	{
		private Hdmi2EArcOutputSettings settings;
		readonly BasicCommand _saveCdsCommand;

		public EnumSetting<EArcAudioFormat> AudioFormatSetting => settings.AudioFormatSetting;

		public IntSetting BitDepthSetting => settings.OutputBitDepthSetting;

		public BoolSetting OutputDitherSetting => settings.OutputDitherSetting;

		public DoubleSetting SampleRateSetting => settings.OutputSampleRateSetting;

		public ICommand SaveCdsCommand => _saveCdsCommand;

		public Hdmi2eArcOutputSettingsUiModel(Hdmi2EArcOutputSettings settings)
		{
			this.settings = settings;
			_saveCdsCommand = new BasicCommand(SaveCds, SaveCdsCommandActive);
			this.settings.CdsDataChanged += CdsData_ValueChanged;
		}
		private bool SaveCdsCommandActive()
		{
			return InvokeServices.DoInvoke(() => settings.HasCdsData);
		}

		private void SaveCds()
		{
			var sfd = new Microsoft.Win32.SaveFileDialog()
			{
				DefaultExt = "bin",
				Filter = "Binary files (*.bin)|*.bin|All files (*.*)|*.*"
			};

			var result = sfd.ShowDialog();
			// Only an explicit true from ShowDialog saves; writing the file is left to the
			// settings object.
			if (result == true)
			{
				settings.SaveCds(sfd.FileName);
			}
		}

		private void CdsData_ValueChanged(object sender, EventArgs e)
		{
			_saveCdsCommand.RaiseCanExecuteChanged();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// Needed because Dispose sets the field to null, so a second call does not touch a
			// null reference.
			if (settings != null)
			{
				settings.CdsDataChanged -= CdsData_ValueChanged;
			}
			settings = null;
		}
	}
}
