/*
 * Output switcher routing keyed by SwitcherAddress. The channel A and channel B selections are
 * read and set per address, each with its own selection type. The whole configuration can be
 * opened from a file or saved to one.
 */
namespace DalleVex.API
{
    public interface IOutputSwitcherConfigurationBaseCollection
    {
        SwitcherChannelSelection GetChannelA(SwitcherAddress address);

        void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection);

        OutputSwitcherChannelBSelection GetChannelB(
            SwitcherAddress address);

        void SetChannelB(SwitcherAddress address, OutputSwitcherChannelBSelection channelSelection);

        void Open(string fileName);
        void Save(string fileName);
    }
}
