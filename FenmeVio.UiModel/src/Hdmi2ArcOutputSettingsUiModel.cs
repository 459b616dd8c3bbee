/*
 * Exposes the bit depth, dither, sample rate and transmitter negotiation settings of an HDMI ARC
 * output directly from the settings object. It also offers a command that has the signal path
 * editor open the transmit-side CEC dialog for the HDMI ARC output connector.
 */
using FenmeVio.UiModel.Commands;
using System.Windows.Input;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.API;

namespace FenmeVio.UiModel
{
	public class Hdmi2ArcOutputSettingsUiModel : ConnectorUiModel
	{
		private readonly Hdmi2ArcOutputSettings settings;
		private readonly BasicCommand showCec;
		private readonly ISignalPathSetupEditor editor;

		public IntSetting BitDepthSetting => settings.OutputBitDepthSetting;
		public BoolSetting OutputDitherSetting => settings.OutputDitherSetting;

		public DoubleSetting SampleRateSetting => settings.OutputSampleRateSetting;

		public IEnumSetting<ArcTransmitterNegotiation> TransmitterSetting => settings.TransmitterStateSetting;

		public ICommand ShowCec => showCec;

		public Hdmi2ArcOutputSettingsUiModel(Hdmi2ArcOutputSettings settings, ISignalPathSetupEditor editor)
		{
			this.settings = settings;
			this.editor = editor;

			// The can-execute delegate returns true, so the CEC command is never disabled.
			showCec = new BasicCommand(ShowCecDialog, () => true);
		}

		private void ShowCecDialog()
		{
			editor.ShowTxCecDialog(OutputConnectorType.HdmiArcOut);
		}
	}
}
