using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    // Class representing the settings for the output generator for a POLQA Measurement
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PolqaGenerator
    {
        /// <summary>
        /// The wrapped COM object is set once in the constructor and never replaced, so every call
        /// on this class forwards to that same object.
        /// </summary>
        internal IPolqaGenerator Instance { get; }

        /// <summary>
        /// Internal, so COM clients only get a generator through PolqaMeasurement.Generator and
        /// never build one around an object of their own.
        /// </summary>
        internal PolqaGenerator(
            IPolqaGenerator instance)
        {
            this.Instance = instance;
        }

        #region IArbitraryGenerator implementation
        // Returns the waveform file settings, which can be used to load an arbitrary waveform.
        public WaveformFileSettings WaveformFileSettings
        {
            // A new wrapper is built on every read, so two reads give different objects that share
            // the same underlying settings.
            get { return new WaveformFileSettings(Instance.WaveformFileSettings); }
        }

        // Read in an audio file in WAV file format to use as the source of an arbitrary waveform. 
        public void LoadWaveformFile(string fileName)
        {
            this.Instance.LoadWaveformFile(fileName);
        }

        // Read in an audio file in WAV file format to use as the source of an arbitrary waveform. Controls whether or not to replace a waveform
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            this.Instance.LoadWaveformFile(fileName, replaceIfExists);
        }     
        #endregion

        #region IGenerator implementation
        // Returns the settings for the levels for the POLQA measurement.
        public GeneratorLevels Levels
        {
            get { return new GeneratorLevels(Instance.Levels); }
        }

        // Controls wether an output channel is enabled
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            this.Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        // Controls wether an output channel is enabled
        public void SetChannelEnabled(int ch, bool enabled)
        {
            // The int overload takes a raw channel number; any range check on it happens in the
            // wrapped object, not here.
            this.Instance.SetChannelEnabled(ch, enabled);
        }

        // Returns wether an output channel is enabled
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return this.Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        // Returns wether an output channel is enabled
        public bool GetChannelEnabled(int ch)
        {
            return this.Instance.GetChannelEnabled(ch);
        }     
        #endregion

        #region IWaveformGenerator implementation
        // Returns the current waveform. 
        // For a setting of ArbitraryGeneratorWaveform.File, use the LoadWaveformFile methods.
        public string Waveform
        {
            // The value is a name taken from WaveformNames; this wrapper does no check of its own
            // on the value before passing it on.
            get { return Instance.Waveform; }
            set { Instance.Waveform = value; }
        }

        // Returns string list of possible generator waveforms.
        public string[] WaveformNames
        {
            get { return Instance.WaveformNames; }
        }
        #endregion
    }
}
