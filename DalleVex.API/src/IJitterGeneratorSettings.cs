using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// Represents a jitter synthesizer.
	/// </summary>
	public interface IJitterGeneratorSettings
	{
		/// <summary>
		/// Synthesizer jitter frequency.
		/// </summary>
		IDoubleSetting Frequency { get; }

		/// <summary>
		/// Enables or disables output of a jitter signal.
		/// </summary>
		bool Enabled { get; set; }

		/// <summary>
		/// Jitter application.
		/// </summary>
		JitterApplication ApplyTo { get; set; }

		/// <summary>
		/// Jitter peak level as time.
		/// </summary>
		IDoubleSetting PeakLevelSec { get; }

		/// <summary>
		/// Jitter peak level as unit interval.
		/// </summary>
		IDoubleSetting PeakLevelUi { get; }

		/// <summary>
		/// Jitter wave shape.
		/// </summary>
		JitterSource Waveform { get; set; }

		/// <summary>
		/// Unit used to set the jitter level.
		/// </summary>
		JitterGeneratorOutputSignal PeakLevelUnit { get; set; }

		/// <summary>
		/// Output EQ settings.
		/// </summary>
		IEqSettings OutputEq { get; }

		/// <summary>
		/// Reference clock for jitter in UI.
		/// </summary>
		RefSyncUI DefineUIBy { get; set; }

		/// <summary>
		/// Gets the peak level in UI.
		/// </summary>
		/// <param name="refSync">Reference clock. (Not used).</param>
		/// <param name="unit">unit</param>
		/// <returns>Peak level value in UI.</returns>
		double GetPeakLevelUI(RefSyncUI refSync, string unit = "UI");
	}
}
