using System.Drawing.Imaging;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ModulatedNoiseGenerator
    {
        internal readonly IModulatedNoiseGenerator Instance;
        internal ModulatedNoiseGenerator(IModulatedNoiseGenerator instance)
        {
            this.Instance = instance;
        }
        #region IModulatedNoiseGenerator Interface
        public DoubleSetting Frequency
        {
            get
            {
                return new DoubleSetting(Instance.Frequency);
            }
        }

        public bool On
        {
            get
            {
                return Instance.On;
            }
            set
            {
                Instance.On = value;
            }
        }

        public AnalogSineGeneratorMode AnalogSineMode
        {
            get
            {
                return Instance.AnalogSineMode;
            }
            set
            {
                Instance.AnalogSineMode = value;
            }
        }

        public bool PrecisionTune
        {
            get
            {
                return Instance.PrecisionTune;
            }
            set
            {
                Instance.PrecisionTune = value;
            }
        }

        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(Instance.Levels);
            }
        }

        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled(ch);
        }

        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
        #endregion // IModulatedNoiseGenerator Interface
    }
}
