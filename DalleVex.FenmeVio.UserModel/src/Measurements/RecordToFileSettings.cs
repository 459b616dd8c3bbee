using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// Whether and where a measurement saves the audio it acquires (the API's
    /// ISaveAcquisitionToFileSettings). Encoded bitstreams (Dolby, DTS, MLP) can be saved only by a
    /// measurement that allows it and while an input carries a digital signal; linear PCM always.
    /// </summary>
    public class RecordToFileSettings : SaveToFileSettings, ISaveAcquisitionToFileSettings
    {
        private readonly SaveFileSettingsKind _settings;
        private readonly bool _allowEncodedRecordings;
        private readonly List<IEnumKind_ReadOnly<InputConnectorType>> _inputConnectors;
        private readonly IEnumKind_ReadOnly<AsioScalingMode> _asioScalingMode;
        private readonly ReportSettingsSerializer _reportSerializer = new ReportSettingsSerializer();

        internal RecordToFileSettings(SaveFileSettingsKind settings, bool allowEncodedRecordings,
            IEnumerable<IEnumKind_ReadOnly<InputConnectorType>> inputConnectors, IEnumKind_ReadOnly<AsioScalingMode> asioScalingMode)
            : base(settings.Name, settings, HelpContextId.MeasurementRecorder)
        {
            _settings = settings;
            _allowEncodedRecordings = allowEncodedRecordings;
            _inputConnectors = inputConnectors.ToList();
            _asioScalingMode = asioScalingMode;
            BitDepthSetting = new EnumSetting<SavedAcquisitionBitDepthType>(settings.OutputFileBitDepth);

            _reportSerializer.AddSetting(ReportLabel.SaveAcquisitionToFile, SaveFileSetting);
            _reportSerializer.AddSetting(ReportLabel.RecordingFolderName, FolderNameSetting);
            _reportSerializer.AddSetting(ReportLabel.RecordingFileName, FileNameSetting);
            _reportSerializer.AddSetting(ReportLabel.ReplaceRecordedFile, ReplaceFileSetting);
            _reportSerializer.AddSetting(ReportLabel.RecordedAudioType, RecordedAudioTypeSetting);
            _reportSerializer.AddSetting(ReportLabel.BitDepth, BitDepthSetting);
        }

        public EnumSetting<SavedAcquisitionBitDepthType> BitDepthSetting { get; private set; }

        /// <summary>Linear PCM always; an encoded type when the measurement allows it and an input is digital.</summary>
        protected override bool IncludeRecordingType(RecordedAudioType audioType)
        {
            if (audioType == RecordedAudioType.LinearPcmMono || audioType == RecordedAudioType.LinearPcm || audioType == RecordedAudioType.LinearPcmMulti)
                return true;
            // Runs from the base constructor too, before the fields are set: no input is known then.
            if (!_allowEncodedRecordings || _inputConnectors == null)
                return false;
            AsioScalingMode asio = _asioScalingMode?.Value ?? AsioScalingMode.Digital;
            return _inputConnectors.Any(c => c.Value != InputConnectorType.None
                && SignalPathInputConnectorSettingsKind.DomainOf(c.Value, MeasurandType.Auto, MeasureJitterInputSignal.Audio, asio).IsDigital());
        }

        public bool SaveAcquisitionToFile
        {
            get => SaveFileSetting.Value;
            set => SaveFileSetting.Value = value;
        }

        public bool ReplaceSavedFile
        {
            get => ReplaceFileSetting.Value;
            set => ReplaceFileSetting.Value = value;
        }

        public RecordedAudioType SavedAcquisitionAudioType
        {
            get => RecordedAudioTypeSetting.Value;
            set => RecordedAudioTypeSetting.Value = value;
        }

        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get => BitDepthSetting.Value;
            set => BitDepthSetting.Value = value;
        }

        /// <summary>The bit depth as the older API names it: 16 bits or 24 bits (anything else reads as 24).</summary>
        public MeasurementRecorderBitDepthType SavedAcquisitionAnalogBitDepth
        {
            get => SavedAcquisitionBitDepth == SavedAcquisitionBitDepthType.BitDepth16 ? MeasurementRecorderBitDepthType.BitDepth16 : MeasurementRecorderBitDepthType.BitDepth24;
            set => SavedAcquisitionBitDepth = value == MeasurementRecorderBitDepthType.BitDepth16 ? SavedAcquisitionBitDepthType.BitDepth16 : SavedAcquisitionBitDepthType.BitDepth24;
        }

        public string SavedAcquisitionFolderName
        {
            get => FolderNameSetting.Value;
            set => FolderNameSetting.Value = value;
        }

        public string SavedAcquisitionFileName
        {
            get => FileNameSetting.Value;
            set => FileNameSetting.Value = value;
        }

        /// <summary>The recording settings, in the report only while the measurement records to a file.</summary>
        internal void SerializeReportSettings(ReportSection section)
        {
            if (InvokeServices.DoInvoke(() => _settings.RecordToFile.Value))
                _reportSerializer.SerializeReportSettings(section);
        }

        public override void Dispose()
        {
            _reportSerializer.Dispose();
            BitDepthSetting?.Dispose();
            BitDepthSetting = null;
            base.Dispose();
        }
    }
}
