/*
 * Holds an upper and a lower IMeterLimit, together with a Clear method and a TrackFirstChannel
 * switch.
 */
namespace DalleVex.API
{
    public interface IMeterLimits
    {
        bool TrackFirstChannel { get; set; }
        void Clear();
        IMeterLimit Upper { get; }
        IMeterLimit Lower { get; }
    }
}
