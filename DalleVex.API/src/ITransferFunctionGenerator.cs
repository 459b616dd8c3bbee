namespace DalleVex.API
{
    /// <summary>
    /// Transfer function generator settings.
    /// </summary>
    public interface ITransferFunctionGenerator : IArbitraryGenerator, IGenerator, IWaveformGenerator
    {
        /// <summary>
        /// Noise shape.
        /// </summary>
        TransferFunctionNoiseShape NoiseShape
        {
            get;
            // Only one of the generator settings; the inherited interfaces add waveform selection.
            set;
        }

        /// <summary>
        /// Analog output sample rate.
        /// </summary>
        double AnalogOutputSampleRate
        {
            get;
            // A plain double; valid rates are not enforced by this interface.
            set;
        }
    }
}
