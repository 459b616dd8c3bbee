/*
 * Lets COM clients control a crosstalk custom generator by forwarding to one
 * ICrosstalkCustomGenerator object. Each member first casts that object to the interface that
 * declares the member, such as ISineGenerator, IGenerator, IArbitraryGenerator or
 * IWaveformGenerator, and then calls through. Enum values are converted between the API3 enums and
 * the DalleVex.API enums by numeric cast. Nested settings are wrapped in new API3 objects on every
 * read.
 */
using DalleVex.API;
using System;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class CrosstalkCustomGenerator
    {
        internal ICrosstalkCustomGenerator Instance { get; }
        internal CrosstalkCustomGenerator(ICrosstalkCustomGenerator instance)
        {
            this.Instance = instance;
        }
        //ISineWithArbGenerator
        public GeneratorType Type
        {
            get
            {
                // The cast picks the Type member declared on ISineWithArbGenerator; if the wrapped
                // object did not implement that interface, the cast would throw an
                // InvalidCastException.
                return (GeneratorType)((ISineWithArbGenerator)this.Instance).Type;
            }
        }
        //ISineGenerator
        public DoubleSetting Frequency
        {
            get
            {
                return new DoubleSetting(((ISineGenerator)this.Instance).Frequency);
            }
        }
        public bool On
        {
            get
            {
                return ((ISineGenerator)this.Instance).On;
            }
            set
            {
                ((ISineGenerator)this.Instance).On = value;
            }
        }
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get
            {
                return (AnalogSineGeneratorMode)((ISineGenerator)this.Instance).AnalogSineMode;
            }
            set
            {
                ((ISineGenerator)this.Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value;
            }
        }
        public bool PrecisionTune
        {
            get
            {
                return ((ISineGenerator)this.Instance).PrecisionTune;
            }
            set
            {
                ((ISineGenerator)this.Instance).PrecisionTune = value;
            }
        }
        //IGenerator
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(((IGenerator)this.Instance).Levels);
            }
        }
        /// <summary>
        /// This overload maps the API3 channel enum to the DalleVex.API enum by number, while the
        /// int overload passes the raw index through unchanged.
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
        //IArbitraryGenerator
        public WaveformFileSettings WaveformFileSettings
        {
            get
            {
                return new WaveformFileSettings(((IArbitraryGenerator)this.Instance).WaveformFileSettings);
            }
        }
        public void LoadWaveformFile(string fileName)
        {
            ((IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName);
        }
        /// <summary>
        /// The replaceIfExists flag is forwarded as given; the one-argument overload leaves that
        /// choice to the wrapped generator.
        /// </summary>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            ((IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName, replaceIfExists);
        }
        //IWaveformGenerator
        public string Waveform
        {
            get
            {
                // Waveform and WaveformNames both read from the IWaveformGenerator side, so a name
                // that has been set can be checked against the array this getter returns.
                return ((IWaveformGenerator)this.Instance).Waveform;
            }
            set
            {
                ((IWaveformGenerator)this.Instance).Waveform = value;
            }
        }
        public string[] WaveformNames
        {
            get
            {
                return ((IWaveformGenerator)this.Instance).WaveformNames;
            }
        }
    }
}
