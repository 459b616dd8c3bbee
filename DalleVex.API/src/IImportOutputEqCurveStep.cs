/*
 * A switchable sequence step choosing an output EQ by selection and project item name, able to
 * load EQ files with invert, replace and rename-if-inverted options.
 */
namespace DalleVex.API
{
	public interface IImportOutputEqCurveStep : ISequenceStep
	{
		bool Enabled { get; set; }

		EqStepSelection Selection { get; set; }
		string ProjectItemName { get; set; }

		void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists);

		void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists, bool renameIfInverted);
	
		string[] EqNames { get; }

		string Filename { get; set; }

		bool Invert { get; set; }
	}
}
