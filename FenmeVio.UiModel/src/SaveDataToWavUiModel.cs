/*
 * Shared base for dialogs that save audio to a file. It holds the folder, file name, replace,
 * audio type and bit depth settings and wraps four actions as commands: accept, cancel, browse and
 * use-variables. Derived classes supply the accept and cancel behavior and their enabled checks
 * through the abstract hooks, and they call the Raise methods when that enabled state may change.
 * Browse and use-variables receive the string setting to edit as the command parameter, and
 * Dispose releases all four commands before clearing the settings.
 */
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using System;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;

namespace FenmeVio.UiModel
{
    public abstract class SaveDataToWavUiModel : FenmeVio.UiModel.Common.DisposableNotifiableBase, FenmeVio.UiModel.Common.IAcceptCancelUiModel
    {
        private readonly FenmeVio.UiModel.Commands.BasicCommand _acceptCommand;
        private readonly FenmeVio.UiModel.Commands.BasicCommand _cancelCommand;
        private readonly FenmeVio.UiModel.Commands.BasicCommand _browseCommand;
        private readonly FenmeVio.UiModel.Commands.BasicCommand _useVariablesCommand;

        public IStringSetting FolderNameSetting { get; set; } //DalleVex.FenmeVio.UserModelServices.IStringSetting
        public IStringSetting FileNameSetting { get; set; } //DalleVex.FenmeVio.UserModelServices.IStringSetting
        public IBoolSetting ReplaceFileSetting { get; set; } //DalleVex.FenmeVio.UserModelServices.IBoolSetting
        public IEnumSetting<RecordedAudioType> RecordedAudioTypeSetting { get; set; } //DalleVex.API.RecordedAudioType
        public IEnumSetting BitDepthSetting { get; set; } //DalleVex.FenmeVio.UserModelServices.IEnumSetting

        protected abstract void OnAccept();
        protected abstract bool IsAcceptEnabled();
        protected abstract void OnCancel();
        protected abstract bool IsCancelEnabled();

        protected SaveDataToWavUiModel(IStringSetting folderNameSetting, IStringSetting fileNameSetting, IBoolSetting replaceFileSetting, IEnumSetting<RecordedAudioType> recordedAudioTypeSetting, IEnumSetting bitDepthSetting)
        {
            FolderNameSetting = folderNameSetting;
            FileNameSetting = fileNameSetting;
            ReplaceFileSetting = replaceFileSetting;
            RecordedAudioTypeSetting = recordedAudioTypeSetting;
            BitDepthSetting = bitDepthSetting;
            // These method-group delegates bind to the derived overrides, so each subclass decides
            // what accept and cancel do and when they are enabled.
            _acceptCommand = new BasicCommand(OnAccept, IsAcceptEnabled);
            _cancelCommand = new BasicCommand(OnCancel, IsCancelEnabled);
            _browseCommand = new BasicCommand(OnBrowse);
            _useVariablesCommand = new BasicCommand(OnUseVariable);
        }

        /// <summary>
        /// The command parameter must be an IStringSetting, and anything else, including null, does
        /// nothing. The path editor gets the statebase user variables and the current text, and a
        /// null or empty result leaves the text unchanged.
        /// </summary>
        private void OnUseVariable(object sender)
        {
            var setting = sender as IStringSetting;
            if (setting != null)
            {
                var result = DialogUtilities.DialogService.ShowEditPathWithVariablesDialog(OmManager.Instance.Statebase.UserVariables, setting.Text, false);
                if (!string.IsNullOrEmpty(result))
                {
                    setting.Text = result;
                }
            }
        }

        /// <summary>
        /// Uses the same parameter rule as OnUseVariable. Any exception from the folder dialog or
        /// from setting the text is caught here, so a failed browse never escapes the command.
        /// </summary>
        private void OnBrowse(object sender)
        {
            try
            {
                var setting = sender as IStringSetting;
                if (setting != null)
                {
                    var result = DialogUtilities.DialogService.ShowFolderBrowserDialog(setting.Text);
                    if (!string.IsNullOrEmpty(result))
                    {
                        setting.Text = result;
                    }
                }
            }
            catch (Exception)
            {
                //ex is not fatal, swallow and move on 
            }
        }

        #region COMMANDS
        /// <summary>
        /// Left to subclasses. The chirp waveform model compares its settings against cached
        /// values, while the wave file settings model always returns false.
        /// </summary>
        public abstract bool HasChanges { get; }
        public abstract bool HasError { get; }

        public ICommand BrowseCommand => _browseCommand;
        public ICommand UseVariablesCommand => _useVariablesCommand;
        public IBasicCommand AcceptCommand => _acceptCommand;
        /// <summary>
        /// Derived classes call this when IsAcceptEnabled's answer may have changed, so bound
        /// controls ask the command again.
        /// </summary>
        protected void RaiseAcceptEnabledChanged()
        {
            _acceptCommand.RaiseCanExecuteChanged();
        }
        public IBasicCommand CancelCommand => _cancelCommand;
        protected void RaiseCancelEnabledChanged()
        {
            _cancelCommand.RaiseCanExecuteChanged();
        }


        /// <summary>
        /// The commands are disposed first, then the setting references are cleared, and the base
        /// cleanup runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _acceptCommand.Dispose();
            _cancelCommand.Dispose();
            _browseCommand.Dispose();
            _useVariablesCommand.Dispose();

            FolderNameSetting = null;
            FileNameSetting = null;
            ReplaceFileSetting = null; 
            RecordedAudioTypeSetting = null; 
            BitDepthSetting = null;
            base.Dispose(disposing);
        }

        #endregion

    }
}
