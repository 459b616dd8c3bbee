/*
 * Criteria for the multitone signal trigger: an integer tone-match percentage and a tone
 * signal-to-noise ratio.
 */
namespace DalleVex.API
{
    public interface IMultitoneSignalTrigger
    {
        int ToneMatchPercent { get; set; }
        double ToneSignalToNoiseRatio { get; set; }
    }
}
