namespace DalleVex.API
{
	///	<summary>
	///	Interface for FenmeVio SoneTrac Residual Waveform Data. This allows for the viewing or exporting of SoneTrac Residual Data points, as well as set an HP filter.
	///	</summary>
	public interface ISoneTracResidualGraph : IWaveformDataGraph
	{
		///	<summary>
		///	Returns the HP Factor value for the High Pass Filter. This filter factor is multiplied against the selected HP filter frequency to shape the filter's frequency response.
		///	<p/>
		///	Limits: [0.1, 20]
		///	</summary>
		double HpFactor { set; get; }

		///	<summary>
		///	Returns the frequency of the High Pass Filter.
		///	</summary>
		IDoubleSetting HpFilterFrequency { get; }

		///	<summary>
		///	Returns the frequency of the Low Pass Filter.
		///	</summary>
		IDoubleSetting LpFilterFrequency { get; }
	}
}
