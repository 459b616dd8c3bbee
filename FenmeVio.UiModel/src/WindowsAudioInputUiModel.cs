using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the Windows audio input connector: the recording device, its format and its channel map.
    /// </summary>
    public class WindowsAudioInputUiModel : WindowsAudioBaseUiModel
    {
        public WindowsAudioInputUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
            : base(setup.WindowsAudioInputSettings, WindowsAudioInputSettings.MaxNumChannels, editor)
        {
        }
    }
}
