namespace DalleVex.API
{
	///	<summary>
	///	Base non-Analyzer interface for the Split Frequency parameters of an TelviRixProject Sigma-Delta Modulator Generator.
	///	</summary>
	public interface ISineVarPhaseGenerator : IGeneratorChannelAssignments
	{
		///	<summary>
		///	Returns the phase B setting of the generator's split phase parameters.
		///	</summary>
		IDoubleSetting PhaseB { get; }
	}
}
