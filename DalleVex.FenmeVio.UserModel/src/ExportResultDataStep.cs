namespace DalleVex.FenmeVio.UserModel
{
	using System.Linq;
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
	using DalleVex.FenmeVio.UserModel.Results;
	using DalleVex.Core;

	/// <summary>
	/// Scripting wrapper over an export step; every member runs its state access through
	/// Common.InvokeServices.DoInvoke rather than touching Step directly.
	/// </summary>
	internal sealed class ExportResultDataStep : BaseSequenceStep<ExportResultDataStepKind>, IExportResultDataStep
	{
		/// <exclude />
		public ExportResultDataStep (ExportResultDataStepKind stepKind, SequenceStepCollectionKind stepCollection) : base (stepKind, stepCollection)
		{
		}

		/// <inheritdoc />
		public string[] ResultNames
		{
			get
			{
				// The cast to SequenceStepKind selects the base-class GetResultNames, so the list
				// comes from the shared sequence-step logic rather than anything specific to
				// export steps.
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
		public SourceDataType DataType
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.DataType.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.DataType.Value = value);
			}
		}

		/// <inheritdoc />
		public int DataIndex
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.DataIndex.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.DataIndex.Value = value);
			}
		}

		/// <inheritdoc />
		[System.Obsolete ("This property is obsolete")]
		public NumberOfGraphPoints NumberOfPoints
		{
			get
			{
				// Always reports AllDataPoints, and the setter discards its value, so scripts that
				// still set this property keep compiling and running but change nothing.
				return NumberOfGraphPoints.AllDataPoints;
			}
			set
			{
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
		public bool Append
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.AppendFile.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.AppendFile.Value = value);
			}
		}

		/// <summary>
		/// The export specifications defined for this result kind which can be applied to this Export Result Data Step. This includes
		/// "(Auto-select)" and the names of export specification files in the User Export Specifications Folder.
		/// </summary>
		public string[] ExportDataSpecifications
		{
			get
			{
				// The list depends on the x unit of the currently selected result, so changing
				// ResultName can change which specifications are offered here.
				return Common.InvokeServices.DoInvoke (() => Step.GetSelectedResultXUnitForExport ().GetExportDataSpecifications ());
			}
		}


		/// <summary>
		/// Load an export data specification from a file.  This method does not modify the properties of this step.  Instead,
		/// it creates a string representation of an export data specification from the contents of the external file.  This object can be saved in a property and
		/// passed to set the ExportDataSpecification property of a compatible export step.
		/// <see cref="DalleVex.API.IExportResultDataStep.ExportSpecification"/>
		/// When this step is added to the TelviRix sequence, the specification will also appear in the list of available export specifications.
		/// </summary>
		/// <param name="fileName"> The path to an export data specification file. </param>
		/// <param name="replaceIfExists"> Determines whether to overwrite any existing export data specification file of the same name.  If <value>false</value> and an
		/// export specification with that name already exists, an exception will be thrown </param>
		/// <exception cref="System.Exception"> Thrown if an export specification of the same name already exists and <paramref name="replaceIfExists"/> is <value>false</value> </exception>
		/// <exception cref="System.Exception"> Thrown if the export specification is incompatible with this step (for example, if it was exported from a different result kind) </exception>
		public IXyDataExportSpecification LoadExportSpecification (string fileName, bool replaceIfExists)
		{
			return Common.InvokeServices.DoInvoke (() =>
			{
				// FindResult may return a result that is not a DataResultConfigKind; in that case
				// xUnit stays null and the spec is loaded without an x unit rather than failing.
				ResultKindBase hostResult = Step.FindResult ();
				DataResultConfigKind result = hostResult as DataResultConfigKind;
				Core.Unit? xUnit = null;
				if (result != null)
				{
					//Okay to read config-side property here because this method has no host dependency.
					xUnit = result.Graph.XAxis.DisplayUnit.Value;
				}
				// Step state is not modified here; the loaded specification is only returned to
				// the caller.
				return AppendedGraphResultBase.LoadExportSpecification (Step.ExportSpecHandle, xUnit, fileName, replaceIfExists, Step.UnitReferences);
			});
		}

		/// <summary>
		/// Set an export specification by passing a string representation of the export specification explicitly.  If an export specification
		/// was loaded using the LoadExportSpecification method, the returned object can be used here.  When set,
		/// the export specification will be converted to a blob in this step and the value of the ExportSpecification property will change to
		/// "Step Export Specification".
		///
		/// An export specification can also be set by specifying it as a name.  See
		/// <see cref="DalleVex.API.IExportResultDataStep.ExportDataSpecifications"/> and
		/// <see cref="DalleVex.API.IExportResultDataStep.ExportSpecification"/>
		/// </summary>
		/// <param name="value"> Typically the string returned by a call to <see cref="DalleVex.API.IExportResultDataStep.LoadExportSpecification(string, bool)"/> </param>
		/// <exception cref="System.Exception"> Thrown if the export specification is incompatible with this step (for example, if it was exported from a different result kind) </exception>
		public string ExportSpecification
		{
			get
			{
				// The name of the step's export spec, or the long name of its number of points
				// when it exports at a number of points.
				return Common.InvokeServices.DoInvoke (() => Step.ExportSpecHandle.Value?.Name ?? ResourceService.GetStringWithModifier (Step.DataSpecNumberOfPoints.Value, "_LongName"));
			}
			set
			{
				// The x unit is read at the moment of setting, so the spec is checked against
				// whichever result is selected now; set ResultName before this.
				Common.InvokeServices.DoInvoke (() => Step.SetExportSpec (value, Step.GetSelectedResultXUnitForExport()));
			}
		}

		/// <summary>
		/// Specifies whether the data from a particular sequence channel is to be exported
		/// </summary>
		/// <param name="ch"> A zero-based channel index </param>
		/// <param name="enabled"> Whether the data from this channel should be exported </param>
		public void SetChannelEnabled (int ch, bool enabled)
		{
			// A null Channels array means every channel is enabled. Writing expands it to at least
			// 16 entries, or ch+1 if larger. For example, ch 20 on a null array builds 21 true
			// entries and then sets entry 20.
			Common.InvokeServices.DoInvoke (() =>
			{
				//Standard number of sequence channels is 16.
				var size = System.Math.Max (ch + 1, 16);
				//Array will be null if it is all true.
				var enabledChannels = Step.Channels.Value ?? Enumerable.Repeat (true, size).ToArray ();
				// If an array already exists, its length wins and size is ignored, so an index
				// past the stored length fails here instead of growing the array.
				UserModelUtils.CheckRange (ch, enabledChannels.Length);
				enabledChannels [ch] = enabled;
				//If all the values happen to be true, array can be null.
				Step.Channels.Value = enabledChannels.All (t => t) ? null : enabledChannels;
			});
		}

		/// <summary>
		/// Specifies whether the data from a particular sequence channel is to be exported
		/// </summary>
		/// <param name="ch"> A zero-based channel index </param>
		/// <returns> <value>true</value> if the data from this channel should be exported </returns>
		public bool GetChannelEnabled (int ch)
		{
			return Common.InvokeServices.DoInvoke (() =>
			{
				// A null array reads as enabled for any ch, including negative or large indexes,
				// because the range check is only reached when an array exists.
				if (Step.Channels.Value == null)
				{
					return true;
				}
				UserModelUtils.CheckRange (ch, Step.Channels.Value.Length);
				return Step.Channels.Value [ch];
			});
		}

		/// <inheritdoc />
		public bool AppendYDataOnly
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.AppendYDataOnly.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.AppendYDataOnly.Value = value);
			}
		}

		/// <inheritdoc />
		public bool IncludeSummarySheet
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.IncludeSummary.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.IncludeSummary.Value = value);
			}
		}

		/// <inheritdoc />
		public bool SheetPerChannel
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.SheetPerChannel.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.SheetPerChannel.Value = value);
			}
		}

		/// <inheritdoc />
		public bool InsertVariableInHeader
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.HeaderVariableActive.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.HeaderVariableActive.Value = value);
			}
		}

		/// <inheritdoc />
		public string VariableInHeader
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.HeaderVariable.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.HeaderVariable.Value = value);
			}
		}
	}
}
