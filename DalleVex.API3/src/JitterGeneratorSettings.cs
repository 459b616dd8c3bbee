/*
 * Wraps an API.IJitterGeneratorSettings so that jitter generator options can be read and set from
 * .NET or COM. Each member forwards to Instance, and each read of an object-valued property builds
 * a new DoubleSetting or EqSettings wrapper.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
/// <summary>
/// The Jitter Generator settings.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public sealed class JitterGeneratorSettings
{
	internal API.IJitterGeneratorSettings Instance { get; }

	internal JitterGeneratorSettings(API.IJitterGeneratorSettings instance) 
	{
		Instance = instance;
	}

	public DoubleSetting Frequency => new DoubleSetting(Instance.Frequency);

	public bool Enabled { get => Instance.Enabled; set => Instance.Enabled = value; }

	/// <summary>
	/// The cast keeps the numeric value, so the JitterApplication enums on both sides must stay
	/// numerically aligned.
	/// </summary>
	public JitterApplication ApplyTo { get => (JitterApplication)Instance.ApplyTo; set => Instance.ApplyTo = (DalleVex.API.JitterApplication)value; }

	public DoubleSetting PeakLevelSec => new DoubleSetting(Instance.PeakLevelSec);

	public DoubleSetting PeakLevelUi => new DoubleSetting(Instance.PeakLevelUi);

	public JitterSource Waveform { get => (JitterSource)Instance.Waveform; set => Instance.Waveform = (DalleVex.API.JitterSource)value; }

	public JitterGeneratorOutputSignal PeakLevelUnit { get => (JitterGeneratorOutputSignal)Instance.PeakLevelUnit; set => Instance.PeakLevelUnit = (DalleVex.API.JitterGeneratorOutputSignal)value; }

	public EqSettings OutputEq => new EqSettings(Instance.OutputEq);

	public RefSyncUI DefineUIBy { get => (RefSyncUI)Instance.DefineUIBy; set => Instance.DefineUIBy = (DalleVex.API.RefSyncUI)value; }

	/// <summary>
	/// The refSync enum is passed by numeric value and the unit string unchanged; the double result
	/// is returned as is, with no unit validation in this class.
	/// </summary>
	public double GetPeakLevelUI(RefSyncUI refSync, string unit)
	{
		return Instance.GetPeakLevelUI((DalleVex.API.RefSyncUI)refSync, unit);
	}
}
}
