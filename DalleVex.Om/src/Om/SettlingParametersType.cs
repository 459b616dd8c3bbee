namespace DalleVex.Om
{
    /// <summary>
    /// The quantity a set of settling parameters applies to. The upper-case names are the same
    /// quantities under the names older measurement code uses.
    /// </summary>
    public enum SettlingParametersType
    {
        Level,
        RmsLevelAcPlusDc,
        ThdN,
        ThdN_Accumulate,
        Frequency,
        Phase,
        InterchannelPhase,
        Crosstalk,
        Imd,
        ImdRatio,
        Signal,
        Noise,
        Sinad,
        Amplitude,
        LevelRatio,
        CmrrCommonMode,
        CmrrSignal,
        SampleRate,
        Psr,
        DimSettling,
        AnsiS322TotalFrequencyDistortion,
        TotalFrequencyDistortionIec,
        THDN = ThdN,
        FREQUENCY = Frequency,
        SIGNAL = Signal,
        NOISE = Noise,
    }
}
