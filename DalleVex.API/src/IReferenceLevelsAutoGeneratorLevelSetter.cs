using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
    /// <summary>
    /// Provides a method for setting the generator based on a measured level versus parameters both of which are set through this interface
    /// </summary>
    public interface IReferenceLevelsAutoGeneratorLevelSetter : IRegulationSettings, ITargetChannelRegulationSettings
    {
        /// <summary>
        /// Gets or sets a value for setting the mode (Auto generator level or iterating optimization of THD+N).
        /// </summary>
        [Obsolete("This property is obsolete. Use TargetType && TargetValueType instead.", true)]
        [ObsoleteInVersion("4.4")]
        AutoGeneratorLevelMode Mode { get; set; }
        /// <summary>
        /// Gets the value of the THD+N to search for
        /// </summary>
        [Obsolete("This property is obsolete. Use TargetValue instead.", true)]
        [ObsoleteInVersion("4.4")]
        IDoubleSetting TargetThdN { get; }
        /// <summary>
        /// Gets or sets the flag indicating whether to measure the channel with the most THD+N distortion (true) or to use the settings in the MeasuredChannel property to measure a different channel (false).
        /// </summary>
        [Obsolete("This property is obsolete. Use TargetChannelType instead.", true)]
        [ObsoleteInVersion("4.4")]
        bool MeasureWorstChannel { get; set; }
        /// <summary>
        /// Gets or sets the channel to measure when acquiring a reading
        /// </summary>
        [Obsolete("This property is obsolete. Use TargetChannel instead.")]
        [ObsoleteInVersion("4.4")]
        InputChannelIndex MeasuredChannel { get; set; }
        /// <summary>
        /// Gets the maximum permitted peak applied to calibrate the device
        /// </summary>
        [Obsolete("This property is obsolete. Use StartValue or StopValue instead.", true)]
        [ObsoleteInVersion("4.4")]
        IDoubleSetting MaximumGeneratorAmplitude { get; }
        /// <summary>
        /// Sets the generator's amplitude to calibrate the analyzer to the specified reference level
        /// </summary>
        /// <returns></returns>
        bool SetGeneratorLevel();
        /// <summary>
        /// Gets access to the setting of the target level of the specified measured channel for using this calibration routine
        /// </summary>
        [Obsolete("This property is obsolete. Use TargetValue instead.", true)]
        [ObsoleteInVersion("4.4")]
        IDoubleSetting TargetLevel { get; }
    }
}
