/*
 * Lets COM clients set up a crosstalk frequency sweep generator by forwarding to one
 * ICrosstalkFrequencySweepGenerator object. Sweep members call the wrapped object directly, while
 * levels and channel switching cast it to IGenerator first. Frequency and sweep settings are
 * wrapped in new objects on each read, and enums are converted by number.
 */
using DalleVex.API;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CrosstalkFrequencySweepGenerator
    {
        internal ICrosstalkFrequencySweepGenerator Instance { get; }
        internal CrosstalkFrequencySweepGenerator(ICrosstalkFrequencySweepGenerator instance)
        {
            this.Instance = instance;
        }
        public DoubleSetting StartFrequency
        {
            get
            {
                return new DoubleSetting(this.Instance.StartFrequency);
            }
        }
        public DoubleSetting StopFrequency
        {
            get
            {
                return new DoubleSetting(this.Instance.StopFrequency);
            }
        }
        public FrequencySweepParameters SweepParameters
        {
            get
            {
                return new FrequencySweepParameters(this.Instance.SweepParameters);
            }
        }
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get
            {
                // Both directions convert AnalogSineGeneratorMode by numeric cast, so the API3 and
                // DalleVex.API versions of the enum must keep the same values.
                return (AnalogSineGeneratorMode)this.Instance.AnalogSineMode;
            }
            set
            {
                this.Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value;
            }
        }
        public bool PrecisionTune
        {
            get
            {
                return this.Instance.PrecisionTune;
            }
            set
            {
                this.Instance.PrecisionTune = value;
            }
        }
        //IGenerator
        public GeneratorLevels Levels
        {
            get
            {
                // The cast to IGenerator picks the Levels declared there; a wrapped object that
                // did not implement IGenerator would make this cast throw InvalidCastException.
                return new GeneratorLevels(((IGenerator)this.Instance).Levels);
            }
        }
        /// <summary>
        /// The enum overload converts the channel to the DalleVex.API enum by number, while the int
        /// overloads forward the raw index for the wrapped generator to check.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((IGenerator)this.Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
        }
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator)this.Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }
        public bool GetChannelEnabled(int ch)
        {
            return ((IGenerator)this.Instance).GetChannelEnabled(ch);
        }

    }
}
