using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {
  /// <summary>
  /// A stepped DIM sweep generator.
  /// </summary>
  [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class SteppedDimSweepGenerator {
    
    internal readonly ISteppedDimSweepGenerator Instance;
    
    internal SteppedDimSweepGenerator(ISteppedDimSweepGenerator instance) {
      this.Instance = instance;
    }
    
    /// <summary>
    /// The starting amplitude LF tone.
    /// </summary>
    public DoubleSetting AmplitudeStart {
      get {
        return new DoubleSetting(this.Instance.AmplitudeStart);
      }
    }
    
    /// <summary>
    /// The ending amplitude LF tone.
    /// </summary>
    public DoubleSetting AmplitudeStop {
      get {
        return new DoubleSetting(this.Instance.AmplitudeStop);
      }
    }
    
    /// <summary>
    /// The sweep parameters.
    /// </summary>
    public SweepParameters SweepParameters {
      get {
        return new SweepParameters(this.Instance.SweepParameters);
      }
    }
    
    /// <summary>
    /// The sine (LF) frequency.
    /// </summary>
    public double SineFrequency {
      get {
        return this.Instance.SineFrequency;
      }
    }
    
    /// <summary>
    /// The square (HF) frequency.
    /// </summary>
    public double SquareFrequency {
      get {
        return this.Instance.SquareFrequency;
      }
    }
    
    /// <summary>
    /// The generator waveform.
    /// </summary>
    public DimWaveform Waveform {
      get {
        return this.Instance.Waveform;
      }
      set {
        this.Instance.Waveform = value;
      }
    }
    
    /// <summary>
    /// Sets the enabled state of the specified output channel.
    /// </summary>
    /// <param name="ch">The output channel.</param>
    /// <param name="enabled">The enabled state.</param>
    public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) {
      this.Instance.SetChannelEnabled(ch, enabled);
    }
    
    /// <summary>
    /// Sets the enabled state of the specified output channel.
    /// </summary>
    /// <param name="ch">The output channel (zero based index).</param>
    /// <param name="enabled">The enabled state.</param>
    public void SetChannelEnabled(int ch, bool enabled) {
      this.Instance.SetChannelEnabled(ch, enabled);
    }
    
    /// <summary>
    /// Gets the enabled state of the specified output channel.
    /// </summary>
    /// <param name="ch">The output channel.</param>
    /// <returns>True if the channel is enabled.</returns>
    public bool GetChannelEnabled(OutputChannelIndex ch) {
      return this.Instance.GetChannelEnabled(ch);
    }
    
    /// <summary>
    /// Gets the enabled state of the specified output channel.
    /// </summary>
    /// <param name="ch">The output channel (zero based index).</param>
    /// <returns>True if the channel is enabled.</returns>
    public bool GetChannelEnabled(int ch) {
      return this.Instance.GetChannelEnabled(ch);
    }
  }
}
