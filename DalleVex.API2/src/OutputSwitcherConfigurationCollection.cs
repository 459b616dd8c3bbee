using DalleVex.API;

namespace DalleVex.API
{
///
/// <summary>The OutputSwitcherConfigurationCollection class provides methods and properties to configure an IOutputSwitcherConfigurationCollection collection.</summary>
///

/// \cond APIVIEWER
/// \if IGNORE
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
/// \endif
/// ---
public sealed class OutputSwitcherConfigurationCollection
{
/// \if IGNORE
	internal readonly IOutputSwitcherConfigurationCollection Instance;
	/// <summary>
	/// Unlike the base wrapper, this one keeps the derived interface and casts up to
	/// IOutputSwitcherConfigurationBaseCollection for the channel and file members. That cast
	/// always succeeds only if the derived interface inherits from the base one. Save on an
	/// existing file adds this collection to it rather than overwriting the file, as the note on
	/// Save describes.
	/// </summary>
	internal OutputSwitcherConfigurationCollection(IOutputSwitcherConfigurationCollection instance) => this.Instance = instance;
/// \endif

	///
	/// <summary>Gets or sets the name of the switcher collection.</summary>
	///
	/// <value>Switcher config collection name.</value>
	///
	///
	public string Name
	{
		// The collection name is stored on the instance. It is the name that identifies this
		// collection when a file holds several collections.
		get => this.Instance.Name;
		// The setter does no validation and does no duplicate check against other collections that
		// may already be saved in a file.
		set => this.Instance.Name = value;
	}
	///
	/// <summary>Gets the channel selection of channel A.</summary>
	///
	/// <param name="address">Switcher address.</param>
	///
	/// <returns>Channel A selection (Normal or Swap)</returns>
	///
	public SwitcherChannelSelection GetChannelA(SwitcherAddress address) => ((IOutputSwitcherConfigurationBaseCollection)this.Instance).GetChannelA(address);

	///
	/// <summary>Sets the channel selection of channel A.</summary>
	///
	/// <param name="address">Switcher address.</param>
	/// <param name="channelSelection">Channel A selection (Normal or Swap).</param>
	///
	///
	public void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection) => ((IOutputSwitcherConfigurationBaseCollection)this.Instance).SetChannelA(address, channelSelection);

	///
	/// <summary>Gets the channel selection of channel B.</summary>
	///
	/// <param name="address">Switcher address.</param>
	///
	/// <returns>Channel B selection (Off, DigitalOutput, Analog, RightChannel, or LeftChannel)</returns>
	///
	public OutputSwitcherChannelBSelection GetChannelB(SwitcherAddress address) => ((IOutputSwitcherConfigurationBaseCollection)this.Instance).GetChannelB(address);

	///
	/// <summary>Sets the channel selection of channel B.</summary>
	///
	/// <param name="address">Switcher address.</param>
	/// <param name="channelSelection">Channel B selection (Off, DigitalOutput, Analog, RightChannel, or LeftChannel).</param>
	///
	///
	public void SetChannelB(SwitcherAddress address, OutputSwitcherChannelBSelection channelSelection) => ((IOutputSwitcherConfigurationBaseCollection)this.Instance).SetChannelB(address, channelSelection);

	///
	/// <summary>Loads this switcher config collection with the specified file.</summary>
	///
	/// <note>The file might contain multiple switcher config collections.</note>
	///
	/// <param name="fileName">File to load.</param>
	///
	///
	public void Open(string fileName) => ((IOutputSwitcherConfigurationBaseCollection)this.Instance).Open(fileName);

	///
	/// <summary>Saves this switcher config collection to the specified file.</summary>
	///
	/// <note>If the file already exists, this config collection is added. If the filename has no extension, this collection is appended to any previously saved collections. If the filename has an .aps extension, the collection is added to the existing switcher library, if any.</note>
	///
	/// <param name="fileName">File to save.</param>
	///
	///
	public void Save(string fileName) => ((IOutputSwitcherConfigurationBaseCollection)this.Instance).Save(fileName);
}
/// \endcond
}
