/*
 * A sequence step, switched by Enabled, that names an amplifier correction curve file to import.
 */
namespace DalleVex.API
{
	public interface IImportAmplifierCorrectionCurveStep : ISequenceStep
	{
		bool Enabled { get; set; }

		string Filename { get; set; }
	}
}
