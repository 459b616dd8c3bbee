/*
 * Shows a generated file settings object's folder, file name, replace, audio type and bit depth
 * settings through the shared save dialog base without attaching any work to accept or cancel.
 * Both commands are always enabled but do nothing, and the model never reports changes or errors.
 */
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;

namespace FenmeVio.UiModel
{
    public class SaveWaveFileSettingsUiModel : SaveDataToWavUiModel
    {
        public SaveWaveFileSettingsUiModel(GeneratedFileSettings settings) : base(settings.FolderNameSetting, settings.FileNameSetting, settings.ReplaceFileSetting, settings.RecordedAudioTypeSetting, settings.BitDepthSetting)
        {
        }

        protected override void OnAccept()
        {

        }

        protected override bool IsAcceptEnabled()
        {
            return true;
        }

        /// <summary>
        /// Unlike the chirp waveform model, nothing is cached or restored, so cancelling does not
        /// undo edits made through the bound settings.
        /// </summary>
        protected override void OnCancel()
        {
        }

        protected override bool IsCancelEnabled()
        {
            return true;
        }

        public override bool HasChanges
        {
            get { return false; }
        }

        public override bool HasError
        {
            get { return false; }
        }
    }
}
