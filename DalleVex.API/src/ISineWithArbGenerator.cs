using System;

namespace DalleVex.API
{
	///	<summary>
	///	Base non-Analyzer interface for the Arbitrary parameters of an TelviRixProject.
	///	</summary>
	public interface ISineWithArbGenerator : ISineGenerator, IArbitraryGenerator
	{
		///	<summary>
		///	Returns which generator type is selected; that is, whether the generator selected is mono, dual, narrow band, wide band, or arbitrary.
		///	</summary>
		GeneratorType Type { get; }
	}
}
