/*
 * Settings for a PDM16 digital input: clock direction, decimation and decimated rate, logic and
 * Vdd levels with their switches, clock output enable and a settable channel count.
 */
namespace DalleVex.API
{
    public interface IPDM16InputSettings: ICommonDigitalInputSettings
    {
        ClockDirection BitClkDir { get; set; }
        Pdm16DecimationRatio Decimation { get; set; }
        IDoubleSetting DecimatedRate { get; }
        IDoubleSetting LogicLevel { get; }
        IDoubleSetting VddLevel { get; }
        bool LimitLogicLevel { get; set; }
        bool VddOn { get; set; }
        /// <summary>
        /// BitClockRate and IsPodPresent are read-only, unlike the settings around them.
        /// </summary>
        double BitClockRate { get; }
        bool EnableClkOutputs { get; set; }
        bool IsPodPresent { get;  }
        int NumChannels { get; set; }
    }
}
