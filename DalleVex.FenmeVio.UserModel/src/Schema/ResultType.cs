namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Result type names as project files write them, for the renames the schema upgrades make.
    /// </summary>
    internal enum ResultType
    {
        AcquiredWaveform,
        Crosstalk,
        CrosstalkAllToOne,
        CrosstalkOneChannelDriven,
        CrosstalkOneChannelUndriven,
        DistortionProductLevelVsFrequency,
        DistortionProductRatioVsFrequency,
        GroupDelayVsFrequency,
        ImdRatioMeter
    }
}
