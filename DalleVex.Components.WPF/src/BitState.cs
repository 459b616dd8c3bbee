namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The state of one switch of a <see cref="DipSwitchControl"/>: set, cleared, or outside the
    /// active switches.
    /// </summary>
    public enum BitState
    {
        Off,
        On,
        Disabled
    }
}
