using System;
using System.Reactive.Subjects;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the Windows audio output: the device, its format (chosen in the editor's
    /// format window) and channel map (WindowsAudioBaseUiModel), the output scaling and dither.
    /// </summary>
    public class WindowsAudioOutputUiModel : WindowsAudioBaseUiModel
    {
        private WindowsAudioOutputSettings _settings;

        public WindowsAudioOutputUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
            : base(setup.WindowsAudioOutputSettings, WindowsAudioOutputSettings.MaxNumChannels, editor)
        {
            _settings = setup.WindowsAudioOutputSettings;
        }

        public EnumSetting<WindowsAudioScalingMode> OutputScalingSetting => _settings.OutputScalingSetting;

        public DoubleSetting OutputScalingFactorSetting => _settings.OutputScalingFactorSetting;

        public BoolSetting DitherSetting => _settings.DitherSetting;
    }
}
