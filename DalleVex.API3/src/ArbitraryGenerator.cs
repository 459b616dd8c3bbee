using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Provides for defininga custom waveform and creating that waveform in the analyzer as a generator output signal
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class ArbitraryGenerator
    {
        internal IArbitraryGenerator Instance { get; }

        internal ArbitraryGenerator(IArbitraryGenerator instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets the waveform file settings for the generator
        /// </summary>
        public WaveformFileSettings WaveformFileSettings => new WaveformFileSettings(Instance.WaveformFileSettings);

        /// <summary>
        /// Loads the waveform files.  The users preset directory with the file names in the waveformFiles
        /// parameter, and it will create a waveform using those files, which can be enabled on a generator by using 
        /// the SetWaveform calls. 
        /// </summary>
        public void LoadWaveformFile(string fileName)
        {
            Instance.LoadWaveformFile(fileName);
        }

        /// <summary>
        /// Loads all the waveform files into one waveform
        /// </summary>
        /// <param name="replaceIfExists">Specifies of waveform exists allow replece</param>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }

        public GeneratorLevels Levels => new GeneratorLevels(((IGenerator)Instance).Levels);

        /// <summary>
        /// Enables or disables an output audio channel.  Setting an audio channel to disabled eliminates the channel's output signal.
        /// </summary>
        /// <param name="ch">the output audio channel</param>
        /// <param name="enabled">True to enable, False to disable</param>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        /// <summary>
        /// Enables or disables an output audio channel.  Setting an audio channel to disabled eliminates the channel's output signal.
        /// </summary>
        /// <param name="ch">the output audio channel</param>
        /// <param name="enabled">True to enable, False to disable</param>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }

        /// <summary>
        /// Gets an output audio channel's enabled state
        /// </summary>
        /// <param name="ch">the output audio channel</param>
        /// <returns>True if the channel is enabled, otherwise false</returns>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Gets an output audio channel's enabled state
        /// </summary>
        /// <param name="ch">the output audio channel</param>
        /// <returns>True if the channel is enabled, otherwise false</returns>
        public bool GetChannelEnabled(int ch)
        {
            return ((IGenerator)Instance).GetChannelEnabled(ch);
        }

        /// <summary>
        /// Gets/Sets the waveform of the generator.  Changing this to a different waveform by Name will 
        /// NOT change the Frequency or Amplitude of your signal, when changing waveform modes.
        /// </summary>
        public string Waveform
        {
            get => ((IWaveformGenerator)Instance).Waveform;
            set => ((IWaveformGenerator)Instance).Waveform = value;
        }

        public string[] WaveformNames => ((IWaveformGenerator)Instance).WaveformNames;
    }
}
