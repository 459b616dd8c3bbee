/*
 * A waveform data graph with a switch to show dropouts.
 */
namespace DalleVex.API
{
    public interface IPesqAcquiredWaveformGraph: IWaveformDataGraph
    {
        bool ShowDropouts { get; set; }
    }
}
