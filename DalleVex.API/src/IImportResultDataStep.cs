/*
 * A switchable sequence step that imports a file into a named result, with notes.
 */
namespace DalleVex.API
{
	public interface IImportResultDataStep : ISequenceStep
	{
		bool Enabled { get; set; }
		string ResultName { get; set; }

		string[] ResultNames { get; }

		string FileName { get; set; }

		string Notes { get; set; }
	}
}
