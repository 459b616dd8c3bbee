using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>A grouping of reference levels used in analyzing the signal path of a sequence step (or measurement).
    /// Use this to change the regulator features resource.</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class References 
    {
        internal readonly IReferences Instance;
        internal References(IReferences instance) { Instance = instance; }
        /// <summary>Sets the Voltage, Current & ridge wdith reference for all analog output ports (&lt;see cref="IReferences.AnalogOutputSignalPaths"&gt;AnalogOutputSignalPaths&lt;/see&gt;).
        /// </summary>
        public AnalogOutputReferences AnalogOutputReferences
        {
            get
            {
                return new AnalogOutputReferences(Instance.AnalogOutputReferences);
            }
        }
        /// <summary>Sets the Sound Pressure Level, ridge wdith reference for all acoustic output ports (&lt;see cref="IReferences.AcousticOutputSignalPaths"&gt;AcousticOutputSignalPath&lt;/see&gt;).
        /// </summary>
        public AcousticOutputReferences AcousticOutputReferences
        {
            get
            {
                return new AcousticOutputReferences(Instance.AcousticOutputReferences);
            }
        }
        /// <summary>Sets the Voltage, Current & ridge width reference for all analog input ports(&lt;see cref="IReferences.AnalogInputSignalPaths"&gt;AnalogInputSignalPaths&lt;/see&gt;).
        /// </summary>
        public AnalogInputReferences AnalogInputReferences
        {
            get
            {
                return new AnalogInputReferences(Instance.AnalogInputReferences);
            }
        }
        /// <summary>Sets the Voltage, and Miscellaneous analysis references for all digital output ports (&lt;see cref="IReferences.DigitalOutputSignalPaths"&gt;DigitalOutputSignalPaths&lt;/see&gt;).
        /// </summary>
        public DigitalOutputReferences DigitalOutputReferences
        {
            get
            {
                return new DigitalOutputReferences(Instance.DigitalOutputReferences);
            }
        }
        /// <summary>Gets the analysis reference for all digital input ports (&lt;see cref="IReferences.DigitalInputSignalPaths"&gt;DigitalInputSignalPaths&lt;/see&gt;).
        /// </summary>
        public DigitalInputReferences DigitalInputReferences
        {
            get
            {
                return new DigitalInputReferences(Instance.DigitalInputReferences);
            }
        }
        /// <summary>Sets the Frequency distortion reference for all signal paths.
        /// The frequency value</summary>
        public DoubleSetting Frequency
        {
            get
            {
                return new DoubleSetting(Instance.Frequency);
            }
        }
        /// <summary>Sets the Current output and ridge width reference for all current output ports (&lt;see cref="IReferences.CurrentOutputSignalPaths"&gt;CurrentOutputSignalPaths&lt;/see&gt;).
        /// </summary>
        public CurrentOutputReferences CurrentOutputReferences
        {
            get
            {
                return new CurrentOutputReferences(Instance.CurrentOutputReferences);
            }
        }
        /// <summary>Sets the AlgorithmProperty for the reference level's setter.
        /// </summary>
        public ReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel
        {
            get
            {
                return new ReferenceLevelsAutoGeneratorLevelSetter(Instance.AutoGeneratorLevel);
            }
        }
        /// <summary>Gets the level (dB) settings during acoustic regulation on the selected acoustic instrument. This is set from the menu Test Preferences, Acoustic Analysis tab, Regulation settings.
        /// the acoustic regulation settings</summary>
        public AcousticRegulationSettings AcousticOutputLevelRegulation
        {
            get
            {
                return new AcousticRegulationSettings(Instance.AcousticOutputLevelRegulation);
            }
        }
    }
}
