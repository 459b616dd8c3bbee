using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Save dialog that writes a waveform result's measured samples to a WAV file: folder and
    /// name (the result's name to start with, variables allowed), audio type, bit depth and
    /// whether an existing file is replaced. The file is written on accept; a failed write is
    /// reported and leaves HasError set.
    /// </summary>
    public class ExportResultToWavDialogUiModel : SaveDataToWavUiModel
    {
        private readonly ResultBase _result;
        private GeneratedFileSettings _settings;
        private bool _hasError;

        public ExportResultToWavDialogUiModel(ResultBase result)
            : this(result, new GeneratedFileSettings(new GeneratedFileSettingsKind(), HelpContextId.SaveWaveformResultToWavFileDialog))
        {
        }

        private ExportResultToWavDialogUiModel(ResultBase result, GeneratedFileSettings settings)
            : base(settings.FolderNameSetting, settings.FileNameSetting, settings.ReplaceFileSetting, settings.RecordedAudioTypeSetting, settings.BitDepthSetting)
        {
            _result = result;
            _settings = settings;
            _settings.FileName = result.Name;
        }

        protected override void OnAccept()
        {
            try
            {
                var graphResult = _result as AppendedGraphResult;
                if (graphResult == null || !graphResult.CanExportWav)
                {
                    throw APError.WavExportNotSupported.MakeException();
                }
                AudioFileState state = _settings.AudioFileState;
                string fileName = OmManager.Instance.ExpandVariableString(state.FullPath, true);
                graphResult.ExportWav(fileName, _settings.AudioType, state.BitDepth, SourceDataType.Measured, 1, state.Replace);
                _hasError = false;
            }
            catch (Exception ex)
            {
                var apException = ex as APException ?? ApiExtensions.MakeException(APError.InvalidParameterValues, ex);
                ErrorService.ReportError(apException, false);
                _hasError = true;
            }
        }

        protected override bool IsAcceptEnabled()
        {
            return true;
        }

        protected override void OnCancel()
        {
        }

        protected override bool IsCancelEnabled()
        {
            return true;
        }

        /// <summary>The settings are the dialog's own, so closing without saving loses nothing.</summary>
        public override bool HasChanges => false;

        public override bool HasError => _hasError;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _settings?.Dispose();
            _settings = null;
        }
    }
}
