using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
    /// <summary>
    /// An API interface to access the list of references for a specific measurement
    /// </summary>
    public interface IReferences
    {
        /// <summary>
        /// Gets the list of output references for the analog output
        /// </summary>
        IAnalogOutputReferences AnalogOutputReferences { get; }
        /// <summary>
        /// Gets the list of input references for the acoustic output
        /// </summary>
        IAcousticOutputReferences AcousticOutputReferences { get; }
        /// <summary>
        /// Gets the list of input references for the analog input
        /// </summary>
        IAnalogInputReferences AnalogInputReferences { get; }
        /// <summary>
        /// Gets the list of output references for the digital output
        /// </summary>
        IDigitalOutputReferences DigitalOutputReferences { get; }
        /// <summary>
        /// Gets the list of input references for the digital input
        /// </summary>
        IDigitalInputReferences DigitalInputReferences { get; }
        /// <summary>
        /// Gets the frequency to search for the missing frequency
        /// </summary>
        IDoubleSetting Frequency { get; }
        /// <summary>
        /// Gets the list of output references for the current output
        /// </summary>
        ICurrentOutputReferences CurrentOutputReferences { get; }

        /// <summary>
        /// Gets the list of input references for the acoustic input
        /// </summary>
        [Obsolete("This property is obsolete. Use sensitivity settings on input channels instead.", true)]
        [DalleVex.API.Attributes.ObsoleteInVersion("7.1")]
        IAcousticInputReferences AcousticInputReferences { get; }
        /// <summary>
        /// Gets the settings regulating the generator to reach a specified result
        /// </summary>
        IReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel { get; }
        /// <summary>
        /// Gets the settings for acoustic output regulation based on trim microphone measurements
        /// </summary>
        IAcousticRegulationSettings AcousticOutputLevelRegulation { get; }


    }
}
