/*
 * A switchable sequence step naming a generator EQ file, with invert, table type, and the result
 * and channel used for absolute EQ.
 */
namespace DalleVex.API
{
	public interface IImportGeneratorEqCurveStep : ISequenceStep
	{
		bool Enabled { get; set; }

		string Filename { get; set; }
		
		bool Invert { get; set; }

		EQType EQTableType { get; set; }

		string ResultNameForAbsoluteEq { get; set; }

		InputChannelIndex ChannelForAbsoluteEq { get; set; }
	}
}
