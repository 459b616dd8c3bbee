using System.CodeDom.Compiler;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class InputSwitcherConfigurationCollection
	{
		internal readonly IInputSwitcherConfigurationCollection Instance;
		internal InputSwitcherConfigurationCollection(IInputSwitcherConfigurationCollection instance)
		{
			Instance = instance;
		}
		public string Name
		{
			get { return Instance.Name; }
			set { Instance.Name = value; }
		}
		public SwitcherChannelSelection GetChannelA(SwitcherAddress address)
		{
			return ((IInputSwitcherConfigurationBaseCollection)Instance).GetChannelA(address);
		}
		public void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection)
		{
			((IInputSwitcherConfigurationBaseCollection)Instance).SetChannelA(address, channelSelection);
		}
		public SwitcherChannelSelection GetChannelB(SwitcherAddress address)
		{
			return ((IInputSwitcherConfigurationBaseCollection)Instance).GetChannelB(address);
		}
		public void SetChannelB(SwitcherAddress address, SwitcherChannelSelection channelSelection)
		{
			((IInputSwitcherConfigurationBaseCollection)Instance).SetChannelB(address, channelSelection);
		}
		public void Open(string fileName)
		{
			((IInputSwitcherConfigurationBaseCollection)Instance).Open(fileName);
		}
		public void Save(string fileName)
		{
			((IInputSwitcherConfigurationBaseCollection)Instance).Save(fileName);
		}
	}
}
