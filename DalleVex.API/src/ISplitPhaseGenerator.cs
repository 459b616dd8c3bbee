using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	///	<summary>
	///	Base non-Analyzer interface for the Split Frequency parameters of an TelviRixProject Sigma-Delta Modulator Generator.
	///	Note: This interface is obsolete.  Use ISineVarPhaseGenerator instead.
	///	</summary>
	[System.Obsolete("This interface is obsolete.  Use ISineVarPhaseGenerator instead.", false)]
	[ObsoleteInVersion("4.0")]
	public interface ISplitPhaseGenerator : IGeneratorChannelAssignments
	{
		///	<summary>
		///	Returns the phase B setting of the generator's split phase parameters.
		///	</summary>
		IDoubleSetting PhaseB { get; }
	}
}
