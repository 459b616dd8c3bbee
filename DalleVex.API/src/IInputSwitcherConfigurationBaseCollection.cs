/*
 * Declares per-address get and set methods for the switcher's channel A and channel B selections,
 * plus Open and Save, each taking a file name.
 */
namespace DalleVex.API
{
	public interface IInputSwitcherConfigurationBaseCollection
	{
		SwitcherChannelSelection GetChannelA(SwitcherAddress address);

		void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection);

		SwitcherChannelSelection GetChannelB(SwitcherAddress address);

		void SetChannelB(SwitcherAddress address, SwitcherChannelSelection channelSelection);

		void Open(string fileName);

		void Save(string fileName);
	}
}
