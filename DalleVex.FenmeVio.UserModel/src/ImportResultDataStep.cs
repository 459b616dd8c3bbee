/*
 * Wraps an import-result-data step, exposing the results it can target, the selected result, a
 * file name and notes. Each accessor forwards to the wrapped Step inside
 * Common.InvokeServices.DoInvoke, reading or writing one state variable or the selected result
 * name. Nothing is cached here, so every read reflects the step's current state.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
	using DalleVex.FenmeVio.UserModel.Results;
	using DalleVex.Core;

	internal sealed class ImportResultDataStep : BaseSequenceStep<ImportResultDataStepKind>, IImportResultDataStep
	{
		/// <exclude />
		public ImportResultDataStep (ImportResultDataStepKind stepKind, SequenceStepCollectionKind stepCollection) : base (stepKind, stepCollection)
		{
		}

		/// <inheritdoc />
		public string[] ResultNames
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => ((SequenceStepKind) Step).GetResultNames ());
			}
		}

		/// <inheritdoc />
		public string ResultName
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.GetSelectedResultName ());
			}
			set
			{
				// The result is chosen by name rather than by index.
				Common.InvokeServices.DoInvoke (() => Step.SetSelectedResultName (value));
			}
		}

		/// <inheritdoc />
		public string FileName
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.FileName.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.FileName.Value = value);
			}
		}

		/// <inheritdoc />
		public string Notes
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.Notes.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.Notes.Value = value);
			}
		}
	}
}
