/*
 * Exposes the bit depth, frequency scaling and fixed sample rate settings of an HDMI ARC input
 * directly from the underlying settings object. It also offers a command that asks the signal path
 * editor to open the receive-side CEC dialog for the HDMI ARC input connector.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using FenmeVio.UiModel.Commands;
using System.Windows.Input;

namespace FenmeVio.UiModel
{
	public class Hdmi2ArcInputSettingsUiModel : ConnectorUiModel
	{
		private readonly Hdmi2ArcInputSettings settings;
		private readonly BasicCommand showCec;
		private readonly ISignalPathSetupEditor editor;

		public IntSetting BitDepthSetting => settings.DigitalInputBitDepthSetting;

		public IEnumSetting<InputFrequencyScalingType> ScaleFreqSetting => settings.InputFrequencyScalingTypeSetting;

		public IDoubleSetting FixedRateSetting => settings.FixedInputSampleRateSetting;

		public ICommand ShowCec => showCec;

		public Hdmi2ArcInputSettingsUiModel(Hdmi2ArcInputSettings settings, ISignalPathSetupEditor editor)
		{
			this.settings = settings;
			this.editor = editor;
			// The can-execute delegate returns true, so the CEC command is always enabled.
			showCec = new BasicCommand(ShowCecDialog, () => true);
		}

		private void ShowCecDialog()
		{
			editor.ShowRxCecDialog(InputConnectorType.HdmiArc);
		}
	}
}
