using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The generator most measurements use: a sine (single, dual, variable phase, burst), a square,
    /// noise, an IMD pair or a waveform file, at one or two frequencies. Its waveform list holds the
    /// signal types it offers, then the waveform files it has played, then the entry that browses
    /// for a file; choosing a file plays it (the type becomes File).
    /// </summary>
    [KindTag("SquarewaveGenerator")]
    public class SquareGeneratorKind : GeneratorKind
    {
        public const double MinFrequency = 5;

        public const double MaxFrequency = 96000;

        /// <summary>The signal types a generator offers unless its measurement names others.</summary>
        public static readonly SquarewaveGeneratorType[] StandardTypes =
        {
            SquarewaveGeneratorType.Sine, SquarewaveGeneratorType.SineDual, SquarewaveGeneratorType.SineVarPhase,
            SquarewaveGeneratorType.SineBurst, SquarewaveGeneratorType.Square, SquarewaveGeneratorType.Noise,
        };

        private static readonly ImdGeneratorSignalType[] DimTypes =
        {
            ImdGeneratorSignalType.DIM_30, ImdGeneratorSignalType.DIM_100, ImdGeneratorSignalType.DIM_B, ImdGeneratorSignalType.DIM_B8,
        };

        public SquareGeneratorKind(string name = "Generator", SquarewaveGeneratorType[] types = null, SquarewaveGeneratorType defaultType = SquarewaveGeneratorType.Sine, double defaultFrequency = 1000,
            AmplKind ampl = null, double defaultFrequency2 = 1000)
            : base(name, ampl)
        {
            Types = (types ?? StandardTypes).ToArray();
            GeneratorType = Add(new EnumKind<SquarewaveGeneratorType>("SquarewaveGeneratorType", defaultType));
            AnalogSineMode = Add(new EnumKind<AnalogSineGeneratorMode>("AnalogSineMode", AnalogSineGeneratorMode.Dac));
            PrecisionTune = Add(new BoolKind("PrecisionTune"));
            Frequency = Add(new DoubleClippedKind("Frequency", Unit.Hz, defaultFrequency, MinFrequency, MaxFrequency, 0));
            Frequency2 = Add(new DoubleClippedKind("Frequency2", Unit.Hz, defaultFrequency2, MinFrequency, MaxFrequency, 0));
            DualSineAmplRatioDisplayUnit = Add(new EnumKind<Unit>("DualSineAmplRatioDisplayUnit", Unit.Ratio));
            DualSineAmplRatio = Add(new DoubleKind("DualSineAmplRatio", Unit.Ratio, 1, DualSineAmplRatioDisplayUnit, 0));
            PhaseDisplayUnit = Add(new EnumKind<Unit>("PhaseDisplayUnit", Unit.Degrees));
            PhaseOffset = Add(new DoubleKind("PhaseOffset", Unit.Degrees, 0, PhaseDisplayUnit, -180, 180));
            PhaseOffsetClip = AddTransient(new DoubleKind("PhaseOffsetClip", Unit.Degrees, 0, PhaseDisplayUnit));
            ImdSplit = Add(new BoolKind("ImdSplit"));
            ImdGeneratorType = Add(new EnumKind<ImdGeneratorSignalType>("ImdGeneratorType", ImdGeneratorSignalType.Smpte4To1));
            ImdType = Add(new EnumKind<IMDType>("IMDType", IMDType.SMPTE));
            SmpteAmplitudeRatio = Add(new EnumKind<SmpteGeneratorLevelRatio>("SmpteAmplitudeRatio", SmpteGeneratorLevelRatio.FourToOne));
            ModAmplitudeRatio = Add(new EnumKind<ModGeneratorLevelRatio>("ModAmplitudeRatio", ModGeneratorLevelRatio.FourToOne));
            NoiseShape = Add(new EnumKind<NoiseShape>("NoiseShape", API.NoiseShape.White));
            BurstLengthType = Add(new EnumKind<SineBurstLengthType>("BurstLengthType", SineBurstLengthType.Cycles));
            BurstCyclesOn = Add(new IntKind("BurstCycles", 5, 1));
            BurstCylesInterval = Add(new IntKind("BurstCyclesInterval", 10, 1));
            BurstSecondsOn = Add(new DoubleKind("BurstSecondsOn", Unit.Seconds, 0.005, null, 0));
            BurstSecondsInterval = Add(new DoubleKind("BurstSecondsInterval", Unit.Seconds, 0.01, null, 0));
            BurstRatioUnit = Add(new EnumKind<Unit>("BurstRatioUnit", Unit.dB));
            BurstLowLevel = Add(new DoubleKind("BurstLowLevel", Unit.Ratio, 0.1, BurstRatioUnit, 0));
            SelectedChannel = Add(new IntKind("SelectedChannel", 0, 0, MaxChannels - 1, "Channel"));
            OutputChannelMappings = Add(new OutputChannelMappingsKind());
            ArbWfmSettings = Add(new ArbWfmSettings());
            WaveformHistory = Add(new BlobHandleArrayKind("WaveformHistory"));
            IsDimImd = AddTransient(new BoolKind("IsDimImd", DimTypes.Contains(ImdGeneratorType.Value)));

            PhaseOffsetClip.ValueChanged += (s, e) => SetPhase(PhaseOffsetClip.Value);
            PhaseOffset.ValueChanged += (s, e) => Follow(PhaseOffsetClip, PhaseOffset.Value);
            ImdGeneratorType.ValueChanged += (s, e) => Follow(IsDimImd, DimTypes.Contains(ImdGeneratorType.Value));
            GeneratorType.ValueChanged += (s, e) => UpdateMappingsActive();
            ImdSplit.ValueChanged += (s, e) => UpdateMappingsActive();
            WaveformHistory.ValueChanged += (s, e) => WfmItemListChanged?.Invoke(this, EventArgs.Empty);
            On.ValueChanged += (s, e) => ArbWfmSettings.Update();
            ArbWfmSettings.ComputedBitExact.ValueChanged += (s, e) => Follow(Ampl.LevelControlActive, !ArbWfmSettings.ComputedBitExact.Value);
            UpdateMappingsActive();
        }

        /// <summary>
        /// The generator of an IMD measurement: the two tones of its standard, SMPTE at 4:1 (the
        /// low tone and the high tone of the SMPTE waveform, 60 Hz and 7 kHz), as it starts.
        /// </summary>
        public static SquareGeneratorKind Imd()
        {
            return new SquareGeneratorKind("Generator", new[] { SquarewaveGeneratorType.IMD }, SquarewaveGeneratorType.IMD,
                DimGeneratorKind.LowTone(DimWaveform.SmpteWaveform), defaultFrequency2: DimGeneratorKind.HighTone(DimWaveform.SmpteWaveform));
        }

        /// <summary>The signal types the generator offers, in the order its waveform list shows them.</summary>
        public IReadOnlyList<SquarewaveGeneratorType> Types { get; }

        public EnumKind<SquarewaveGeneratorType> GeneratorType { get; }

        /// <summary>The kind that says which signal the generator plays, for the generator's users.</summary>
        public virtual IScalarKind BaseGeneratorType
        {
            get { return GeneratorType; }
        }

        public EnumKind<AnalogSineGeneratorMode> AnalogSineMode { get; }

        public BoolKind PrecisionTune { get; }

        public DoubleClippedKind Frequency { get; }

        /// <summary>The second frequency (dual sine, IMD).</summary>
        public DoubleClippedKind Frequency2 { get; }

        public EnumKind<Unit> DualSineAmplRatioDisplayUnit { get; }

        /// <summary>The level of the second sine as a ratio to the first.</summary>
        public DoubleKind DualSineAmplRatio { get; }

        public EnumKind<Unit> PhaseDisplayUnit { get; }

        /// <summary>The phase of signal B against A, -180 to 180 degrees.</summary>
        public DoubleKind PhaseOffset { get; }

        /// <summary>Sets the phase offset from any angle, brought into -180 to 180 degrees.</summary>
        public DoubleKind PhaseOffsetClip { get; }

        /// <summary>Whether an IMD signal's two tones go to separate channels (by the output mappings).</summary>
        public BoolKind ImdSplit { get; }

        public EnumKind<ImdGeneratorSignalType> ImdGeneratorType { get; }

        /// <summary>Whether the IMD signal is a DIM one.</summary>
        public BoolKind IsDimImd { get; }

        /// <summary>The IMD standard a measurement of IMD uses.</summary>
        public EnumKind<IMDType> ImdType { get; }

        /// <summary>The level ratio of an SMPTE signal's low and high tones.</summary>
        public EnumKind<SmpteGeneratorLevelRatio> SmpteAmplitudeRatio { get; }

        /// <summary>The level ratio of a MOD signal's tones.</summary>
        public EnumKind<ModGeneratorLevelRatio> ModAmplitudeRatio { get; }

        public EnumKind<NoiseShape> NoiseShape { get; }

        public EnumKind<SineBurstLengthType> BurstLengthType { get; }

        public IntKind BurstCyclesOn { get; }

        public IntKind BurstCylesInterval { get; }

        public DoubleKind BurstSecondsOn { get; }

        public DoubleKind BurstSecondsInterval { get; }

        public EnumKind<Unit> BurstRatioUnit { get; }

        /// <summary>The level between bursts as a ratio to the burst's level.</summary>
        public DoubleKind BurstLowLevel { get; }

        /// <summary>The output channel that plays the signal, for a measurement that drives one channel.</summary>
        public IntKind SelectedChannel { get; }

        /// <summary>The number of channels <see cref="SelectedChannel"/> can name.</summary>
        public IntKind SelectedChannelLimit
        {
            get { return EffectiveOutputChannelCount; }
        }

        public OutputChannelMappingsKind OutputChannelMappings { get; }

        public ArbWfmSettings ArbWfmSettings { get; }

        /// <summary>The waveform files the generator has played, newest last.</summary>
        public BlobHandleArrayKind WaveformHistory { get; }

        /// <summary>Raised when the waveform files in the waveform list change.</summary>
        public event EventHandler WfmItemListChanged;

        /// <summary>The instrument's knob asks for a higher (true) or lower frequency.</summary>
        public event EventHandler<bool> FrequencyChangeRequested;

        /// <summary>The instrument's knob asks for a higher (true) or lower level.</summary>
        public event EventHandler<bool> AmplitudeChangeRequested;

        public void RequestFrequencyChange(bool increase)
        {
            FrequencyChangeRequested?.Invoke(this, increase);
        }

        public void RequestAmplitudeChange(bool increase)
        {
            AmplitudeChangeRequested?.Invoke(this, increase);
        }

        public bool IsImdGeneratorTypeValid(ImdGeneratorSignalType type)
        {
            return Enum.IsDefined(typeof(ImdGeneratorSignalType), type);
        }

        /// <summary>The names of the waveform list's entries that can be chosen: the signal types, then the files.</summary>
        public string[] WaveformNames
        {
            get { return Types.Select(t => ResourceService.GetString(t)).Concat(WaveformHistory.Value.Select(h => h.Name)).ToArray(); }
        }

        /// <summary>The position in <see cref="WaveformNames"/> of what the generator plays.</summary>
        public int ActiveWaveformIndex
        {
            get
            {
                BlobHandle file = ArbWfmSettings.WfmHandle.Value;
                if (file != null)
                {
                    int index = Array.IndexOf(WaveformHistory.Value, file);
                    return index < 0 ? -1 : Types.Count + index;
                }
                return IndexOfType(GeneratorType.Value);
            }
            set
            {
                if (value < 0 || value >= Types.Count + WaveformHistory.Value.Length)
                    throw new ArgumentOutOfRangeException(nameof(value));
                if (value < Types.Count)
                {
                    ChangeBatch.Commit(new ScalarChange(GeneratorType, Types[value]), new ScalarChange(ArbWfmSettings.WfmHandle, null), new ScalarChange(ArbWfmSettings.MetaData, null));
                    return;
                }
                BlobHandle file = WaveformHistory.Value[value - Types.Count];
                if (!file.Equals(ArbWfmSettings.WfmHandle.Value))
                    ChangeBatch.Commit(new ScalarChange(GeneratorType, SquarewaveGeneratorType.File), new ScalarChange(ArbWfmSettings.WfmHandle, file));
            }
        }

        public int GeneratorTypeIndex
        {
            get { return ActiveWaveformIndex; }
        }

        /// <summary>The waveform list: the signal types, the files played, and the entry that browses for a file.</summary>
        public List<GeneratorTypeItem> GetTypeItemList()
        {
            var items = Types.Select(t => new GeneratorTypeItem(GeneratorTypeItem.ItemType.Type, ResourceService.GetString(t), (int)t)).ToList();
            items.AddRange(WaveformHistory.Value.Select(h => new GeneratorTypeItem(GeneratorTypeItem.ItemType.History, h.Name, (int)SquarewaveGeneratorType.File, h)));
            items.Add(new GeneratorTypeItem(GeneratorTypeItem.ItemType.UserFile, ResourceService.GetString(SquarewaveGeneratorType.BrowseForFile), (int)SquarewaveGeneratorType.BrowseForFile));
            return items;
        }

        /// <summary>Plays a waveform file that has been added to the project, and keeps it in the waveform list.</summary>
        public void LoadWaveformFromBlobInfo(WfmBlobInfo blobInfo)
        {
            if (blobInfo == null)
                throw new ArgumentNullException(nameof(blobInfo));
            using (ChangeBatch.Open())
            {
                AddToHistory(blobInfo.Bh);
                ChangeBatch.Commit(new ScalarChange(GeneratorType, SquarewaveGeneratorType.File));
                ArbWfmSettings.Load(blobInfo);
            }
        }

        /// <summary>Stops playing a waveform file: the generator plays its first signal type.</summary>
        public void ClearWaveform()
        {
            ChangeBatch.Commit(new ScalarChange(GeneratorType, Types[0]), new ScalarChange(ArbWfmSettings.WfmHandle, null), new ScalarChange(ArbWfmSettings.MetaData, null));
        }

        protected int IndexOfType(SquarewaveGeneratorType type)
        {
            for (int i = 0; i < Types.Count; i++)
            {
                if (Types[i] == type)
                    return i;
            }
            return -1;
        }

        protected void AddToHistory(BlobHandle handle)
        {
            if (!WaveformHistory.Value.Contains(handle))
                ChangeBatch.Commit(new ScalarChange(WaveformHistory, WaveformHistory.Value.Concat(new[] { handle }).ToArray()));
        }

        private void SetPhase(double degrees)
        {
            double wrapped = degrees - 360 * Math.Floor((degrees + 180) / 360);
            if (wrapped != PhaseOffset.Value)
                ChangeBatch.Commit(new ScalarChange(PhaseOffset, wrapped));
            else if (degrees != wrapped)
                Follow(PhaseOffsetClip, wrapped);
        }

        private void UpdateMappingsActive()
        {
            SquarewaveGeneratorType type = GeneratorType.Value;
            bool twoSignals = type == SquarewaveGeneratorType.SineDual || type == SquarewaveGeneratorType.SineVarPhase
                              || ((type == SquarewaveGeneratorType.IMD || type == SquarewaveGeneratorType.SineDualImd) && ImdSplit.Value);
            Follow(OutputChannelMappings.ActiveKind, twoSignals);
        }

        protected static void Follow<T>(ScalarKind<T> kind, T value)
        {
            if (!EqualityComparer<T>.Default.Equals(kind.Value, value))
                ChangeBatch.Commit(new ScalarChange(kind, value));
        }
    }
}
