namespace DalleVex.API
{
    /// <summary>
    /// Transducer output settings.
    /// </summary>
    public interface ITransducerOutputSetting
    {
        /// <summary>
        /// Enables amplifier 1.
        /// </summary>
        bool Amplifier1
        {
            get;
            set;
        }

        /// <summary>
        /// Enables amplifier 2.
        /// </summary>
        bool Amplifier2
        {
            get;
            set;
        }

        /// <summary>
        /// Gain.
        /// </summary>
        double Gain
        {
            // Read-only here, unlike the amplifier flags and ParasiticResistance.
            get;
        }

        /// <summary>
        /// Parasitic resistance.
        /// </summary>
        double ParasiticResistance
        {
            get;
            // A plain double with no unit or range enforced by this interface.
            set;
        }

        /// <summary>
        /// Analog output range settings.
        /// </summary>
        IAnalogOutputRanges AnalogOutputRanges
        {
            // Read-only: ranges are changed through the returned object.
            get;
        }
    }
}
