/*
 * Exposes the settings of an import-limits sequence step by reading and writing state variables on
 * the wrapped step kind, Step, with each accessor and method doing its work inside
 * Common.InvokeServices.DoInvoke. The upper and lower limits each have their own flag, offset
 * curve and invert flag. An offset curve is stored as a blob handle, so setting one by name goes
 * through OmManager.SelectBlobHandle, and reading one returns the handle's name. The list of
 * curves and the curve-creation methods all depend on the result that Step.FindResult locates, and
 * loading or creating a curve also passes the step's unit references.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Facade;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
	using DalleVex.FenmeVio.UserModel.Results;
	using DalleVex.Core;

	internal sealed class ImportLimitsDataStep : BaseSequenceStep<ImportLimitsDataStepKind>, IImportLimitsDataStep
	{
		/// <summary>
		/// Blob types a curve name must resolve to when either limit's offset curve is set by name.
		/// The upper and lower setters share this array.
		/// </summary>
		private static readonly BlobType[] BlobTypes = new [] { BlobType.OffsetData, BlobType.XYData };

		/// <exclude />
		public ImportLimitsDataStep (ImportLimitsDataStepKind stepKind, SequenceStepCollectionKind stepCollection) : base (stepKind, stepCollection)
		{
		}

		/// <inheritdoc />
		public string[] ResultNames
		{
			get
			{
				// Step is cast to SequenceStepKind to reach GetResultNames.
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
		public bool ImportToUpperLimit
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.UpperLimit.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.UpperLimit.Value = value);
			}
		}

		/// <inheritdoc />
		public string UpperLimitOffsetCurve
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() =>
				{
					BlobHandle handle = Step.UpperHandle.Value;
					// A null handle means no curve is assigned. In that case the getter returns
					// the resource text for the unassigned choice instead of null.
					if (handle == null)
					{
						return ResourceService.ToResourceString (ResourceString.FA_Choice_Unassigned);
					}
					return handle.Name;
				});
			}
			set
			{
				// SelectBlobHandle resolves the name into UpperHandle, accepting only the types in
				// BlobTypes.
				Common.InvokeServices.DoInvoke (() => OmManager.SelectBlobHandle (Step.UpperHandle, value, BlobTypes));
			}
		}

		/// <inheritdoc />
		public bool InvertUpperLimitOffsetCurve
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.InvertUpper.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.InvertUpper.Value = value);
			}
		}

		/// <inheritdoc />
		public bool ImportToLowerLimit
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.LowerLimit.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.LowerLimit.Value = value);
			}
		}

		/// <inheritdoc />
		public string LowerLimitOffsetCurve
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() =>
				{
					BlobHandle handle = Step.LowerHandle.Value;
					// Same unassigned fallback as the upper curve getter.
					if (handle == null)
					{
						return ResourceService.ToResourceString (ResourceString.FA_Choice_Unassigned);
					}
					return handle.Name;
				});
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => OmManager.SelectBlobHandle (Step.LowerHandle, value, BlobTypes));
			}
		}

		/// <inheritdoc />
		public bool InvertLowerLimitOffsetCurve
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.InvertLower.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.InvertLower.Value = value);
			}
		}

		/// <inheritdoc />
		public string[] LimitOffsetCurves
		{
			get
			{
				// The as cast yields null when the found result is not a DataResultConfigKind, and
				// that null is passed on to GetCompatibleLimitOffsetCurves unchanged.
				return Common.InvokeServices.DoInvoke (() => GraphLimit.GetCompatibleLimitOffsetCurves (Step.FindResult () as DataResultConfigKind));
			}
		}

		/// <inheritdoc />
		public void LoadLimitOffsetCurve (string fileName, bool replaceIfExists)
		{
			// The result is passed without the DataResultConfigKind check that
			// CreateLimitOffsetCurve makes.
			Common.InvokeServices.DoInvoke (() => GraphLimit.LoadLimitOffsetCurve (Step.FindResult (), fileName, replaceIfExists, Step.UnitReferences.Value));
		}

		/// <inheritdoc />
		public void CreateLimitOffsetCurve (string curveName, string xUnit, double[] xValues, string yUnit, double[] yValues, bool replaceIfExists)
		{
			Common.InvokeServices.DoInvoke (() =>
			{
				ResultKindBase hostResult = Step.FindResult ();
				DataResultConfigKind result = hostResult as DataResultConfigKind;
				// Creating a curve requires a DataResultConfigKind. Any other result kind, or
				// none, throws before GraphLimit is called.
				if (result == null)
				{
					throw ApiExtensions.MakeException (APError.FA_CannotImplementLimitsBecauseResultIsNotInAScope);
				}
				GraphLimit.CreateLimitOffsetCurve (result, curveName, xUnit, xValues, yUnit, yValues, replaceIfExists, Step.UnitReferences.Value);
			});
		}

		/// <inheritdoc />
		public bool TrackFirst
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.TrackFirst.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.TrackFirst.Value = value);
			}
		}
	}
}
