/*
 * Backs the HDMI output settings view. Audio, video, CEC and encryption settings come straight
 * from the settings object. EDID data and status sources are taken from the state base of
 * OmManager.Instance at construction. A change in EDID status re-evaluates the save command and
 * announces Warning and HasWarning again. Saving writes the current EDID bytes to a file the user
 * picks, and a second command asks the editor to show the status bits dialog. Dispose unhooks the
 * status handler and disposes the save command.
 */
using FenmeVio.UiModel.Commands;
using System;
using System.IO;
using System.Windows.Input;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.State;
using DalleVex.Common;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
	public class Hdmi2OutputSettingsUiModel : ConnectorUiModel, Common.IWarningProvider
	{
		private readonly Hdmi2OutputSettings settings;
		readonly BasicCommand _saveEdidCommand;
		private ICustomKind_ReadOnly<byte[]> _edidDataSource;
		private IEnumKind_ReadOnly<EdidStatus> _edidStatusSource;
		private readonly ISignalPathSetupEditor _editor;
		readonly BasicCommand _showStatusUserBits;

		/// <summary>
		/// Empty when the status is Valid; any other status becomes its resource text, which makes
		/// HasWarning true if that text contains non-whitespace characters.
		/// </summary>
		public string Warning => InvokeServices.DoInvoke(() => _edidStatusSource.Value == EdidStatus.Valid ? string.Empty : DalleVex.Core.ResourceService.GetString(_edidStatusSource.Value));

		public bool HasWarning => !string.IsNullOrWhiteSpace(Warning);

		public EnumSetting<HdmiAudioFormat> AudioFormatSetting => settings.AudioFormatSetting;

		public IntSetting OutputBitDepthSetting => settings.OutputBitDepthSetting;

		public BoolSetting OutputDitherSetting => settings.OutputDitherSetting;

		public EnumSetting<HdmiColorDepth> VideoColorDepthSetting => settings.ColorDepthSetting;

		public EnumSetting<HdmiVideoResolution> VideoResolutionSetting => settings.VideoResolutionSetting;

		public EnumSetting<HdmiFrameRate> VideoFrameRateSetting => settings.FrameRateSetting;

		public BoolSetting PassThroughSetting => settings.PassThroughSetting;

		public DoubleSetting SampleRateSetting => settings.OutputSampleRateSetting;

		public BoolSetting EnableHdcpEncryptionSetting => settings.EnableHdcpEncryptionSetting;

		public ICommand SaveEdidCommand => _saveEdidCommand;

		private bool SaveEdidCommandActive()
		{

			// Enabled only while EDID bytes exist; the null-conditional also covers the source
			// after Dispose has cleared it.
			return InvokeServices.DoInvoke(() => _edidDataSource?.Value != null);
		}

		private void SaveEdid()
		{
			var sfd = new Microsoft.Win32.SaveFileDialog();
			sfd.DefaultExt = "bin";
			sfd.Filter = "Binary files (*.bin)|*.bin|All files (*.*)|*.*";

			var result = sfd.ShowDialog();
			// ShowDialog returns a nullable bool; only an explicit true writes the file, while
			// false or null skips the write.
			if (result == true)
			{
				File.WriteAllBytes(sfd.FileName, _edidDataSource.Value);
			}
		}

		/// <summary>
		/// Only the status source is subscribed, so this handler is the only path that refreshes
		/// the save command and the warning.
		/// </summary>
		private void OnEdidSourceChanged(object sender, EventArgs e)
		{
			_saveEdidCommand.RaiseCanExecuteChanged();
			RaisePropertyChanged(nameof(Warning));
			RaisePropertyChanged(nameof(HasWarning));
		}

		public EnumSetting<CecDeviceType> CecLogicalAddressSetting => settings.CecLogicalAddressSetting;

		public ICommand ShowStatusUserBits => _showStatusUserBits;

		private void ShowStatusBits()
		{
			_editor.ShowStatusBitsAndInfoFramesDialog();
		}

		public Hdmi2OutputSettingsUiModel(Hdmi2OutputSettings settings, ISignalPathSetupEditor editor)
		{
			this.settings = settings;
			_editor = editor;
			_saveEdidCommand = new BasicCommand(SaveEdid, SaveEdidCommandActive);

			_edidDataSource = OmManager.Instance.Statebase.EdidDataSource;
			_edidStatusSource = OmManager.Instance.Statebase.EdidStatusSource;
			_edidStatusSource.ValueChanged += OnEdidSourceChanged;

			_showStatusUserBits = new BasicCommand(ShowStatusBits, () => true);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				_edidDataSource = null;
				if (_edidStatusSource != null)
					_edidStatusSource.ValueChanged -= OnEdidSourceChanged;
				_edidStatusSource = null;
				_saveEdidCommand.Dispose();
			}
		}
	}
}
