using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {
  /// <summary>
  /// A stepped/user frequency sweep signal information.
  /// </summary>
  [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class SteppedFrequencySweepDefinition {
    
    internal readonly ISteppedFrequencySweepDefinition Instance;
    
    internal SteppedFrequencySweepDefinition(ISteppedFrequencySweepDefinition instance) {
      this.Instance = instance;
    }
    
    /// <summary>
    /// The name of the sweep signal.
    /// </summary>
    public string Name {
      get {
        return this.Instance.Name;
      }
    }
    
    /// <summary>
    /// The number of sweep points.
    /// </summary>
    public int NumberOfPoints {
      get {
        return this.Instance.NumberOfPoints;
      }
    }
    
    /// <summary>
    /// The sweep step type.
    /// </summary>
    public SweepStepType StepType {
      get {
        return this.Instance.StepType;
      }
    }
    
    /// <summary>
    /// The sweep step size.
    /// </summary>
    public double StepSize {
      get {
        return this.Instance.StepSize;
      }
    }
    
    /// <summary>
    /// The sweep points.
    /// </summary>
    public double[] SweepPoints {
      get {
        return this.Instance.SweepPoints;
      }
    }
    
    /// <summary>
    /// The durations of the sweep points.
    /// </summary>
    public double[] SweepPointDurations {
      get {
        return this.Instance.SweepPointDurations;
      }
    }
    
    /// <summary>
    /// True if the sweep includes a pilot tone.
    /// </summary>
    public bool IncludePilotTone {
      get {
        return this.Instance.IncludePilotTone;
      }
    }
    
    /// <summary>
    /// The pilot tone frequency.
    /// </summary>
    public double PilotToneFrequency {
      get {
        return this.Instance.PilotToneFrequency;
      }
    }
    
    /// <summary>
    /// The pilot tone duration (in seconds).
    /// </summary>
    public double PilotToneDuration {
      get {
        return this.Instance.PilotToneDuration;
      }
    }
    
    /// <summary>
    /// Exports the sweep signal.
    /// </summary>
    /// <param name="fileName">The file name (.asg or .csv).</param>
    public void Export(string fileName) {
      this.Instance.Export(fileName);
    }
    
    /// <summary>
    /// Exports the sweep signal to a WAV file.
    /// </summary>
    /// <param name="fileName">The WAV file.</param>
    /// <param name="sampleRate">The sample rate at which to regenerate the sweep signal.</param>
    /// <param name="bitDepth">The bit depth at which to regenerate the sweep signal.</param>
    public void ExportWav(string fileName, double sampleRate, WavExportBitDepth bitDepth) {
      this.Instance.ExportWav(fileName, sampleRate, bitDepth);
    }
  }
}
