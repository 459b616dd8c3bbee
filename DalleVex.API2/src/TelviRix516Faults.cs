namespace DalleVex.API
{
  using System.CodeDom.Compiler;

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class TelviRix516Faults
  {
    internal readonly IAPx516Faults Instance;
    internal TelviRix516Faults(IAPx516Faults instance)
    {
      Instance = instance;
    }
    public bool Ch1OutputOvl { get { return Instance.Ch1OutputOvl; } }
    public bool Ch2OutputOvl { get { return Instance.Ch2OutputOvl; } }
    public bool Get516FaultStatus { get { return Instance.Get516FaultStatus; } }
    public bool Ch1InputProtect { get { return Instance.Ch1InputProtect; } }
    public bool Ch2InputProtect { get { return Instance.Ch2InputProtect; } }
  }
}
