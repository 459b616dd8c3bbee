using System;

namespace DalleVex.API
{
	///	<summary>
	///	Base non-Analyzer interface for the Split Sine parameters of an TelviRixProject.
	///	</summary>
	public interface ISplitSineWithArbGenerator : ISineGenerator, IArbitraryGenerator, ISplitSineGenerator
    {
		///	<summary>
		///	Returns which generator type is selected; that is, whether the generator selected is mono, dual, narrow band, wide band, or arbitrary.
		///	</summary>
		SplitSineWithFileGeneratorType Type { get; }
	}
}
