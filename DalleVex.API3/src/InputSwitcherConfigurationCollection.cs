/*
 * Offers the same channel A/B and file members as InputSwitcherConfigurationBaseCollection, plus a
 * writable Name. It wraps API.IInputSwitcherConfigurationCollection and reaches the shared members
 * by casting it to API.IInputSwitcherConfigurationBaseCollection on each call.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InputSwitcherConfigurationCollection
	{
		#region Internal
		internal API.IInputSwitcherConfigurationCollection Instance { get; private set; }
		internal InputSwitcherConfigurationCollection(API.IInputSwitcherConfigurationCollection instance)
		{
			Instance = instance;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Name is the only member called on the derived interface directly; every other member
		/// goes through the base-interface cast.
		/// </summary>
		public string Name { get { return Instance.Name; } set { Instance.Name = value; } }
		#endregion
		#region Methods
		/// <summary>
		/// These bodies repeat the base wrapper's logic instead of delegating to an
		/// InputSwitcherConfigurationBaseCollection, so changes made in that class do not reach
		/// this one.
		/// </summary>
		public SwitcherChannelSelection GetChannelA(SwitcherAddress address)
		{
			return (SwitcherChannelSelection)((API.IInputSwitcherConfigurationBaseCollection)Instance).GetChannelA((DalleVex.API.SwitcherAddress)address);
		}
		public void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection)
		{
			((API.IInputSwitcherConfigurationBaseCollection)Instance).SetChannelA((DalleVex.API.SwitcherAddress)address, (DalleVex.API.SwitcherChannelSelection)channelSelection);
		}
		public SwitcherChannelSelection GetChannelB(SwitcherAddress address)
		{
			return (SwitcherChannelSelection)((API.IInputSwitcherConfigurationBaseCollection)Instance).GetChannelB((DalleVex.API.SwitcherAddress)address);
		}
		public void SetChannelB(SwitcherAddress address, SwitcherChannelSelection channelSelection)
		{
			((API.IInputSwitcherConfigurationBaseCollection)Instance).SetChannelB((DalleVex.API.SwitcherAddress)address, (DalleVex.API.SwitcherChannelSelection)channelSelection);
		}
		public void Open(string fileName)
		{
			((API.IInputSwitcherConfigurationBaseCollection)Instance).Open(fileName);
		}
		public void Save(string fileName)
		{
			((API.IInputSwitcherConfigurationBaseCollection)Instance).Save(fileName);
		}
		#endregion
	}
}
