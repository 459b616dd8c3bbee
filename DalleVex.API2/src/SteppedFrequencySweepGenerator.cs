using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {
  /// <summary>
  /// A frequency sweep generator.
  /// </summary>
  [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class SteppedFrequencySweepGenerator {
    
    internal readonly ISteppedFrequencySweepGenerator Instance;
    
    internal SteppedFrequencySweepGenerator(ISteppedFrequencySweepGenerator instance) {
      this.Instance = instance;
    }
    
    /// <summary>
    /// The generator EQ settings.
    /// </summary>
    public GenEqSettings EQSettings {
      get {
        return new GenEqSettings(this.Instance.EQSettings);
      }
    }
    
    /// <summary>
    /// Determines what type of signal, analog or digital, to generate.
    /// </summary>
    public AnalogSineGeneratorMode AnalogSineMode {
      get {
        return this.Instance.AnalogSineMode;
      }
      set {
        this.Instance.AnalogSineMode = value;
      }
    }
    
    /// <summary>
    /// True for frequency sweep signal to use precision tune.
    /// </summary>
    public bool PrecisionTune {
      get {
        return this.Instance.PrecisionTune;
      }
      set {
        this.Instance.PrecisionTune = value;
      }
    }
    
    /// <summary>
    /// The starting frequency.
    /// </summary>
    public DoubleSetting StartFrequency {
      get {
        return new DoubleSetting(this.Instance.StartFrequency);
      }
    }
    
    /// <summary>
    /// The ending frequency.
    /// </summary>
    public DoubleSetting StopFrequency {
      get {
        return new DoubleSetting(this.Instance.StopFrequency);
      }
    }
    
    /// <summary>
    /// The sweep parameters.
    /// </summary>
    public FrequencySweepParameters SweepParameters {
      get {
        return new FrequencySweepParameters(this.Instance.SweepParameters);
      }
    }
    
    /// <summary>
    /// The sweep signal name.
    /// </summary>
    public string SweepSignal {
      get {
        return this.Instance.SweepSignal;
      }
      set {
        this.Instance.SweepSignal = value;
      }
    }
    
    /// <summary>
    /// A list of factory, user, and current folder sweep signal file names.
    /// </summary>
    public string[] SweepSignalNames {
      get {
        return this.Instance.SweepSignalNames;
      }
    }
    
    /// <summary>
    /// Sweep signal definition information.
    /// </summary>
    public SteppedFrequencySweepDefinition SweepSignalDefinition {
      get {
        return new SteppedFrequencySweepDefinition(this.Instance.SweepSignalDefinition);
      }
    }
    
    /// <summary>
    /// Gets the type of the generator.
    /// </summary>
    public GeneratorType Type {
      get {
        return this.Instance.Type;
      }
    }
    
    /// <summary>
    /// The noise shape.
    /// </summary>
    public NoiseShape NoiseShape {
      get {
        return this.Instance.NoiseShape;
      }
      set {
        this.Instance.NoiseShape = value;
      }
    }
    
    /// <summary>
    /// Loads an frequency sweep signal file.
    /// </summary>
    /// <param name="fileName">The frequency sweep signal file name.</param>
    /// <param name="replaceIfExists">If there is a loaded frequency sweep signal with the same
    /// name as <paramref name="fileName"/>, then replace it.</param>
    public void LoadSweepSignalFile(string fileName, bool replaceIfExists) {
      this.Instance.LoadSweepSignalFile(fileName, replaceIfExists);
    }
    
    /// <summary>
    /// Gets the arbitrary waveform source (user-defined waveform file) settings.
    /// </summary>
    public WaveformFileSettings WaveformFileSettings {
      get {
        return new WaveformFileSettings(((IArbitraryGenerator)(this.Instance)).WaveformFileSettings);
      }
    }
    
    /// <summary>
    /// Loads a user-defined waveform file.
    /// </summary>
    /// <param name="fileName">The user-defined waveform file name.</param>
    public void LoadWaveformFile(string fileName) {
      ((IArbitraryGenerator)(this.Instance)).LoadWaveformFile(fileName);
    }
    
    /// <summary>
    /// Loads a user-defined waveform file.
    /// </summary>
    /// <param name="fileName">The user-defined waveform file name.</param>
    /// <param name="replaceIfExists">If there is a loaded user-defined waveform with the same
    /// name as <paramref name="fileName"/>, then replace it.</param>
    public void LoadWaveformFile(string fileName, bool replaceIfExists) {
      ((IArbitraryGenerator)(this.Instance)).LoadWaveformFile(fileName, replaceIfExists);
    }
    
    /// <summary>
    /// The generator levels.
    /// </summary>
    public GeneratorLevels Levels {
      get {
        return new GeneratorLevels(((IGenerator)(this.Instance)).Levels);
      }
    }
    
    /// <summary>
    /// Sets the enabled state of the specified output channel.
    /// </summary>
    /// <param name="ch">The output channel.</param>
    /// <param name="enabled">The enabled state.</param>
    public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) {
      ((IGenerator)(this.Instance)).SetChannelEnabled(ch, enabled);
    }
    
    /// <summary>
    /// Sets the enabled state of the specified output channel.
    /// </summary>
    /// <param name="ch">The output channel (zero based index).</param>
    /// <param name="enabled">The enabled state.</param>
    public void SetChannelEnabled(int ch, bool enabled) {
      ((IGenerator)(this.Instance)).SetChannelEnabled(ch, enabled);
    }
    
    /// <summary>
    /// Gets the enabled state of the specified output channel.
    /// </summary>
    /// <param name="ch">The output channel.</param>
    /// <returns>True if the channel is enabled.</returns>
    public bool GetChannelEnabled(OutputChannelIndex ch) {
      return ((IGenerator)(this.Instance)).GetChannelEnabled(ch);
    }
    
    /// <summary>
    /// Gets the enabled state of the specified output channel.
    /// </summary>
    /// <param name="ch">The output channel (zero based index).</param>
    /// <returns>True if the channel is enabled.</returns>
    public bool GetChannelEnabled(int ch) {
      return ((IGenerator)(this.Instance)).GetChannelEnabled(ch);
    }
    
    /// <summary>
    /// The waveform name.
    /// </summary>
    public string Waveform {
      get {
        return ((IWaveformGenerator)(this.Instance)).Waveform;
      }
      set {
        ((IWaveformGenerator)(this.Instance)).Waveform = value;
      }
    }
    
    /// <summary>
    /// Gets a list of factory, user, and current folder waveform file names.
    /// </summary>
    public string[] WaveformNames {
      get {
        return ((IWaveformGenerator)(this.Instance)).WaveformNames;
      }
    }
  }
}
