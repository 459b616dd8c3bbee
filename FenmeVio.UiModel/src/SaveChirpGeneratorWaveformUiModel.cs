/*
 * Drives the accept/cancel dialog that saves a continuous sweep generator's waveform to an audio
 * file. The constructor hands the generator's file settings to the shared base and snapshots their
 * current values. Accept writes the waveform inside a blocking action and records whether it
 * failed. Cancel commits the snapshot back, undoing edits made in the dialog, and HasChanges
 * compares the live settings against that same snapshot.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Om.StatebaseServices;

using FenmeVio.UiModel.Common;
using DalleVex.FenmeVio.State.Facade;

namespace FenmeVio.UiModel
{
    public class SaveChirpGeneratorWaveformUiModel : SaveDataToWavUiModel
    {
        private readonly ContinuousSweepGenerator _generator;
        private bool _hasError = false;
        /// <summary>
        /// This list is filled once in the constructor and is then the baseline for both Cancel and
        /// HasChanges.
        /// </summary>
        private List<StatebaseChange> _initialValues = new List<StatebaseChange>();

        public SaveChirpGeneratorWaveformUiModel(ContinuousSweepGenerator generator) : base(generator.GeneratedFileSettings.FolderNameSetting, generator.GeneratedFileSettings.FileNameSetting, generator.GeneratedFileSettings.ReplaceFileSetting, generator.GeneratedFileSettings.RecordedAudioTypeSetting, generator.GeneratedFileSettings.BitDepthSetting)
        {
            _generator = generator;
            _generator.GeneratedFileSettings.CacheInitialValues(_initialValues);
        }

        protected override void OnAccept()
        {
            try
            {   
                // The lambda receives the action's progress handler and passes it to SaveWaveform,
                // so the save can report progress while it blocks.
                using (var action = BlockingActionFactory.CreateBlockingAction((MeasurementProgressEventHandler progress) =>
                {
                    _generator.SaveWaveform(_generator.GeneratedFileSettings.AudioFileState, progress);
                }, true))
                {
                    action.Start();
                    // An exception stored on the action is rethrown after Start returns, so it
                    // reaches the same catch block as a direct failure.
                    if (action.Exception != null)
                        throw action.Exception;
                }
                _hasError = false;
            }
            catch (Exception ex)
            {
                // Exceptions that are not already APException are wrapped as
                // InvalidParameterValues, so ErrorService always receives an APException. HasError
                // then stays true until a later accept succeeds.
                var telviRix500Ex = ex as APException ?? ApiExtensions.MakeException(APError.InvalidParameterValues, ex);
                ErrorService.ReportError(telviRix500Ex, false);
                _hasError = true;
            }

        }

        protected override bool IsAcceptEnabled()
        {
            return true;
        }

        protected override void OnCancel()
        {
            // Commits the cached initial values back as one batch, restoring the settings to how
            // they were when the dialog opened.
            OmManager.Instance.CommitMultipleChanges(_initialValues, false);
        }

        protected override bool IsCancelEnabled()
        {
            return true;
        }

        public override bool HasChanges
        {
            get { return _generator.GeneratedFileSettings.AnyChanges(_initialValues); }
        }

        public override bool HasError
        {
            get { return _hasError; }
        }
    }
}
