using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A generator that plays one of its built-in signals (the values of <typeparamref name="T"/>
    /// but the file value) or a waveform file. Its waveform list holds the built-in signals, then
    /// the files it has played, then the entry that browses for a file.
    /// </summary>
    public abstract class ArbWithInternalGeneratorBaseKind<T> : GeneratorKind
        where T : struct
    {
        private readonly T _fileType;

        protected ArbWithInternalGeneratorBaseKind(string name, T defaultType, T fileType)
            : base(name)
        {
            _fileType = fileType;
            InternalTypes = ((T[])Enum.GetValues(typeof(T))).Where(t => !t.Equals(fileType)).ToArray();
            SignalType = Add(new EnumKind<T>("Signal", defaultType));
            ArbWfmSettings = Add(new ArbWfmSettings());
            WaveformHistory = Add(new BlobHandleArrayKind("WaveformHistory"));
            IsGenFile = AddTransient(new BoolKind("IsGenFile", defaultType.Equals(fileType)));
            SignalType.ValueChanged += (s, e) =>
            {
                if (IsGenFile.Value != SignalType.Value.Equals(_fileType))
                    ChangeBatch.Commit(new ScalarChange(IsGenFile, SignalType.Value.Equals(_fileType)));
                SignalChanged?.Invoke(this, EventArgs.Empty);
            };
            ArbWfmSettings.WfmHandle.ValueChanged += (s, e) => SignalChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The built-in signals, in the order the waveform list shows them.</summary>
        public IReadOnlyList<T> InternalTypes { get; }

        /// <summary>The signal played: a built-in one, or the file value while a file is played.</summary>
        public EnumKind<T> SignalType { get; }

        public ArbWfmSettings ArbWfmSettings { get; }

        /// <summary>The waveform files the generator has played, newest last.</summary>
        public BlobHandleArrayKind WaveformHistory { get; }

        /// <summary>Whether a waveform file is played.</summary>
        public BoolKind IsGenFile { get; }

        /// <summary>Raised when another signal is played.</summary>
        public event EventHandler SignalChanged;

        /// <summary>The name of the signal played: the built-in signal's, or the file's.</summary>
        public string SignalDescription
        {
            get { return IsGenFile.Value ? ArbWfmSettings.WfmHandle.Value?.Name ?? string.Empty : ResourceService.GetString((Enum)(object)SignalType.Value); }
        }

        public string[] WaveformNames
        {
            get { return InternalTypes.Select(t => ResourceService.GetString((Enum)(object)t)).Concat(WaveformHistory.Value.Select(h => h.Name)).ToArray(); }
        }

        /// <summary>The position in <see cref="WaveformNames"/> of the signal played.</summary>
        public int ActiveWaveformIndex
        {
            get
            {
                if (IsGenFile.Value)
                {
                    int index = Array.IndexOf(WaveformHistory.Value, ArbWfmSettings.WfmHandle.Value);
                    return index < 0 ? -1 : InternalTypes.Count + index;
                }
                for (int i = 0; i < InternalTypes.Count; i++)
                {
                    if (InternalTypes[i].Equals(SignalType.Value))
                        return i;
                }
                return -1;
            }
            set
            {
                if (value < 0 || value >= InternalTypes.Count + WaveformHistory.Value.Length)
                    throw new ArgumentOutOfRangeException(nameof(value));
                if (value < InternalTypes.Count)
                    SelectSignal(InternalTypes[value], null);
                else
                    SelectSignal(_fileType, WaveformHistory.Value[value - InternalTypes.Count]);
            }
        }

        public int GeneratorTypeIndex
        {
            get { return ActiveWaveformIndex; }
        }

        /// <summary>The waveform list: the built-in signals, the files played, and the entry that browses for a file.</summary>
        public List<GeneratorTypeItem> GetTypeItemList()
        {
            var items = InternalTypes.Select(t => new GeneratorTypeItem(GeneratorTypeItem.ItemType.Type, ResourceService.GetString((Enum)(object)t), Convert.ToInt32(t))).ToList();
            items.AddRange(WaveformHistory.Value.Select(h => new GeneratorTypeItem(GeneratorTypeItem.ItemType.History, h.Name, Convert.ToInt32(_fileType), h)));
            items.Add(new GeneratorTypeItem(GeneratorTypeItem.ItemType.UserFile, ResourceService.GetString(API.SquarewaveGeneratorType.BrowseForFile), Convert.ToInt32(_fileType)));
            return items;
        }

        /// <summary>Plays a built-in signal (<paramref name="handle"/> null) or the waveform file <paramref name="handle"/>.</summary>
        public void SelectSignal(T type, BlobHandle handle)
        {
            using (ChangeBatch.Open())
            {
                if (handle != null && !WaveformHistory.Value.Contains(handle))
                    ChangeBatch.Commit(new ScalarChange(WaveformHistory, WaveformHistory.Value.Concat(new[] { handle }).ToArray()));
                ChangeBatch.Commit(new ScalarChange(SignalType, handle != null ? _fileType : type), new ScalarChange(ArbWfmSettings.WfmHandle, handle));
            }
        }

        /// <summary>Plays a waveform file of the project, kept in the waveform list; <paramref name="select"/> false only adds it to the list.</summary>
        public void LoadWaveformFromBlobHandle(BlobHandle handle, bool select = true)
        {
            if (handle == null)
                throw new ArgumentNullException(nameof(handle));
            if (select)
                SelectSignal(_fileType, handle);
            else if (!WaveformHistory.Value.Contains(handle))
                ChangeBatch.Commit(new ScalarChange(WaveformHistory, WaveformHistory.Value.Concat(new[] { handle }).ToArray()));
        }
    }
}
