namespace DalleVex.API
{
  using System.CodeDom.Compiler;

  [GeneratedCode("API2CodeGen", "1.0.0.0")]
  public sealed class TelviRix517Faults
  {
    internal readonly IAPx517Faults Instance;
    internal TelviRix517Faults(IAPx517Faults instance)
    {
      Instance = instance;
    }
    public bool PowerAmplifierOverload { get { return Instance.PowerAmplifierOverload; } }
    public bool PowerAmplifierProtect { get { return Instance.PowerAmplifierProtect; } }
    public bool PowerAmplifierTemperature { get { return Instance.PowerAmplifierTemperature; } }
    public bool HeadphoneAmplifierOverload { get { return Instance.HeadphoneAmplifierOverload; } }
    public bool HeadphoneAmplifierProtect { get { return Instance.HeadphoneAmplifierProtect; } }
    public bool HeadphoneAmplifierLeftTemperature { get { return Instance.HeadphoneAmplifierLeftTemperature; } }
    public bool HeadphoneAmplifierRightTemperature { get { return Instance.HeadphoneAmplifierRightTemperature; } }
    public bool MicInputCh1Protect { get { return Instance.MicInputCh1Protect; } }
    public bool MicInputCh2Protect { get { return Instance.MicInputCh2Protect; } }
  }
}
