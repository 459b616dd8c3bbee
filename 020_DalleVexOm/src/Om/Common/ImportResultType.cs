namespace DalleVex.Om.Common
{
    /// <summary>The shape of the data that an import found in a file.</summary>
    public enum ImportResultType
    {
        Default,
        Normal,
        Points,
        Sweep,
        SteppedFrequencySweep,
        XYData,
        Impulse,
        MeterResult,
        LevelAndDistortion,
        Array31,
    }
}
