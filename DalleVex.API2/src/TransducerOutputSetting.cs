namespace DalleVex.API;

// Generated Code

using System.CodeDom.Compiler;

[GeneratedCode("API2CodeGen", "1.0.0.0")]
public sealed class TransducerOutputSetting
{
    internal readonly ITransducerOutputSetting Instance;

    internal TransducerOutputSetting(ITransducerOutputSetting instance)
    {
        Instance = instance;
    }

    /// <summary>
    ///  Gets or sets the amplifier setting (enabled or not).  This will disable the output if turned on.
    /// </summary>
    public bool Amplifier1 { get => Instance.Amplifier1; set => Instance.Amplifier1 = value; }

    /// <summary>
    ///  Gets or sets the amplifier setting (enabled or not).  This will disable the output if turned on.
    /// </summary>
    public bool Amplifier2 { get => Instance.Amplifier2; set => Instance.Amplifier2 = value; }

    /// <summary>
    ///  Gets the gain of the transducer.
    /// </summary>
    public double Gain { get => Instance.Gain; }

    /// <summary>
    ///  Gets or sets the parasitic resistance of the transducer.
    /// </summary>
    public double ParasiticResistance { get => Instance.ParasiticResistance; set => Instance.ParasiticResistance = value; }

    /// <summary>
    ///  Gets the transducer analog output voltages.
    /// </summary>
    public AnalogOutputRanges AnalogOutputRanges { get => new(Instance.AnalogOutputRanges); }
}
