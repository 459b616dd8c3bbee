using System.CodeDom.Compiler;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class InputSwitcherConfigurationBaseCollection
	{
		internal readonly IInputSwitcherConfigurationBaseCollection Instance;
		internal InputSwitcherConfigurationBaseCollection(IInputSwitcherConfigurationBaseCollection instance)
		{
			Instance = instance;
		}
		public SwitcherChannelSelection GetChannelA(SwitcherAddress address)
		{
			return Instance.GetChannelA(address);
		}
		public void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection)
		{
			Instance.SetChannelA(address, channelSelection);
		}
		public SwitcherChannelSelection GetChannelB(SwitcherAddress address)
		{
			return Instance.GetChannelB(address);
		}
		public void SetChannelB(SwitcherAddress address, SwitcherChannelSelection channelSelection)
		{
			Instance.SetChannelB(address, channelSelection);
		}
		public void Open(string fileName)
		{
			Instance.Open(fileName);
		}
		public void Save(string fileName)
		{
			Instance.Save(fileName);
		}
	}
}
