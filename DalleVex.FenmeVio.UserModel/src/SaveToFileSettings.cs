/*
 * Exposes one SaveFileSettingsKind state object as editable setting wrappers for saving recorded
 * audio to a file. A subclass decides which RecordedAudioType values the audio-type setting
 * accepts. GetFullPath joins the folder and file settings into a .wav path, and Dispose releases
 * the wrappers.
 */
using System;
using System.IO;

using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    public abstract class SaveToFileSettings : MarshalByRefObject, IDisposable
    {
        private readonly SaveFileSettingsKind _settings;

        public BoolSetting SaveFileSetting { get; private set; }
        public StringSetting FileNameSetting { get; private set; }
        public StringSetting FolderNameSetting { get; private set; }
        public BoolSetting ReplaceFileSetting { get; private set; }
        public IBoolKind_ReadOnly RecordToFile { get; private set; }
        public EnumSetting<RecordedAudioType> RecordedAudioTypeSetting { get; private set; }

        public string Name { get; }

        protected SaveToFileSettings(string name, SaveFileSettingsKind settings, HelpContextId helpId)
        {
            Name = name;
            _settings = settings;
            RecordToFile = settings.RecordToFile;
            // SaveFileSetting and RecordToFile both wrap settings.RecordToFile: one is an editable
            // setting, the other the raw read-only value.
            SaveFileSetting = new BoolSetting(settings.RecordToFile);
            HelpId = helpId;
            FolderNameSetting = new StringSetting(settings.RecordingFolderName);
            FileNameSetting = new StringSetting(settings.RecordingFileName);
            ReplaceFileSetting = new BoolSetting(settings.ReplaceRecordedFile);
            // Hands the subclass's IncludeRecordingType to the enum setting, so each subclass
            // decides per RecordedAudioType value.
            RecordedAudioTypeSetting = new EnumSetting<RecordedAudioType>(settings.AudioTypeToRecord, IncludeRecordingType);
        }

        protected abstract bool IncludeRecordingType(RecordedAudioType audioType);

        public HelpContextId HelpId { get; }

        public bool Active => InvokeServices.DoInvoke( () =>  _settings.Active.Value );

        /// <summary>
        /// Handlers are attached directly to the state variable's ValueChanged, so this class
        /// stores no handler list of its own.
        /// </summary>
        public event EventHandler ActiveChanged
        {
            add { _settings.Active.ValueChanged += value; }
            remove { _settings.Active.ValueChanged -= value; }
        }

        internal string GetFullPath()
        {
            // Variables in both texts are expanded before joining, e.g. folder "C:\Rec" and file
            // "take1" give "C:\Rec\take1".
            var destFolder = Path.Combine(OmManager.Instance.ExpandVariableString(FolderNameSetting.Text, true),
                OmManager.Instance.ExpandVariableString(FileNameSetting.Text, true));
            var ext = Path.GetExtension(destFolder);
            // The extension check ignores case, so "take1.WAV" is kept as is, while "take1" or
            // "take1.mp3" gets ".wav" appended.
            if (string.Compare(ext, ".wav", StringComparison.InvariantCultureIgnoreCase) != 0)
                destFolder = destFolder + ".wav";
            return destFolder;
        }

        public virtual void Dispose()
        {
            SaveFileSetting?.Dispose();
            SaveFileSetting = null;
            FileNameSetting.Dispose();
            FileNameSetting = null;
            FolderNameSetting.Dispose();
            FolderNameSetting = null;
            ReplaceFileSetting.Dispose();
            ReplaceFileSetting = null;
            RecordedAudioTypeSetting.Dispose();
            RecordedAudioTypeSetting = null;
            // RecordToFile was taken from the settings object rather than created here, so only
            // the reference is dropped.
            RecordToFile = null;
        }
    }
}
