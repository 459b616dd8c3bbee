/*
 * Exposes the generator of a noise recorder measurement to COM clients. On and NoiseShape go
 * directly to INoiseRecorderGenerator. The other members cast the wrapped object to
 * IArbitraryGenerator, IGenerator or IWaveformGenerator and forward to it. Enums cross by numeric
 * cast, and Levels and WaveformFileSettings are wrapped anew on each read.
 */
using System.Drawing.Design ;

namespace DalleVex.API3
{
    [global::System.Runtime.InteropServices.ComVisible(true)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class NoiseRecorderGenerator
    {
        /// <summary>
        /// Assigned only in the internal constructor, which does not check for null.
        /// </summary>
        internal DalleVex.API.INoiseRecorderGenerator Instance { get; private set; }

        internal NoiseRecorderGenerator(DalleVex.API.INoiseRecorderGenerator instance)
        {
            Instance = instance;
        }

        public bool On
        {
            get { return Instance.On; } 
            set { Instance.On = value; } 
        }

        /// <summary>
        /// Numeric casts in both directions, so API3 NoiseShape must mirror the API enum's member
        /// values.
        /// </summary>
        public NoiseShape NoiseShape
        {
            get { return (NoiseShape)Instance.NoiseShape; } 
            set { Instance.NoiseShape = (DalleVex.API.NoiseShape)value; } 
        }

        public WaveformFileSettings WaveformFileSettings
        {
            get 
            { 
                return new WaveformFileSettings(((DalleVex.API.IArbitraryGenerator)this.Instance).WaveformFileSettings);
            }
        }

        /// <summary>
        /// This overload forwards without a replaceIfExists flag, so the API's own single-argument
        /// overload decides what happens to an existing waveform.
        /// </summary>
        public void LoadWaveformFile(string fileName)
        {
            ((DalleVex.API.IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName);
        }

        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            ((DalleVex.API.IArbitraryGenerator)this.Instance).LoadWaveformFile(fileName, replaceIfExists);
        }
        public GeneratorLevels Levels
        {
            get 
            { 
                return new GeneratorLevels(((DalleVex.API.IGenerator)this.Instance).Levels);
            }
        }

        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)this.Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// Passes the raw number to the API's int overload with no conversion through
        /// OutputChannelIndex and no range check here.
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)this.Instance).SetChannelEnabled(ch, enabled);
        }

        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            bool ret;
            ret = ((DalleVex.API.IGenerator)this.Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
            return ret;
        }

        public bool GetChannelEnabled(int ch)
        {
            bool ret;
            ret = ((DalleVex.API.IGenerator)this.Instance).GetChannelEnabled(ch);
            return ret;
        }

           public string Waveform
        {
            get
            {
                return ((DalleVex.API.IWaveformGenerator)this.Instance).Waveform;
            }
            set
            {
                ((DalleVex.API.IWaveformGenerator)this.Instance).Waveform = value;
            }
        }

        /// <summary>
        /// The array reference is returned exactly as the API supplies it; no copy is made in this
        /// wrapper.
        /// </summary>
        public string[] WaveformNames
        {
            get
            {
                return ((DalleVex.API.IWaveformGenerator)this.Instance).WaveformNames;
            }
        }

    }
}
