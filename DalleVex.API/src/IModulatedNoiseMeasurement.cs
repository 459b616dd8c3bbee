/*
 * A batch measurement with a modulated noise generator, acquisition time, line rejection, a
 * highpass setting and input ranges, that reports a ratio on a meter graph.
 */
namespace DalleVex.API
{
    public interface IModulatedNoiseMeasurement : IBatchMeasurement
    {
        IModulatedNoiseGenerator Generator { get; }
        IDoubleSetting AcquisitionTime { get; }
        LineRejectionType LineRejection { get; set; }
        IDoubleSetting HighpassFilter { get; }
        IMeterGraph ModulatedNoiseRatio { get; }
        IAnalogInputRanges AnalogInputRanges { get; }
    }
}
