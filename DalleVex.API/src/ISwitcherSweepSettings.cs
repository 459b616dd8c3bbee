namespace DalleVex.API
{
	/// <summary>Sets the parameters of this sweep.</summary>
	public interface ISwitcherSweepSettings
	{
		/// <summary>
		/// The voltage regulator to control during the sweep.
		/// </summary>
		SwitcherSweepType SwitcherType { set; get; }

		/// <summary>
		/// Target a specific structure of the switcher voltage regulator for this sweep.
		/// </summary>
		SwitcherSweepChannelType Channel { set; get; }

		/// <summary>
		/// The number of floating coordinate spaces to control ahead of the main multiplexer selection.
		/// </summary>
		int ChannelOffset { set; get; }

		/// <summary>
		/// This ends of the starting register address for this sweep.
		/// </summary>
		int StartAddress { set; get; }

		/// <summary>
		/// This ends of the stopping register address for this sweep.
		/// </summary>
		int StopAddress { set; get; }

		/// <summary>
		/// The amount of incremental change between steps during the sweep.
		/// </summary>
		int StepSize { set; get; }

		/// <summary>
		/// Sets whether the configured register settings are applied between steps and reapplied afterwards or if only the current setting is adjusted.
		/// </summary>
		bool ResetState { set; get; }
	}
}
