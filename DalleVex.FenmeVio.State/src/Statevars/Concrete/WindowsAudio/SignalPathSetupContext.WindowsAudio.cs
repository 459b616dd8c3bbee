/*
 * Gives each signal path setup its own Windows audio input and output kinds, made together with
 * the setup.
 */
namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        public WindowsAudioInputKind WindowsAudioInput { get; } = new WindowsAudioInputKind();

        public WindowsAudioOutputKind WindowsAudioOutput { get; } = new WindowsAudioOutputKind();
    }
}
