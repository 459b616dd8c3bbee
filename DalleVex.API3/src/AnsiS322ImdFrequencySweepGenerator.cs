/*
 * Wraps an API-level IMD frequency sweep generator so COM clients can reach it, and forwards every
 * member to the held Instance. Frequency and sweep settings come back as newly built wrappers,
 * while Split and channel enable state pass straight through. Levels and channel enabling are
 * reached by casting Instance to API.IGenerator.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
/// <summary>
/// Provides Ansi (IHF) IMD Sweep Generator linearity sweep description. </summary>
[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
public sealed class AnsiS322ImdFrequencySweepGenerator
{
	/// <summary>
	/// Set only by the internal constructor, so only code in this assembly can create the wrapper.
	/// </summary>
	internal API.IAnsiS322ImdFrequencySweepGenerator Instance { get; private set; }

	internal AnsiS322ImdFrequencySweepGenerator(API.IAnsiS322ImdFrequencySweepGenerator instance)
	{
		Instance = instance;
	}

	public DoubleSetting StartFrequency1
	{
		// Each read builds a new DoubleSetting, so compare the values the wrappers hold, not the
		// wrapper references.
		get { return new DoubleSetting(Instance.StartFrequency1); }
	}

	public DoubleSetting StopFrequency1
	{
		get { return new DoubleSetting(Instance.StopFrequency1); }
	}

	/// <summary>
	/// The second frequency pair is exposed only through read-only wrappers, unlike the editable
	/// first pair.
	/// </summary>
	public DoubleReadOnlySetting StartFrequency2
	{
		get { return new DoubleReadOnlySetting(Instance.StartFrequency2); }
	}

	public DoubleReadOnlySetting StopFrequency2
	{
		get { return new DoubleReadOnlySetting(Instance.StopFrequency2); }
	}

	public FrequencySweepParameters SweepParameters
	{
		get { return new FrequencySweepParameters(Instance.SweepParameters); }
	}

	public bool Split
	{
		get { return Instance.Split; }
		set { Instance.Split = value; }
	}

	public GeneratorLevels Levels
	{
		get { return new GeneratorLevels(((API.IGenerator)Instance).Levels); }
	}

	/// <summary>
	/// The API3 enum is cast to DalleVex.API.OutputChannelIndex by numeric value, so both enums
	/// must use the same numbers for each channel.
	/// </summary>
	public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
	{
		((API.IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
	}

	/// <summary>
	/// The integer channel index is forwarded unchanged, with no range check in this wrapper.
	/// </summary>
	public void SetChannelEnabled(int ch, bool enabled)
	{
		((API.IGenerator)Instance).SetChannelEnabled(ch, enabled);
	}

	public bool GetChannelEnabled(OutputChannelIndex ch)
	{
		return ((API.IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
	}

	public bool GetChannelEnabled(int ch)
	{
		return ((API.IGenerator)Instance).GetChannelEnabled(ch);
	}
}
}
