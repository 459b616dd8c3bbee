using DalleVex.API;

namespace DalleVex.API
{
///
/// <summary>The OutputSwitcherConfigurationBaseCollection class provides methods to configure an IOutputSwitcherConfigurationBaseCollection collection.</summary>
///

/// \cond APIVIEWER
/// \if IGNORE
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
/// \endif
/// ---
public sealed class OutputSwitcherConfigurationBaseCollection
{
/// \if IGNORE
	internal readonly IOutputSwitcherConfigurationBaseCollection Instance;
	/// <summary>
	/// The wrapper forwards directly to the base collection interface. Open and Save change the
	/// instance contents or a file, and nothing is kept here.
	/// </summary>
	internal OutputSwitcherConfigurationBaseCollection(IOutputSwitcherConfigurationBaseCollection instance) => this.Instance = instance;
/// \endif

	///
	/// <summary>Gets the channel selection of channel A.</summary>
	///
	/// <param name="address">Switcher address.</param>
	///
	/// <returns>Channel A selection (Normal or Swap)</returns>
	///
	public SwitcherChannelSelection GetChannelA(SwitcherAddress address) => this.Instance.GetChannelA(address);

	///
	/// <summary>Sets the channel selection of channel A.</summary>
	///
	/// <param name="address">Switcher address.</param>
	/// <param name="channelSelection">Channel A selection (Normal or Swap).</param>
	///
	///
	public void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection) => this.Instance.SetChannelA(address, channelSelection);

	///
	/// <summary>Gets the channel selection of channel B.</summary>
	///
	/// <param name="address">Switcher address.</param>
	///
	/// <returns>Channel B selection (Off, DigitalOutput, Analog, RightChannel, or LeftChannel)</returns>
	///
	public OutputSwitcherChannelBSelection GetChannelB(SwitcherAddress address) => this.Instance.GetChannelB(address);

	///
	/// <summary>Sets the channel selection of channel B.</summary>
	///
	/// <param name="address">Switcher address.</param>
	/// <param name="channelSelection">Channel B selection (Off, DigitalOutput, Analog, RightChannel, or LeftChannel).</param>
	///
	///
	public void SetChannelB(SwitcherAddress address, OutputSwitcherChannelBSelection channelSelection) => this.Instance.SetChannelB(address, channelSelection);

	///
	/// <summary>Loads this switcher config collection with the specified file.</summary>
	///
	/// <param name="fileName">File to load.</param>
	///
	///
	public void Open(string fileName) => this.Instance.Open(fileName);

	///
	/// <summary>Saves this switcher config collection to the specified file.</summary>
	///
	/// <param name="fileName">File to save.</param>
	///
	///
	public void Save(string fileName) => this.Instance.Save(fileName);
}
/// \endcond
}
