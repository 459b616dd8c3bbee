namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The generator of a POLQA measurement: a built-in reference speech signal or a reference file.</summary>
    [KindTag("PolqaGenerator")]
    public class PolqaGeneratorKind : ArbWithInternalGeneratorBaseKind<PolqaSignalType>
    {
        public PolqaGeneratorKind(string name = "Generator")
            : base(name, PolqaSignalType.Superwideband, PolqaSignalType.PolqaSignalReferenceFile)
        {
        }
    }
}
