namespace DalleVex.API;

// Generated Code

using System.CodeDom.Compiler;

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class TransferFunctionGenerator
{
    internal readonly ITransferFunctionGenerator Instance;

    internal TransferFunctionGenerator(ITransferFunctionGenerator instance)
    {
        Instance = instance;
    }

    /// <summary>
    ///  Gets or sets the noise shaping method that is to be used when noise generation is selected.
    /// </summary>
    public TransferFunctionNoiseShape NoiseShape { get => Instance.NoiseShape; set => Instance.NoiseShape = value; }

    /// <summary>
    ///  Gets or sets the analog output sample rate of the arbitrary generator. This should match the sample rate of the waveform loaded from the file.
    /// </summary>
    public double AnalogOutputSampleRate { get => Instance.AnalogOutputSampleRate; set => Instance.AnalogOutputSampleRate = value; }

    /// <summary>
    ///  Gets the reference to the Waveform Collection Settings options.
    /// </summary>
    public WaveformFileSettings WaveformFileSettings { get => new(((IArbitraryGenerator)Instance).WaveformFileSettings); }

    /// <summary>
    ///  Loads a waveform file into the generator.
    /// </summary>
    /// <param name="fileName">The complete filepath corresponding to the wav file with which to load the generator.</param>
    public void LoadWaveformFile(string fileName) =>
        ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName);

    /// <summary>
    ///  Loads a waveform file into the generator.
    /// </summary>
    /// <param name="fileName">The complete filepath corresponding to the wav file with which to load the generator.</param>
    /// <param name="replaceIfExists">Whether the file should replace the existing file if it has been loaded previously.</param>
    public void LoadWaveformFile(string fileName, bool replaceIfExists) =>
        ((IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);

    /// <summary>
    ///  Gets the generator's output level settings.
    /// </summary>
    public GeneratorLevels Levels { get => new(((IGenerator)Instance).Levels); }

    /// <summary>
    ///  Enables whether the channel will output or not.
    /// </summary>
    /// <param name="ch">The channel to enable.</param>
    /// <param name="enabled">true to enable output, false to disable output.</param>
    public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) =>
        ((IGenerator)Instance).SetChannelEnabled(ch, enabled);

    /// <summary>
    ///  Enables whether the channel will output or not.
    /// </summary>
    /// <param name="ch">The channel to enable.</param>
    /// <param name="enabled">true to enable output, false to disable output.</param>
    public void SetChannelEnabled(int ch, bool enabled) =>
        ((IGenerator)Instance).SetChannelEnabled(ch, enabled);

    /// <summary>
    ///  Gets a value indicating whether the channel is enabled or not.
    /// </summary>
    /// <param name="ch">The channel index to query.</param>
    public bool GetChannelEnabled(OutputChannelIndex ch) =>
        ((IGenerator)Instance).GetChannelEnabled(ch);

    /// <summary>
    ///  Gets a value indicating whether the channel is enabled or not.
    /// </summary>
    /// <param name="ch">The channel index to query.</param>
    public bool GetChannelEnabled(int ch) =>
        ((IGenerator)Instance).GetChannelEnabled(ch);

    /// <summary>
    ///  Gets or sets the generator's waveform.
    /// </summary>
    /// <value>
    ///  A string representing the name of the new waveform.
    ///  The value must have a matching name in the WaveformNames array.
    /// </value>
    /// <returns>
    ///  A string representing the name of the current waveform.
    /// </returns>
    public string Waveform { get => ((IWaveformGenerator)Instance).Waveform; set => ((IWaveformGenerator)Instance).Waveform = value; }

    /// <summary>
    ///  Retrieves the list of available waveforms.
    /// </summary>
    /// <returns>
    ///  An array of strings containing the names of the waveforms.
    /// </returns>
    public string[] WaveformNames { get => ((IWaveformGenerator)Instance).WaveformNames; }
}
