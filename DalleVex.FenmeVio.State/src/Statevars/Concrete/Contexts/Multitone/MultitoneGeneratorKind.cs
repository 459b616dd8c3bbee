using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The generator of a multitone measurement: it plays a multitone signal
    /// (<see cref="MultitoneSettings"/>) or a waveform file (type File). Its waveform list holds
    /// the multitone entry, then the waveform files it has played, then the entry that browses for
    /// a file.
    /// </summary>
    public class MultitoneGeneratorKind : GeneratorKind
    {
        public MultitoneGeneratorKind(string name = "Generator")
            : base(name)
        {
            GeneratorType = Add(new EnumKind<MultitoneGeneratorType>("GeneratorType", MultitoneGeneratorType.Multitone_32));
            MultitoneSettings = Add(new MultitoneSettingsKind());
            ArbWfmSettings = Add(new ArbWfmSettings());
            WaveformHistory = Add(new BlobHandleArrayKind("WaveformHistory"));
            OutputChannelMappings = Add(new OutputChannelMappingsKind());
        }

        public EnumKind<MultitoneGeneratorType> GeneratorType { get; }

        /// <summary>The multitone signal played while the type is Multitone_32.</summary>
        public MultitoneSettingsKind MultitoneSettings { get; }

        /// <summary>The waveform file played while the type is File.</summary>
        public ArbWfmSettings ArbWfmSettings { get; }

        /// <summary>The waveform files the generator has played, newest last.</summary>
        public BlobHandleArrayKind WaveformHistory { get; }

        public OutputChannelMappingsKind OutputChannelMappings { get; }

        public string[] WaveformNames
        {
            get { return new[] { ResourceService.GetString(MultitoneGeneratorType.Multitone_32) }.Concat(WaveformHistory.Value.Select(h => h.Name)).ToArray(); }
        }

        /// <summary>The position in <see cref="WaveformNames"/> of what is played: 0 for the multitone signal, then the files.</summary>
        public int ActiveWaveformIndex
        {
            get
            {
                if (GeneratorType.Value != MultitoneGeneratorType.File)
                    return 0;
                int index = Array.IndexOf(WaveformHistory.Value, ArbWfmSettings.WfmHandle.Value);
                return index < 0 ? -1 : 1 + index;
            }
            set
            {
                if (value < 0 || value > WaveformHistory.Value.Length)
                    throw new ArgumentOutOfRangeException(nameof(value));
                if (value == 0)
                    ClearWaveform();
                else
                    LoadWaveformFromBlobHandle(WaveformHistory.Value[value - 1], true);
            }
        }

        public int GeneratorTypeIndex
        {
            get { return ActiveWaveformIndex; }
        }

        /// <summary>The waveform list: the multitone signal, the files played, and the entry that browses for a file.</summary>
        public List<GeneratorTypeItem> GetTypeItemList()
        {
            var items = new List<GeneratorTypeItem> { new GeneratorTypeItem(GeneratorTypeItem.ItemType.Type, ResourceService.GetString(MultitoneGeneratorType.Multitone_32), (int)MultitoneGeneratorType.Multitone_32) };
            items.AddRange(WaveformHistory.Value.Select(h => new GeneratorTypeItem(GeneratorTypeItem.ItemType.History, h.Name, (int)MultitoneGeneratorType.File, h)));
            items.Add(new GeneratorTypeItem(GeneratorTypeItem.ItemType.UserFile, ResourceService.GetString(SquarewaveGeneratorType.BrowseForFile), (int)MultitoneGeneratorType.File));
            return items;
        }

        /// <summary>Plays the multitone signal <paramref name="type"/>, or the signal file <paramref name="handle"/>.</summary>
        public void SelectSignal(MultitoneSignalType type, BlobHandle handle)
        {
            using (ChangeBatch.Open())
            {
                ChangeBatch.Commit(new ScalarChange(GeneratorType, MultitoneGeneratorType.Multitone_32));
                MultitoneSettings.SelectSignal(type, handle);
            }
        }

        /// <summary>Plays a waveform file of the project, kept in the waveform list; <paramref name="select"/> false only adds it to the list.</summary>
        public void LoadWaveformFromBlobHandle(BlobHandle handle, bool select)
        {
            if (handle == null)
                throw new ArgumentNullException(nameof(handle));
            using (ChangeBatch.Open())
            {
                if (!WaveformHistory.Value.Contains(handle))
                    ChangeBatch.Commit(new ScalarChange(WaveformHistory, WaveformHistory.Value.Concat(new[] { handle }).ToArray()));
                if (select)
                    ChangeBatch.Commit(new ScalarChange(GeneratorType, MultitoneGeneratorType.File), new ScalarChange(ArbWfmSettings.WfmHandle, handle));
            }
        }

        /// <summary>Stops playing a waveform file: the generator plays its multitone signal.</summary>
        public void ClearWaveform()
        {
            ChangeBatch.Commit(new ScalarChange(GeneratorType, MultitoneGeneratorType.Multitone_32), new ScalarChange(ArbWfmSettings.WfmHandle, null), new ScalarChange(ArbWfmSettings.MetaData, null));
        }

        /// <summary>Adds a multitone signal file to the project; <paramref name="select"/> plays it.</summary>
        public BlobHandle LoadDefinitionFromFile(string fileName, bool select)
        {
            BlobHandle handle = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.MultitoneBlob);
            if (select)
                SelectSignal(MultitoneSignalType.BlobFile, handle);
            return handle;
        }
    }
}
