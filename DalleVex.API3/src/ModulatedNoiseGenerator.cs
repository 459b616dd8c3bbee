/*
 * Wraps an IModulatedNoiseGenerator for COM. On/off, analog sine mode, precision tuning and
 * frequency go through the inner object's ISineGenerator interface, and channel enabling and
 * levels go through its IGenerator interface. The inner object must implement both, or the casts
 * throw InvalidCastException when a member is used.
 */
using DalleVex.API;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class ModulatedNoiseGenerator
    {
        internal IModulatedNoiseGenerator Instance { get; }
        internal ModulatedNoiseGenerator(IModulatedNoiseGenerator instance)
        {
            Instance = instance;
        }

        public bool On { get { return ((ISineGenerator)Instance).On; } set { ((ISineGenerator)Instance).On = value; } }

        /// <summary>
        /// The mode is cast by numeric value in both directions between this namespace's
        /// AnalogSineGeneratorMode and DalleVex.API's.
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)((ISineGenerator)Instance).AnalogSineMode; } set { ((ISineGenerator)Instance).AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }

        public bool PrecisionTune { get { return ((ISineGenerator)Instance).PrecisionTune; } set { ((ISineGenerator)Instance).PrecisionTune = value; } }

        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled); }

        public void SetChannelEnabled(int ch, bool enabled) { ((IGenerator)Instance).SetChannelEnabled(ch, enabled); }

        public bool GetChannelEnabled(OutputChannelIndex ch) { return ((IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch); }

        public bool GetChannelEnabled(int ch) { return ((IGenerator)Instance).GetChannelEnabled(ch); }

        /// <summary>
        /// Frequency and Levels return new wrappers on each read.
        /// </summary>
        public DoubleSetting Frequency { get { return new DoubleSetting(((ISineGenerator)Instance).Frequency); } }

        public GeneratorLevels Levels { get { return new GeneratorLevels(((IGenerator)Instance).Levels); } }
    }

}
