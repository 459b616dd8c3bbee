using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel
{
	/// <summary>
	/// The file that a generator's waveform is saved to (the continuous sweep's chirp): folder, file name, whether an
	/// existing file is replaced, the audio type and bit depth, as settings for the save dialog and as the API's
	/// generator file settings.
	/// </summary>
	public class GeneratedFileSettings : MarshalByRefObject, ISaveGeneratorFileSettings, IDisposable
	{
		private readonly GeneratedFileSettingsKind _settings;

		public StringSetting FolderNameSetting { get; private set; }
		public StringSetting FileNameSetting { get; private set; }
		public BoolSetting ReplaceFileSetting { get; private set; }
		public EnumSetting<RecordedAudioType> RecordedAudioTypeSetting { get; private set; }
		public EnumSetting<WavExportBitDepth> BitDepthSetting { get; private set; }

		public HelpContextId HelpId { get; }

		public GeneratedFileSettings(GeneratedFileSettingsKind settings, HelpContextId helpId)
		{
			_settings = settings;
			HelpId = helpId;
			FolderNameSetting = new StringSetting(settings.RecordingFolderName);
			FileNameSetting = new StringSetting(settings.RecordingFileName);
			ReplaceFileSetting = new BoolSetting(settings.ReplaceRecordedFile);
			RecordedAudioTypeSetting = new EnumSetting<RecordedAudioType>(settings.AudioTypeToRecord);
			BitDepthSetting = new EnumSetting<WavExportBitDepth>(settings.BitDepth);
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
		/// The file the waveform is saved to now, taken from the settings at the time of the read.
		/// </summary>
		public AudioFileState AudioFileState => new AudioFileState(FolderName, FileName)
		{
			AudioType = _settings.AudioTypeToRecord.Value,
			BitDepth = BitDepth,
			Replace = ReplaceSavedFile
		};

		/// <summary>Adds the present values of the file settings to <paramref name="initialValues"/>, for AnyChanges and a rollback on cancel.</summary>
		public void CacheInitialValues(List<StatebaseChange> initialValues)
		{
			_settings.CacheValues(initialValues);
		}

		/// <summary>Whether a file setting differs from the values cached by CacheInitialValues.</summary>
		public bool AnyChanges(List<StatebaseChange> initialValues)
		{
			return _settings.AnyChanges(initialValues);
		}

		public void Dispose()
		{
			FolderNameSetting?.Dispose();
			FolderNameSetting = null;
			FileNameSetting?.Dispose();
			FileNameSetting = null;
			ReplaceFileSetting?.Dispose();
			ReplaceFileSetting = null;
			RecordedAudioTypeSetting?.Dispose();
			RecordedAudioTypeSetting = null;
			BitDepthSetting?.Dispose();
			BitDepthSetting = null;
		}
	}
}
