using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// A PSR Generator provides vmax.level, ac.level, vmax.frequency settings through this interface
    /// </summary>
    public interface IPsrGenerator 
    {
        /// <summary>
        /// Selects the kind of PSR stimulus. The level and frequency settings below apply to it.
        /// </summary>
        PsrGeneratorType GeneratorType { get; set; }
        /// <summary>
        /// Supply (Vdd) level the generator drives.
        /// </summary>
        IDoubleSetting VddLevel { get; }

        /// <summary>
        /// AC ripple level added to the supply.
        /// </summary>
        IDoubleSetting AcLevel { get; }
        /// <summary>
        /// Frequency of the ripple.
        /// </summary>
        IDoubleSetting Frequency { get; }
        bool On { get; set; }

    }

}
