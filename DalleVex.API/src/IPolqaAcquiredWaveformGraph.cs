using DalleVex.API.Attributes;
using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// The waveform from the POLQA measurement's acquisition. This graph exposes extra properties not available on other waveform graphs.
    /// </summary>
    public interface IPolqaAcquiredWaveformGraph : IWaveformDataGraph, IXYGraphWithLimits
    {
        /// <summary>
        /// Turns on/off the indicator showing where the Voice Activity Detection identified speech
        /// </summary>
        bool ShowVAD { get; set; }

    }
}
