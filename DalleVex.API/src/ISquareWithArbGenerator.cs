using System;

namespace DalleVex.API
{
    ///	<summary>
    ///	Base non-Analyzer interface for the Square with Arb parameters of an TelviRixProject.
    ///	</summary>
    public interface ISquareWithArbGenerator : ISineGenerator, IArbitraryGenerator, ISplitSineGenerator
	{
		///	<summary>
		///	Returns the generator type setting
		///	</summary>
	    SquarewaveGeneratorType Type { get; }
	}
}
