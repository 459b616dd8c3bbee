namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The reference speech signal of a POLQA measurement: a built-in one for each bandwidth, or a reference file.</summary>
    public enum PolqaSignalType
    {
        Narrowband,
        Superwideband,
        Fullband,
        PolqaSignalReferenceFile,
    }
}
