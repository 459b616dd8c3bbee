/*
 * A derived trace that takes meter data from an XY trace, for all channels or for channels picked
 * by int or InputChannelIndex.
 */
namespace DalleVex.API
{
    public interface IMeterDataFromXyTrace : IDerivedDataTrace
    {
        bool AllChannels { get; set; }
        void SelectChannel(InputChannelIndex ch, bool selected);
        void SelectChannel(int ch, bool selected);
        bool IsChannelSelected(InputChannelIndex ch);
        bool IsChannelSelected(int ch);
    }
}
