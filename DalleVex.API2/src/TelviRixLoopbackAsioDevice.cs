namespace DalleVex.API
{
  using System.CodeDom.Compiler;

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class TelviRixLoopbackAsioDevice
  {
    internal readonly IAPxLoopbackAsioDevice Instance;
    internal TelviRixLoopbackAsioDevice(IAPxLoopbackAsioDevice instance)
    {
      Instance = instance;
    }
    public AsioLoopbackDeviceSimulation Simulation { get { return Instance.Simulation; } set { Instance.Simulation = value; } }
    public double SoftClippingGain { get { return Instance.SoftClippingGain; } set { Instance.SoftClippingGain = value; } }
  }
}
