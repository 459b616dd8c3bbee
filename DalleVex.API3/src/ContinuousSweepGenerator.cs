/*
 * Wraps an internal continuous-sweep generator for COM clients, forwarding EQ, sweep frequency and
 * timing settings, output levels and per-channel enable state. Settings objects are rewrapped on
 * each read, and channel calls reach the wrapped object through its generator interface.
 */
namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class ContinuousSweepGenerator
    {
        internal DalleVex.API.IContinuousSweepGenerator Instance { get; private set; }
        internal ContinuousSweepGenerator(DalleVex.API.IContinuousSweepGenerator instance) { this.Instance = instance; }
        public GenEqSettings EQSettings { get { return new GenEqSettings(this.Instance.EQSettings); } }
        /// <summary>
        /// These four settings are read through the measurement-settings view of the generator
        /// object, with a cast on each call.
        /// </summary>
        public DoubleSetting StartFrequency { get { return new DoubleSetting(((DalleVex.API.IContinuousSweepMeasurementSettings)this.Instance).StartFrequency); } }
        public DoubleSetting StopFrequency { get { return new DoubleSetting(((DalleVex.API.IContinuousSweepMeasurementSettings)this.Instance).StopFrequency); } }
        public DoubleSetting Duration { get { return new DoubleSetting(((DalleVex.API.IContinuousSweepMeasurementSettings)this.Instance).Duration); } }
        public DoubleSetting PreMeasurementDelay { get { return new DoubleSetting(((DalleVex.API.IContinuousSweepMeasurementSettings)this.Instance).PreMeasurementDelay); } }
        public GeneratorLevels Levels { get { return new GeneratorLevels(((DalleVex.API.IGenerator)this.Instance).Levels); } }
        /// <summary>
        /// Each channel call comes in two forms. The enum form converts OutputChannelIndex
        /// numerically to the API enum, while the int form passes the number unchanged to the API's
        /// int overload.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { ((DalleVex.API.IGenerator)this.Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }
        public void SetChannelEnabled(int ch, bool enabled) { ((DalleVex.API.IGenerator)this.Instance).SetChannelEnabled(ch, enabled); }
        public bool GetChannelEnabled(OutputChannelIndex ch) { return ((DalleVex.API.IGenerator)this.Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }
        public bool GetChannelEnabled(int ch) { return ((DalleVex.API.IGenerator)this.Instance).GetChannelEnabled(ch); }
    }
}
