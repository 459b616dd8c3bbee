namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settings of the bench generator that a running bench measurement may hold (BenchModeKind.IsGeneratorSettingEnabled).</summary>
    public enum GeneratorSettingType
    {
        /// <summary>The waveform the generator plays.</summary>
        Waveform,
        Frequency,
        Level,
    }
}
