using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
  /// <summary>
  /// COM-visible auto-dual wrapper. Member order fixes the COM interface layout.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public sealed class FastFrequencyResponseSettings {
    /// <summary>
    /// Set once by the constructor and never replaced.
    /// </summary>
    internal DalleVex.API.IFastFrequencyResponseSettings Instance { get; }

    /// <summary>
    /// Internal, so this wrapper comes only from other API objects.
    /// </summary>
    internal FastFrequencyResponseSettings(DalleVex.API.IFastFrequencyResponseSettings instance) {
      Instance = instance;
    }

    /// <summary>The type of sweep to use for the fast sweep</summary>
    public FastFrequencyResponseSweepType SweepType { get { return (FastFrequencyResponseSweepType)Instance.SweepType; } set { Instance.SweepType = (DalleVex.API.FastFrequencyResponseSweepType)value; } }

    /// <summary>The settings to use for the fast sweep (if <see cref="SweepType"/> is set to FastSweep).</summary>
    public FrequencySweepParameters FastSweepGeneratorSettings { get { return new FrequencySweepParameters( Instance.FastSweepGeneratorSettings); } }

    /// <summary>If this is set to true the fast sweep time constant will be automatically compensated for each frequency step. If false then the settings specified in <see cref="DiscardDistribution"/>, <see cref="TransitionDistribution"/> and <see cref="MeasureDistribution"/> will be used.</summary>
    public bool AutoDelayCompensation { get { return Instance.AutoDelayCompensation; } set { Instance.AutoDelayCompensation = value; } }

    /// <summary>The amount of points that should be measured and disregarded after the input signal has been changed.</summary>
    public TimingDistribution DiscardDistribution { get { return new TimingDistribution(Instance.DiscardDistribution); } }

    /// <summary>The amount of points that should be measured and disregarded during a 'quiet time' after the discard period before any data is used in the measurement after the input signal has been changed.</summary>
    public TimingDistribution TransitionDistribution { get { return new TimingDistribution(Instance.TransitionDistribution); } }

    /// <summary>The amount of points that should be measured and used. The data will be used for the amplitude measurement after the discard and transition periods after the input signal has been changed.</summary>
    public TimingDistribution MeasureDistribution { get { return new TimingDistribution(Instance.MeasureDistribution); } }

    /// <summary>If this is set, the measurement will use the current generator sweep rate for its sweep</summary>
    public bool FastSweepAutoDuration { get { return Instance.FastSweepAutoDuration; } set { Instance.FastSweepAutoDuration = value; } }
  }

  /// <summary>
  /// Same shape as FastFrequencyResponseSettings, plus MeasureThdN at the front. Both classes must
  /// keep their member order for their COM layouts.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public sealed class FastFrequencyThdNSettings {
    /// <summary>
    /// Set once by the constructor and never replaced.
    /// </summary>
    internal DalleVex.API.IFastFrequencyThdNSettings Instance { get; }

    /// <summary>
    /// Internal, so COM clients cannot construct it.
    /// </summary>
    internal FastFrequencyThdNSettings(DalleVex.API.IFastFrequencyThdNSettings instance) {
      Instance = instance;
    }
    /// <summary>
    /// Forwards directly to the wrapped settings.
    /// </summary>
    public bool MeasureThdN { get { return Instance.MeasureThdN; } set { Instance.MeasureThdN = value; } }

    /// <summary>The type of sweep to use for the fast sweep</summary>
    public FastFrequencyResponseSweepType SweepType { get { return (FastFrequencyResponseSweepType)Instance.SweepType; } set { Instance.SweepType = (DalleVex.API.FastFrequencyResponseSweepType)value; } }

    /// <summary>The settings to use for the fast sweep (if <see cref="SweepType"/> is set to FastSweep).</summary>
    public FrequencySweepParameters FastSweepGeneratorSettings { get { return new FrequencySweepParameters(Instance.FastSweepGeneratorSettings); } }

    /// <summary>If this is set to true the fast sweep time constant will be automatically compensated for each frequency step. If false then the settings specified in <see cref="DiscardDistribution"/>, <see cref="TransitionDistribution"/> and <see cref="MeasureDistribution"/> will be used.</summary>
    public bool AutoDelayCompensation { get { return Instance.AutoDelayCompensation; } set { Instance.AutoDelayCompensation = value; } }

    /// <summary>The amount of points that should be measured and disregarded after the input signal has been changed.</summary>
    public TimingDistribution DiscardDistribution { get { return new TimingDistribution(Instance.DiscardDistribution); } }

    /// <summary>The amount of points that should be measured and disregarded during a 'quiet time' after the discard period before any data is used in the measurement after the input signal has been changed.</summary>
    public TimingDistribution TransitionDistribution { get { return new TimingDistribution(Instance.TransitionDistribution); } }

    /// <summary>The amount of points that should be measured and used. The data will be used for the amplitude measurement after the discard and transition periods after the input signal has been changed.</summary>
    public TimingDistribution MeasureDistribution { get { return new TimingDistribution(Instance.MeasureDistribution); } }

    /// <summary>If this is set, the measurement will use the current generator sweep rate for its sweep</summary>
    public bool FastSweepAutoDuration { get { return Instance.FastSweepAutoDuration; } set { Instance.FastSweepAutoDuration = value; } }
  }
}
