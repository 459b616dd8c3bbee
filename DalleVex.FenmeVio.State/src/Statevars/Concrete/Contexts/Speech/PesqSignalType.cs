namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The reference speech signal of a PESQ measurement: a built-in one for each analysis mode, or a waveform file (User).</summary>
    public enum PesqSignalType
    {
        NarrowbandMode,
        WidebandMode,
        User,
    }
}
