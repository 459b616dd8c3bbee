namespace DalleVex.API;

// Generated Code

using System.CodeDom.Compiler;

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class TransducerInputSetting
{
    internal readonly ITransducerInputSetting Instance;

    internal TransducerInputSetting(ITransducerInputSetting instance)
    {
        Instance = instance;
    }

    /// <summary>
    ///  Gets or sets the current mic setting (allow mic or not).
    /// </summary>
    public TransducerMic1 Mic1 { get => Instance.Mic1; set => Instance.Mic1 = value; }

    /// <summary>
    ///  Gets or sets the current mic setting (allow mic or not).
    /// </summary>
    public TransducerMic2 Mic2 { get => Instance.Mic2; set => Instance.Mic2 = value; }

    /// <summary>
    ///  Gets or sets the current sense setting.
    /// </summary>
    public CurrentSense CurrentSense { get => Instance.CurrentSense; set => Instance.CurrentSense = value; }

    /// <summary>
    ///  Gets or sets the phantom power setting (On or Off).
    /// </summary>
    public bool PhantomPower { get => Instance.PhantomPower; set => Instance.PhantomPower = value; }

    /// <summary>
    ///  Gets or sets the CCP setting.
    /// </summary>
    public bool CcpPower { get => Instance.CcpPower; set => Instance.CcpPower = value; }

    /// <summary>
    ///  Gets the TEDS data of a particular connector in calibration acoustic mode.
    /// </summary>
    public TedsCalibration TedsCalibration { get => new(Instance.TedsCalibration); }

    /// <summary>
    ///  Gets the TEDS data of a particular connector in system check acoustic mode.
    /// </summary>
    public TedsSysCheck TedsSysCheck { get => new(Instance.TedsSysCheck); }
}
