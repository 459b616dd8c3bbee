/*
 * Exposes a save-generator-waveform step's file settings through a nested object rather than flat
 * properties. The constructor wraps the step kind's Settings once, and WaveformSettings hands out
 * that same wrapper on each access. The wrapper reads and writes the settings inside
 * InvokeServices.DoInvoke and can also produce an AudioFileState snapshot.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
	internal class SaveGeneratorWaveformStep : BaseSequenceStep<SaveGeneratorWaveformStepKind>, ISaveGeneratorWaveformStep
	{
		private GeneratorFileSettings _generatorFileSettings;

		public SaveGeneratorWaveformStep(SaveGeneratorWaveformStepKind stepKind, SequenceStepCollectionKind stepCollection):base(stepKind, stepCollection)
		{
			_generatorFileSettings = new GeneratorFileSettings(stepKind.Settings);
		}

		public ISaveGeneratorFileSettings WaveformSettings => _generatorFileSettings;

		/// <summary>
		/// Deriving from MarshalByRefObject lets callers in another application domain hold a proxy
		/// to this wrapper instead of a copy.
		/// </summary>
		private class GeneratorFileSettings : MarshalByRefObject, ISaveGeneratorFileSettings
		{
			private GeneratedFileSettingsKind _settings;

			public GeneratorFileSettings(GeneratedFileSettingsKind settings)
			{
				_settings = settings;
			}

			public bool ReplaceSavedFile
			{
				get => InvokeServices.DoInvoke(() => _settings.ReplaceRecordedFile.Value);
				set => InvokeServices.DoInvoke(() => _settings.ReplaceRecordedFile.Value = value);
			}

			public FileAudioType AudioType
			{
				get => InvokeServices.DoInvoke(() => Enums.ToFileAudioType(_settings.AudioTypeToRecord.Value));
				set => InvokeServices.DoInvoke(() => _settings.AudioTypeToRecord.Value = Enums.ToRecordedAudioType(value));
			}

			public WavExportBitDepth BitDepth
			{
				get => InvokeServices.DoInvoke(() => _settings.BitDepth.Value);
				set => InvokeServices.DoInvoke(() => _settings.BitDepth.Value = value);
			}

			public string FolderName
			{
				get => InvokeServices.DoInvoke(() => _settings.RecordingFolderName.Value);
				set => InvokeServices.DoInvoke(() => _settings.RecordingFolderName.Value = value);
			}

			public string FileName
			{
				get => InvokeServices.DoInvoke(() => _settings.RecordingFileName.Value);
				set => InvokeServices.DoInvoke(() => _settings.RecordingFileName.Value = value);
			}

			/// <summary>
			/// Builds a new AudioFileState on each read from the current property values, each
			/// fetched through its own DoInvoke call; AudioType is converted back to the
			/// recorded-audio type it is stored as.
			/// </summary>
			public AudioFileState AudioFileState => new AudioFileState(FolderName, FileName)
			{
				AudioType = Enums.ToRecordedAudioType(AudioType),
				BitDepth = BitDepth,
				Replace = ReplaceSavedFile
			};
		}
	}
}
