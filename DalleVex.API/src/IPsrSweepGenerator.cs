using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// A PSR Sweep Generator provides start.frequency and stop.frequency settings through this interface
    /// </summary>
    public interface IPsrSweepGenerator
    {
        /// <summary>
        /// Supply level held during the sweep.
        /// </summary>
        IDoubleSetting VddLevel { get; }
        /// <summary>
        /// Ripple level held during the sweep.
        /// </summary>
        IDoubleSetting AcLevel { get; }
        /// <summary>
        /// Sweep start frequency.
        /// </summary>
        IDoubleSetting StartFrequency { get; }
        /// <summary>
        /// Sweep end frequency.
        /// </summary>
        IDoubleSetting StopFrequency { get; }
        /// <summary>
        /// Step count and spacing of the sweep.
        /// </summary>
        ISweepParameters SweepParameters {  get;  }

    }
}
