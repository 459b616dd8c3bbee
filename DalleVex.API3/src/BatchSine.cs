using System;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a batch sine with ARB generator.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class BatchSineWithArbGenerator
    {
        /// <summary>
        /// Every wrapper in this file holds the underlying object it was built from and forwards
        /// each member to it. No state is cached here, so reads always reflect the current
        /// instrument setting.
        /// </summary>
        internal IBatchSineWithArbGenerator Instance { get; }

        /// <summary>
        /// Construction is internal so that only this library can create the wrapper around an
        /// existing underlying object. COM clients obtain it through a property of a parent object
        /// and cannot create it themselves. The argument is stored as given, with no null check.
        /// </summary>
        internal BatchSineWithArbGenerator(IBatchSineWithArbGenerator instance)
        {
            // The reference is set once and never replaced. Every member of this instance
            // therefore addresses the same underlying generator for its whole lifetime.
            Instance = instance;
        }

        /// <summary>
        /// Returns which kind of generator source is selected.
        /// </summary>
        /// <value>The type.</value>
        public GeneratorType Type => (GeneratorType)Instance.Type;

        /// <summary>
        /// Returns an object with settings and ranges for the frequency.
        /// </summary>
        /// <value>The frequency.</value>
        public DoubleSetting Frequency => new DoubleSetting(Instance.Frequency);

        /// <summary>
        /// Describes what type of Analog Sinewave should be created on the Generator's Analog Output connector.
        /// </summary>
        /// <value>The analog sine mode.</value>
        public AnalogSineGeneratorMode AnalogSineMode { get => (AnalogSineGeneratorMode)Instance.AnalogSineMode; set => Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }

        /// <summary>
        /// Specifies whether to use several more digital signals to finely tune the sources left and right levels differences.
        /// </summary>
        /// <value><c>true</c> if precision tune; otherwise, <c>false</c>.</value>
        public bool PrecisionTune { get => Instance.PrecisionTune; set => Instance.PrecisionTune = value; }

        /// <summary>
        /// Returns an object with settings and ranges for the generator level.
        /// </summary>
        /// <value>The levels.</value>
        public GeneratorLevels Levels => new GeneratorLevels(Instance.Levels);

        /// <summary>
        /// Enables or disables a generator output channel using representation <see cref="OutputChannelIndex"/>.
        /// </summary>
        /// <param name="ch">The channel. Use <see cref="OutputChannelIndex"/> for representation.</param>
        /// <param name="enabled">true if enabled, false otherwise.</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // This overload identifies the channel by enumeration value. The integer overload
            // below counts from 0. Both forward unchanged, so any range check on the channel
            // happens in the underlying object.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// Enables or disables a generator output channel. For this method the first channel is represented by 0.
        /// </summary>
        /// <param name="ch">The channel. For this method the first channel is represented by 0.</param>
        /// <param name="enabled">true if enabled, false otherwise.</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            // The integer form counts the first channel as 0. The value is passed through without
            // a bounds check, so an out-of-range index fails, if at all, in the underlying object.
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Seturns the state of an generator output channel using representation <see cref="OutputChannelIndex"/>.
        /// </summary>
        /// <param name="ch">The channel. Use <see cref="OutputChannelIndex"/> for representation.</param>
        /// <returns><c>true</c> if the channel is enabled, <c>false</c> otherwise.</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            // The value is read live from the underlying object on every call, so a change made
            // elsewhere is visible here at once.
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Returns the state of an generator output channel. For this method the first channel is represented by 0.
        /// </summary>
        /// <param name="ch">The channel. For this method the first channel is represented by 0.</param>
        /// <returns><c>true</c> if the channel is enabled, <c>false</c> otherwise.</returns>
        public bool GetChannelEnabled(int ch)
        {
            // This overload uses the same zero-based counting as the integer SetChannelEnabled. A
            // value written with one overload can be read back with the other for the same
            // physical channel.
            return Instance.GetChannelEnabled(ch);
        }

        /// <summary>
        /// Returns an object with settings used when an digital output device is in use.
        /// </summary>
        /// <value>The waveform file settings.</value>
        public WaveformFileSettings WaveformFileSettings { get => new WaveformFileSettings(Instance.WaveformFileSettings); }

        /// <summary>
        /// Loads the waveform file <paramref name="fileName"/> as a new file to the user file storage.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void LoadWaveformFile(string fileName)
        {
            // This overload has no replace flag. What happens when a file of the same name is
            // already stored is decided by the underlying object.
            Instance.LoadWaveformFile(fileName);
        }

        /// <summary>
        /// Loads the waveform file <paramref name="fileName"/> to the user file storage.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="replaceIfExists"><c>true</c> if the timestamp of the file is updated if it exists in the file storage, otherwise false.</param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            // The flag is forwarded unchanged. The file name is not checked here, so a null or
            // missing path is handled by the underlying object.
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }

        /// <summary>
        /// Gets or sets the waveform used when the Arbitrary generator type is selected.
        /// </summary>
        /// <value>The waveform.</value>
        public string Waveform { get => Instance.Waveform; set => Instance.Waveform = value; }

        /// <summary>
        /// Returns the names of the waveforms uploaded to the TelviRix memory.
        /// </summary>
        /// <value>The waveform names.</value>
        public string[] WaveformNames => Instance.WaveformNames;
    }

    /// <summary>
    /// Represents a batch split sine generator.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class BatchSplitSineGenerator
    {
        /// <summary>
        /// This class mirrors BatchSineWithArbGenerator, but its Type property reports a split sine
        /// type. It also has no waveform file loading members; it adds SineDual and SineVarPhase
        /// instead.
        /// </summary>
        internal IBatchSplitSineGenerator Instance { get; }

        /// <summary>
        /// The constructor is internal for the same reason as in the other batch generators. The
        /// argument is stored without validation.
        /// </summary>
        internal BatchSplitSineGenerator(IBatchSplitSineGenerator instance)
        {
            // The underlying reference is assigned only here and is read by every member below.
            Instance = instance;
        }

        /// <summary>        
        /// Gets the type of the <see cref="SplitSineGeneratorType"/> property.
        /// </summary>
        /// <value>The type.</value>
        public SplitSineGeneratorType Type => (SplitSineGeneratorType)Instance.Type;

        /// <summary>
        /// Returns an object with settings and ranges for the frequency.
        /// </summary>
        /// <value>The frequency.</value>
        public DoubleSetting Frequency => new DoubleSetting(Instance.Frequency);

        /// <summary>
        /// Describes what type of Analog Sinewave should be created on the Generator's Analog Output connector.
        /// </summary>
        /// <value>The analog sine mode.</value>
        public AnalogSineGeneratorMode AnalogSineMode { get => (AnalogSineGeneratorMode)Instance.AnalogSineMode; set => Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }

        /// <summary>
        /// Specifies whether to use several more digital signals to finely tune the sources left and right levels differences.
        /// </summary>
        /// <value><c>true</c> if precision tune; otherwise, <c>false</c>.</value>
        public bool PrecisionTune { get => Instance.PrecisionTune; set => Instance.PrecisionTune = value; }

        /// <summary>
        /// Returns an object with settings and ranges for the generator level. There is one item for each generator channel.
        /// </summary>
        /// <value>The levels.</value>
        public GeneratorLevels Levels => new GeneratorLevels(Instance.Levels);

        /// <summary>
        /// Enables or disables a generator output channel using representation <see cref="OutputChannelIndex"/>.
        /// </summary>
        /// <param name="ch">The channel. Use <see cref="OutputChannelIndex"/> for representation.</param>
        /// <param name="enabled">true if enabled, false otherwise.</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // The enumeration overload forwards unchanged. Channel validation belongs to the
            // underlying object.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// Enables or disables a generator output channel. For this method the first channel is represented by 0.
        /// </summary>
        /// <param name="ch">The channel. For this method the first channel is represented by 0.</param>
        /// <param name="enabled">true if enabled, false otherwise.</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            // The integer index is zero-based and is not checked here.
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Seturns the state of an generator output channel using representation <see cref="OutputChannelIndex"/>.
        /// </summary>
        /// <param name="ch">The channel. Use <see cref="OutputChannelIndex"/> for representation.</param>
        /// <returns><c>true</c> if the channel is enabled, <c>false</c> otherwise.</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            // This is a live read with no local caching.
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Returns the state of an generator output channel. For this method the first channel is represented by 0.
        /// </summary>
        /// <param name="ch">The channel. For this method the first channel is represented by 0.</param>
        /// <returns><c>true</c> if the channel is enabled, <c>false</c> otherwise.</returns>
        public bool GetChannelEnabled(int ch)
        {
            // The integer index is zero-based and matches the SetChannelEnabled(int, bool)
            // overload.
            return Instance.GetChannelEnabled(ch);
        }

        /// <summary>
        /// Returns an object with settings for the dual sine waves.
        /// </summary>
        /// <value>The sine dual.</value>
        public SineDualGenerator SineDual => new SineDualGenerator(Instance.SineDual);

        /// <summary>
        /// Returns an object with settings for the sine with variable phase waves.
        /// </summary>
        /// <value>The sine variable phase.</value>
        public SineVarPhaseGenerator SineVarPhase => new SineVarPhaseGenerator(Instance.SineVarPhase);

        /// <summary>
        /// Gets or sets the waveform for the Waveform.
        /// </summary>
        /// <value>The waveform.</value>
        public string Waveform { get => Instance.Waveform; set => Instance.Waveform = value; }

        /// <summary>
        /// Returns the names of the waveforms previously uploaded to the TelviRix memory.
        /// </summary>
        /// <value>The waveform names.</value>
        public string[] WaveformNames => Instance.WaveformNames;
    }

    /// <summary>
    /// Represents a batch split sine with ARB generator.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class BatchSplitSineWithArbGenerator
    {
        /// <summary>
        /// This class combines the split sine members with the waveform file members of the ARB
        /// generator. Each member forwards to the stored underlying object.
        /// </summary>
        internal IBatchSplitSineWithArbGenerator Instance { get; }

        /// <summary>
        /// The constructor is internal, so clients only receive this object from a parent wrapper.
        /// The argument is stored as given.
        /// </summary>
        internal BatchSplitSineWithArbGenerator(IBatchSplitSineWithArbGenerator instance)
        {
            // The reference is set once and never reassigned.
            Instance = instance;
        }

        /// <summary>        
        /// Gets the type of the <see cref="SplitSineWithFileGeneratorType"/> property.
        /// </summary>
        /// <value>The type.</value>
        public SplitSineWithFileGeneratorType Type => (SplitSineWithFileGeneratorType)Instance.Type;

        /// <summary>
        /// Returns an object with settings and ranges for the frequency.
        /// </summary>
        /// <value>The frequency.</value>
        public DoubleSetting Frequency => new DoubleSetting(Instance.Frequency);

        /// <summary>
        /// Describes what type of Analog Sinewave should be created on the Generator's Analog Output connector.
        /// </summary>
        /// <value>The analog sine mode.</value>
        public AnalogSineGeneratorMode AnalogSineMode { get => (AnalogSineGeneratorMode)Instance.AnalogSineMode; set => Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }

        /// <summary>
        /// Specifies whether to use several more digital signals to finely tune the sources left and right levels differences.
        /// </summary>
        /// <value><c>true</c> if precision tune; otherwise, <c>false</c>.</value>
        public bool PrecisionTune { get => Instance.PrecisionTune; set => Instance.PrecisionTune = value; }

        /// <summary>
        /// Returns an object with settings and ranges for the generator level. There is one item for each generator channel.
        /// </summary>
        /// <value>The levels.</value>
        public GeneratorLevels Levels => new GeneratorLevels(Instance.Levels);

        /// <summary>
        /// Enables or disables a generator output channel using representation <see cref="OutputChannelIndex"/>.
        /// </summary>
        /// <param name="ch">The channel. Use <see cref="OutputChannelIndex"/> for representation.</param>
        /// <param name="enabled">true if enabled, false otherwise.</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // The enumeration overload is forwarded without any change.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// Enables or disables a generator output channel. For this method the first channel is represented by 0.
        /// </summary>
        /// <param name="ch">The channel. For this method the first channel is represented by 0.</param>
        /// <param name="enabled">true if enabled, false otherwise.</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            // The first channel is 0. No bounds check is done in this wrapper.
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Seturns the state of an generator output channel using representation <see cref="OutputChannelIndex"/>.
        /// </summary>
        /// <param name="ch">The channel. Use <see cref="OutputChannelIndex"/> for representation.</param>
        /// <returns><c>true</c> if the channel is enabled, <c>false</c> otherwise.</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            // This is a live read from the underlying object.
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Returns the state of an generator output channel. For this method the first channel is represented by 0.
        /// </summary>
        /// <param name="ch">The channel. For this method the first channel is represented by 0.</param>
        /// <returns><c>true</c> if the channel is enabled, <c>false</c> otherwise.</returns>
        public bool GetChannelEnabled(int ch)
        {
            // The integer index is zero-based, as in SetChannelEnabled(int, bool).
            return Instance.GetChannelEnabled(ch);
        }

        /// <summary>
        /// Returns an object with settings used when an digital output device is in use.
        /// </summary>
        /// <value>The waveform file settings.</value>
        public WaveformFileSettings WaveformFileSettings { get => new WaveformFileSettings(Instance.WaveformFileSettings); }

        /// <summary>
        /// Loads the waveform file <paramref name="fileName"/> as a new file to the user file storage.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void LoadWaveformFile(string fileName)
        {
            // Load without a replace flag. Handling of a duplicate name is left to the underlying
            // object.
            Instance.LoadWaveformFile(fileName);
        }

        /// <summary>
        /// Loads the waveform file <paramref name="fileName" /> to the user file storage.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="replaceIfExists"><c>true</c> if the timestamp of the file is updated if it exists in the file storage, otherwise false.</param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            // The file name and the flag are forwarded unchanged. Path validation is not done
            // here.
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }

        /// <summary>
        /// Gets or sets the waveform for the Waveform.
        /// </summary>
        /// <value>The waveform.</value>
        public string Waveform { get => Instance.Waveform; set => Instance.Waveform = value; }

        /// <summary>
        /// Returns the names of the waveforms previously uploaded to the TelviRix memory.
        /// </summary>
        /// <value>The waveform names.</value>
        public string[] WaveformNames => Instance.WaveformNames;

        /// <summary>
        /// Returns an object with settings for the dual sine waves.
        /// </summary>
        /// <value>The sine dual.</value>
        public SineDualGenerator SineDual => new SineDualGenerator(Instance.SineDual);

        /// <summary>
        /// Returns an object with settings for the sine with variable phase waves.
        /// </summary>
        /// <value>The sine variable phase.</value>
        public SineVarPhaseGenerator SineVarPhase => new SineVarPhaseGenerator(Instance.SineVarPhase);
    }

    /// <summary>
    /// Represents a batch square with ARB generator.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class BatchSquareWithArbGenerator
    {
        /// <summary>
        /// Square wave counterpart of the ARB batch generator. It keeps the same sine-related
        /// members as the other batch generators and forwards each one.
        /// </summary>
        internal IBatchSquareWithArbGenerator Instance { get; }

        /// <summary>
        /// The constructor is internal. The underlying object is stored without any null check.
        /// </summary>
        internal BatchSquareWithArbGenerator(IBatchSquareWithArbGenerator instance)
        {
            // The reference never changes after construction.
            Instance = instance;
        }

        /// <summary>        
        /// Gets the type of the <see cref="SquarewaveGeneratorType"/> property.
        /// </summary>
        /// <value>The type.</value>
        public SquarewaveGeneratorType Type => (SquarewaveGeneratorType)Instance.Type;

        /// <summary>
        /// Returns an object with settings and ranges for the frequency.
        /// </summary>
        /// <value>The frequency.</value>
        public DoubleSetting Frequency => new DoubleSetting(Instance.Frequency);

        /// <summary>
        /// Describes what type of Analog Sinewave should be created on the Generator's Analog Output connector.
        /// </summary>
        /// <value>The analog sine mode.</value>
        public AnalogSineGeneratorMode AnalogSineMode { get => (AnalogSineGeneratorMode)Instance.AnalogSineMode; set => Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; }

        /// <summary>
        /// Specifies whether to use several more digital signals to finely tune the sources left and right levels differences.
        /// </summary>
        /// <value><c>true</c> if precision tune; otherwise, <c>false</c>.</value>
        public bool PrecisionTune { get => Instance.PrecisionTune; set => Instance.PrecisionTune = value; }

        /// <summary>
        /// Returns an object with settings and ranges for the generator level. There is one item for each generator channel.
        /// </summary>
        /// <value>The levels.</value>
        public GeneratorLevels Levels => new GeneratorLevels(Instance.Levels);

        /// <summary>
        /// Enables or disables a generator output channel using representation <see cref="OutputChannelIndex"/>.
        /// </summary>
        /// <param name="ch">The channel. Use <see cref="OutputChannelIndex"/> for representation.</param>
        /// <param name="enabled">true if enabled, false otherwise.</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // The enumeration overload is forwarded unchanged.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// Enables or disables a generator output channel. For this method the first channel is represented by 0.        
        /// </summary>
        /// <param name="ch">The channel. For this method the first channel is represented by 0.</param>
        /// <param name="enabled">true if enabled, false otherwise.</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            // The integer index is zero-based and is not checked here.
            Instance.SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Seturns the state of an generator output channel using representation <see cref="OutputChannelIndex"/>.
        /// </summary>
        /// <param name="ch">The channel. Use <see cref="OutputChannelIndex"/> for representation.</param>
        /// <returns><c>true</c> if the channel is enabled, <c>false</c> otherwise.</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            // This is a live read with no caching.
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Returns the state of an generator output channel. For this method the first channel is represented by 0.
        /// </summary>
        /// <param name="ch">The channel. For this method the first channel is represented by 0.</param>
        /// <returns><c>true</c> if the channel is enabled, <c>false</c> otherwise.</returns>
        public bool GetChannelEnabled(int ch)
        {
            // The integer index is zero-based and matches the integer setter.
            return Instance.GetChannelEnabled(ch);
        }

        /// <summary>
        /// Returns an object with settings used when an digital output device is in use.
        /// </summary>
        /// <value>The waveform file settings.</value>
        public WaveformFileSettings WaveformFileSettings { get => new WaveformFileSettings(Instance.WaveformFileSettings); }

        /// <summary>
        /// Loads the waveform file <paramref name="fileName"/> as a new file to the user file storage.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        public void LoadWaveformFile(string fileName)
        {
            // Load without a replace flag. Duplicate handling is decided by the underlying object.
            Instance.LoadWaveformFile(fileName);
        }

        /// <summary>
        /// Loads the waveform file <paramref name="fileName" /> to the user file storage.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="replaceIfExists"><c>true</c> if the timestamp of the file is updated if it exists in the file storage, otherwise false.</param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            // The arguments are forwarded unchanged. Any failure comes from the underlying object.
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }

        /// <summary>
        /// Gets or sets the waveform for the Waveform.
        /// </summary>
        /// <value>The waveform.</value>
        public string Waveform { get => Instance.Waveform; set => Instance.Waveform = value; }

        /// <summary>
        /// Returns the names of the waveforms previously uploaded to the TelviRix memory.
        /// </summary>
        /// <value>The waveform names.</value>
        public string[] WaveformNames => Instance.WaveformNames;

        /// <summary>
        /// Returns an object with settings for the dual sine waves.
        /// </summary>
        /// <value>The sine dual.</value>
        public SineDualGenerator SineDual => new SineDualGenerator(Instance.SineDual);

        /// <summary>
        /// Returns an object with settings for the sine with variable phase waves.
        /// </summary>
        /// <value>The sine variable phase.</value>
        public SineVarPhaseGenerator SineVarPhase => new SineVarPhaseGenerator(Instance.SineVarPhase);
    }
}
