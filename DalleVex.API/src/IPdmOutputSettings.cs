/*
 * Settings for a PDM output: clock direction and data edge, interpolation and decimated rate,
 * modulator order and ModulatorOsr, and frequency scaling with a fixed rate. It also covers logic
 * and Vdd levels with their switches and an output enable.
 */
namespace DalleVex.API
{
    public interface IPdmOutputSettings
    {
        ClockDirection BitClkDir { get; set; }
        PdmDataEdge DataEdge { get; set; }
        PdmInterpolationRatio Interpolation { get; set; }
        IDoubleSetting DecimatedRate { get; }
        PdmModulatorOrder ModulatorOrder { get; set; }
        PdmModulatorOsr ModulatorOsr { get; set; }
        ScalePdmOutputFreqBy ScaleFreqBy { get; set; }
        IDoubleSetting FixedRate { get; }
        IDoubleSetting LogicLevel { get; }
        IDoubleSetting VddLevel { get; }
        bool LimitLogicLevel { get; set; }
        bool VddOn { get; set; }
        /// <summary>
        /// BitClockRate is read-only, while the other rates are IDoubleSetting objects.
        /// </summary>
        double BitClockRate { get; }
        bool EnableOutputs { get; set; }
    }
}
