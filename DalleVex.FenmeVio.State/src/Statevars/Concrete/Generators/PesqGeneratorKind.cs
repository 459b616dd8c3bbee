namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The generator of a PESQ measurement: a built-in reference speech signal or a waveform file.</summary>
    [KindTag("PesqGenerator")]
    public class PesqGeneratorKind : ArbWithInternalGeneratorBaseKind<PesqSignalType>
    {
        public PesqGeneratorKind(string name = "Generator")
            : base(name, PesqSignalType.NarrowbandMode, PesqSignalType.User)
        {
        }
    }
}
