namespace DalleVex.Common
{
    /// <summary>
    /// The extra entry that an input channel list shows before the channels (its text is the
    /// value's resource string); NotShown lists the channels alone.
    /// </summary>
    public enum SpecialInputChannel
    {
        NotShown,
        NotSpecial,
        LGenerator,
        Dual,
        LeftChannel
    }
}
