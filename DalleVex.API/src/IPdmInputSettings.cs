/*
 * Settings for a PDM digital input. Unlike the PDM16 settings, it adds a data edge and a jitter
 * input-signal choice, has EnableOutputs in place of EnableClkOutputs, and has no channel count or
 * pod flag.
 */
namespace DalleVex.API
{
    public interface IPdmInputSettings: ICommonDigitalInputSettings 
    {
        ClockDirection BitClkDir { get; set; }
        PdmDataEdge DataEdge { get; set; }
        PdmDecimationRatio Decimation { get; set; }
        IDoubleSetting DecimatedRate { get; }
        IDoubleSetting LogicLevel { get; }
        IDoubleSetting VddLevel { get; }
        bool LimitLogicLevel { get; set; }
        bool VddOn { get; set; }
        double BitClockRate { get; }
        MeasureJitterInputSignal MeasureInputSignalType { get; set; }
        bool EnableOutputs { get; set; }
    }
}
