/*
 * Presents an export-to-WAV step as a flat set of properties. Most map directly onto fields of the
 * step's SavedWaveformFileSettings, some under different names. The result selection goes through
 * step methods, and the data type and index sit on the step itself. Every accessor runs its read
 * or write inside InvokeServices.DoInvoke.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
	internal class ExportWavFileStep : BaseSequenceStep<ExportWavFileStepKind>, IExportWavFileStep
	{
		public ExportWavFileStep(ExportWavFileStepKind stepKind, SequenceStepCollectionKind stepCollection) : base(stepKind, stepCollection) { }

		/// <summary>
		/// Backed by the ReplaceRecordedFile flag of the saved file settings.
		/// </summary>
		public bool ReplaceSavedFile
		{
			get => InvokeServices.DoInvoke(() => Step.SavedWaveformFileSettings.ReplaceRecordedFile.Value);
			set => InvokeServices.DoInvoke(() => Step.SavedWaveformFileSettings.ReplaceRecordedFile.Value = value);
		}

		public FileAudioType SavedAcquisitionAudioType
		{
			// The stored value is a recorded-audio type, so reads convert it to FileAudioType and
			// writes convert back through the paired Enums helper.
			get => InvokeServices.DoInvoke(() => Enums.ToFileAudioType(Step.SavedWaveformFileSettings.AudioTypeToRecord.Value));
			set => InvokeServices.DoInvoke(() => Step.SavedWaveformFileSettings.AudioTypeToRecord.Value = Enums.ToRecordedAudioType(value));
		}

		public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
		{
			get => InvokeServices.DoInvoke(() => Step.SavedWaveformFileSettings.OutputFileBitDepth.Value);
			set => InvokeServices.DoInvoke(() => Step.SavedWaveformFileSettings.OutputFileBitDepth.Value = value);
		}

		public string SavedAcquisitionFolderName
		{
			get => InvokeServices.DoInvoke(() => Step.SavedWaveformFileSettings.RecordingFolderName.Value);
			set => InvokeServices.DoInvoke(() => Step.SavedWaveformFileSettings.RecordingFolderName.Value = value);
		}

		public string SavedAcquisitionFileName
		{
			get => InvokeServices.DoInvoke(() => Step.SavedWaveformFileSettings.RecordingFileName.Value);
			set => InvokeServices.DoInvoke(() => Step.SavedWaveformFileSettings.RecordingFileName.Value = value);
		}

		public string ResultName
		{
			// Unlike the other properties, the selected result is read and written through methods
			// on the step, not through a single stored value.
			get => InvokeServices.DoInvoke(() => Step.GetSelectedResultName());
			set => InvokeServices.DoInvoke(() => Step.SetSelectedResultName(value));
		}

		public string[] ResultNames => InvokeServices.DoInvoke(() => Step.GetResultNames());
		public SourceDataType DataType
		{
			get => InvokeServices.DoInvoke(() => Step.DataType.Value);
			set => InvokeServices.DoInvoke(() => Step.DataType.Value = value);
		}

		public int DataIndex
		{
			get => InvokeServices.DoInvoke(() => Step.DataIndex.Value);
			set => InvokeServices.DoInvoke(() => Step.DataIndex.Value = value);
		}
	}
}
