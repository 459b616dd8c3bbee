/*
 * Lets COM clients read and set the channel selected on side A and side B for each switcher
 * address, and open or save that configuration by file name.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InputSwitcherConfigurationBaseCollection
	{
		#region Internal
		internal API.IInputSwitcherConfigurationBaseCollection Instance { get; private set; }
		internal InputSwitcherConfigurationBaseCollection(API.IInputSwitcherConfigurationBaseCollection instance)
		{
			Instance = instance;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Address and selection are passed as enum casts, which keep the numeric value, so a value
		/// with no matching name still passes through.
		/// </summary>
		public SwitcherChannelSelection GetChannelA(SwitcherAddress address)
		{
			return (SwitcherChannelSelection)Instance.GetChannelA((DalleVex.API.SwitcherAddress)address);
		}
		public void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection)
		{
			Instance.SetChannelA((DalleVex.API.SwitcherAddress)address, (DalleVex.API.SwitcherChannelSelection)channelSelection);
		}
		public SwitcherChannelSelection GetChannelB(SwitcherAddress address)
		{
			return (SwitcherChannelSelection)Instance.GetChannelB((DalleVex.API.SwitcherAddress)address);
		}
		public void SetChannelB(SwitcherAddress address, SwitcherChannelSelection channelSelection)
		{
			Instance.SetChannelB((DalleVex.API.SwitcherAddress)address, (DalleVex.API.SwitcherChannelSelection)channelSelection);
		}
		/// <summary>
		/// The file name goes through unchanged for both Open and Save, with no check here.
		/// </summary>
		public void Open(string fileName)
		{
			Instance.Open(fileName);
		}
		public void Save(string fileName)
		{
			Instance.Save(fileName);
		}
		#endregion
	}
}
