using System.CodeDom.Compiler;
using System;
using System.Windows.Forms;
namespace DalleVex.API
{
    /// <summary>
    /// Represents a common-mode rejection ratio generator
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class CmrrGenerator
    {
        internal readonly ICmrrGenerator Instance;

        internal CmrrGenerator(ICmrrGenerator instance)
        {
            this.Instance = instance;
        }


        /// <summary>
        /// Returns the analog sine generator type.
        /// </summary>
        public SplitSineGeneratorType Type
        {
            get
            {
                return ((IBatchSplitSineGenerator)this.Instance).Type;
            }
        }

        /// <summary>
        /// Gets the frequency settings for the generator.
        /// </summary>
        public DoubleSetting Frequency
        {
            get
            {
                return new DoubleSetting(((IBatchSineGenerator)this.Instance).Frequency);
            }
        }

        /// <summary>
        /// Sets or gets the analog sine generator mode.
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get
            {
                return ((IBatchSineGenerator)this.Instance).AnalogSineMode;
            }
            set
            {
                ((IBatchSineGenerator)this.Instance).AnalogSineMode = value;
            }
        }

        /// <summary>
        /// Sets or gets whether the generator should be precision tuned (match one FFT bin exactly).
        /// </summary>
        public bool PrecisionTune
        {
            get
            {
                return ((IBatchSineGenerator)this.Instance).PrecisionTune;
            }
            set
            {
                ((IBatchSineGenerator)this.Instance).PrecisionTune = value;
            }
        }

        /// <summary>
        /// Gets the output levels of the generator
        /// </summary>
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(((IGenerator)this.Instance).Levels);
            }
        }

        /// <summary>
        /// Enables or disables the generator on the given channel
        /// </summary>
        /// <param name="ch">The channel to enable/disable the generator on</param>
        /// <param name="enabled">Flag for whether the generator should be enabled or disabled on the given channel</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Enables or disables the generator on the given channel
        /// </summary>
        /// <param name="ch">The channel to enable/disable the generator on</param>
        /// <param name="enabled">Flag for whether the generator should be enabled or disabled on the given channel</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Gets whether the generator is enabled on the given channel.
        /// </summary>
        /// <param name="ch">The channel to test whether the generator is enabled on</param>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator)this.Instance).GetChannelEnabled(ch);
        }

        /// <summary>
        /// Gets whether the given generator channel is enabled.
        /// </summary>
        /// <param name="ch">The channel to test the status of</param>
        public bool GetChannelEnabled(int ch)
        {
            return ((IGenerator)this.Instance).GetChannelEnabled(ch);
        }
        /// <summary>
        /// Gets the dual generator settings
        /// </summary>
        public SineDualGenerator SineDual
        {
            get
            {
                return new SineDualGenerator(((ISplitSineGenerator)this.Instance).SineDual);
            }
        }

        /// <summary>
        /// Gets the Cmrr generator mode settings
        /// </summary>
        public SineVarPhaseGenerator SineVarPhase
        {
            get
            {
                return new SineVarPhaseGenerator(((ISplitSineGenerator)this.Instance).SineVarPhase);
            }
        }

        /// <summary>
        /// Returns or sets the waveform to use with the generator.
        /// You can find available waveforms with <see cref="WaveformNames"/>.
        /// 
        /// The newly selected waveform will be used with all channels.
        /// </summary>
        public string Waveform
        {
            get
            {
                return ((IWaveformGenerator)this.Instance).Waveform;
            }
            set
            {
                ((IWaveformGenerator)this.Instance).Waveform = value;
            }
        }

        /// <summary>
        /// Returns the names of all the waveforms available for the generator.
        /// </summary>
        public string[] WaveformNames
        {
            get
            {
                return ((IWaveformGenerator)this.Instance).WaveformNames;
            }
        }
    }
}
