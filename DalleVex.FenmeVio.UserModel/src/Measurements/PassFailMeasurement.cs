/*
 * Implements a pass/fail measurement whose settings live in its PassFailContext: the message (as
 * RTF or plain text), image, cancel button, alert sound, timeout, button labels, run mode, a
 * program step and a text-file check. Almost every property read and write is wrapped in
 * InvokeServices.DoInvoke around the matching setting. Starting the measurement calls the
 * context's Run. CacheMeasurementResults then turns the PassedLastRun flag into one sequence
 * result, and SerializeReportResults adds a report entry whose shape depends on the run mode. Two
 * nested wrappers, built once in the constructor, expose the program-step and text-file settings
 * through their own interfaces.
 */
namespace DalleVex.FenmeVio.UserModel.Measurements
{
	using System;
	using System.ComponentModel;
	
	using DalleVex.API;
	using DalleVex.FenmeVio.Reports;
	using DalleVex.FenmeVio.State;
	using DalleVex.FenmeVio.State.Facade;
	using DalleVex.FenmeVio.State.Statebase;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
	using DalleVex.FenmeVio.UserModel.Generators;
	using DalleVex.FenmeVio.UserModel.Properties;
	using DalleVex.FenmeVio.UserModel.Reports;
	using DalleVex.Common;

	using DalleVex.Core;
	using DalleVex.Core.Services;
	using DalleVex.Om;
	using DalleVex.Om.Common;
	using DalleVex.Om.SbServices;
	using DalleVex.Om.Statebase;



	using DalleVex.EDID;

	public class PassFailMeasurement : BaseMeasurement, IPassFailMeasurement
	{

		#region State
	
		/// <summary><c>.AP_CS_DataMember</c> public EnumSetting&lt;PassFailRunMode&gt; RunModeSetting { get; private set; } = default(EnumSetting&lt;PassFailRunMode&gt;);</summary>
		public EnumSetting<PassFailRunMode> RunModeSetting { get; private set; }

		#endregion

		#region Constructors

		/// <summary><c>.AP_CS_Constructor</c>internal PassFailMeasurement(PassFailContext context) : base(context)</summary>
		///<remarks>Don't call this constructor directly.</remarks>
		///<exclude/>
		internal PassFailMeasurement(PassFailContext context) : base(context)
		{
			// RunMode reads and writes through this wrapper directly, without DoInvoke, and
			// Dispose releases it.
			RunModeSetting = new EnumSetting<PassFailRunMode>(context.Settings.RunMode);
			// The wrappers are created once and held in readonly fields, so ProgramSettings and
			// TextFileSettings return the same instance on every call.
			_programSettings = new PassFailProgramSettings(context);
			_textFileSettings = new PassFailTextFileSettings(context);
		}

		#endregion

		#region Event Handlers
		#endregion

		#region Public Methods and Properties

		/// <summary><para>Returns MeasurementType.PassFail</para></summary>
		///<exclude/>
		[Browsable(false)]
		public static MeasurementType MeasurementType
		{
			get { return MeasurementType.PassFail; }
		}

		/// <summary><para>Measurement constructor.</para></summary>
		///<exclude/>
		public static PassFailMeasurement Create(params object[] args)
		{
			// The context must be the first argument: an empty array throws
			// IndexOutOfRangeException, and any other type there throws InvalidCastException.
			return new PassFailMeasurement((PassFailContext)args[0]);
		}

		#endregion

		#region Protected Methods and Properties

		///<exclude/>
		[Browsable(false)]
		public new PassFailContext ContextRecord
		{
			// The cast holds because the constructor hands a PassFailContext to the base class.
			get { return (PassFailContext)base.ContextRecord; }
		}

		///<exclude/>
		[Browsable(false)]
		public override GenericBaseGenerator BaseGenerator
		{
			// This measurement has no generator, so callers of the base class must handle the null
			// it returns; the settling-parameter and waveform-file overrides below return null in
			// the same way.
			get { return null; }
		}

		///<exclude/>
		[Browsable(false)]
		public override SettlingParametersCollection SettlingParameters
		{
			get { return null; }
		}

		///<exclude/>
		[Browsable(false)]
		protected override WaveformFileSettings WaveformFileSettings
		{
			get { return null; }
		}
		
		///<exclude/>
		public string Text
		{
			// Text and RTF share the one Message setting. Reading Text converts the stored RTF to
			// plain text, but writing Text stores the value unchanged.
			get { return InvokeServices.DoInvoke(() => UserModelServices.GetRtfAsText(ContextRecord.Settings.Message.Value, false)); }
			set { InvokeServices.DoInvoke(() => ContextRecord.Settings.Message.Value = value); }
		}
		
		///<exclude/>
		public string RTF
		{
			get { return InvokeServices.DoInvoke(() => ContextRecord.Settings.Message.Value); }
			set { InvokeServices.DoInvoke(() => ContextRecord.Settings.Message.Value = value); }
		}
		
		///<exclude/>
		public void LoadImage(string fileName, bool replaceIfExists)
		{
			InvokeServices.DoInvoke(() =>
			{
				try
				{
					// A null or empty file name clears the image; any other name is added as a
					// generic blob, and its handle becomes the image.
					ContextRecord.Settings.ImageHandle.Value = !string.IsNullOrEmpty(fileName) ? BlobStore.Instance.AddBlobFromFile(fileName, BlobType.Generic) : null;
				}
				catch (BlobHandleExistsException bhee)
				{
					// The image blob already exists. With replaceIfExists the blobs of its name take
					// the file's content (every setting that shows them follows) and the image shows
					// the file, or the stored blob of its content; otherwise the clash is reported as
					// a file-exists error.
					if (replaceIfExists)
						OmManager.Instance.ReplaceBlob(ContextRecord.Settings.ImageHandle, fileName, bhee);
					else
						throw APError.BlobFileExistsException.MakeException(bhee);
				}
				catch (Exception e)
				{
					// Any other failure while adding the blob is reported as an unsupported image
					// format. The file-exists error thrown by the catch above is not caught here,
					// because sibling catch clauses do not catch each other's exceptions.
					throw APError.UnsupportedImageFileFormat.MakeException(e);
				}
			});
		}
		
		///<exclude/>
		public void ClearImage()
		{
			// The type argument names BlobHandle as the result type of the assignment expression
			// inside the lambda.
			InvokeServices.DoInvoke<BlobHandle>(() => ContextRecord.Settings.ImageHandle.Value = null);
		}
		
		///<exclude/>
		public bool ShowCancel
		{
			get { return InvokeServices.DoInvoke(() => ContextRecord.Settings.DisplayCancel.Value); }
			set { InvokeServices.DoInvoke(() => ContextRecord.Settings.DisplayCancel.Value = value); }
		}
		
		///<exclude/>
		public bool PlayAlertSound
		{
			get { return InvokeServices.DoInvoke(() => ContextRecord.Settings.PlayAlertSound.Value); }
			set { InvokeServices.DoInvoke(() => ContextRecord.Settings.PlayAlertSound.Value = value); }
		}
		
		///<exclude/>
		public bool TimeoutEnabled
		{
			get { return InvokeServices.DoInvoke(() => ContextRecord.Settings.TimeoutEnabled.Value); }
			set { InvokeServices.DoInvoke(() => ContextRecord.Settings.TimeoutEnabled.Value = value); }
		}
		
		///<exclude/>
		public double TimeoutInSeconds
		{
			get { return InvokeServices.DoInvoke(() => ContextRecord.Settings.TimeoutSeconds.Value); }
			set { InvokeServices.DoInvoke(() => ContextRecord.Settings.TimeoutSeconds.Value = value); }
		}
		
		///<exclude/>
		public String PassButtonLabel
		{
			// A null or empty stored label reads as the resource's default text. Setting the label
			// to exactly that default stores "", so reading it back yields the resource text again
			// and no copy of the default is kept.
			get { return InvokeServices.DoInvoke(() => String.IsNullOrEmpty(ContextRecord.Settings.PassLabel.Value) ? UserModelResources.ButtonPass : ContextRecord.Settings.PassLabel.Value); }
			set { InvokeServices.DoInvoke(() => { ContextRecord.Settings.PassLabel.Value = value == UserModelResources.ButtonPass ? "" : value; }); }
		}
		
		///<exclude/>
		public String FailButtonLabel
		{
			// Same scheme as PassButtonLabel, using the fail-button resource text.
			get { return InvokeServices.DoInvoke(() => String.IsNullOrEmpty(ContextRecord.Settings.FailLabel.Value) ? UserModelResources.ButtonFail : ContextRecord.Settings.FailLabel.Value); }
			set { InvokeServices.DoInvoke(() => { ContextRecord.Settings.FailLabel.Value = value == UserModelResources.ButtonFail ? "" : value; }); }
		}
		
		///<exclude/>
		public PassFailRunMode RunMode
		{
			get { return RunModeSetting.Value; }
			set { RunModeSetting.Value = value; }
		}

		private readonly PassFailProgramSettings _programSettings;
		private readonly PassFailTextFileSettings _textFileSettings;

		///<exclude/>
		public IPassFailProgramSettings ProgramSettings
		{
			get { return _programSettings; }
		}

		///<exclude/>
		public IPassFailTextFileSettings TextFileSettings
		{
			get { return _textFileSettings; }
		}

		///<exclude/>
		private class PassFailProgramSettings : MarshalByRefObject, IPassFailProgramSettings
		{
			/// <summary>
			/// Holds the ProgramStep object read at construction, so every property below acts on
			/// that object rather than re-reading it from the context.
			/// </summary>
			private readonly ShellStepKind _step;
			public PassFailProgramSettings(PassFailContext context)
			{
				_step = context.Settings.ProgramStep;
			}

			///<exclude/>
			public string Command
			{
				get { return InvokeServices.DoInvoke(() => _step.ShellCommand.Value); }
				set { InvokeServices.DoInvoke(() => _step.ShellCommand.Value = value); }
			}
			///<exclude/>
			public string Arguments
			{
				get { return InvokeServices.DoInvoke(() => _step.ShellArguments.Value); }
				set { InvokeServices.DoInvoke(() => _step.ShellArguments.Value = value); }
			}
			///<exclude/>
			public string WorkingDirectory
			{
				get { return InvokeServices.DoInvoke(() => _step.ShellWorkingDir.Value); }
				set { InvokeServices.DoInvoke(() => _step.ShellWorkingDir.Value = value); }
			}
			///<exclude/>
			public string ExpectedOutput
			{
				get { return InvokeServices.DoInvoke(() => _step.ExpectedResponse.Value); }
				set { InvokeServices.DoInvoke(() => _step.ExpectedResponse.Value = value); }
			}

			///<exclude/>
			public string ActualOutput
			{
				// ActualOutput and RanToCompletion are read-only here; this class never writes the
				// step's response or completion flag.
				get { return InvokeServices.DoInvoke(() => _step.ProgramResponse.Value); }
			}

			///<exclude/>
			public bool RanToCompletion
			{
				get { return InvokeServices.DoInvoke(() => _step.RanToCompletion.Value); }
			}
			
		}

		///<exclude/>
		private class PassFailTextFileSettings : MarshalByRefObject, IPassFailTextFileSettings
		{
			/// <summary>
			/// Unlike the program wrapper, this one keeps the whole context and goes through
			/// Settings on every access.
			/// </summary>
			private readonly PassFailContext _context;
			public PassFailTextFileSettings(PassFailContext context)
			{
				_context = context;
			}

			///<exclude/>
			public string FilePath
			{
				get { return InvokeServices.DoInvoke(() => _context.Settings.TextFilePath.Value); }
				set { InvokeServices.DoInvoke(() => _context.Settings.TextFilePath.Value = value); }
			}
			///<exclude/>
			public string ExpectedFileContents
			{
				get { return InvokeServices.DoInvoke(() => _context.Settings.TextFileExpectedContents.Value); }
				set { InvokeServices.DoInvoke(() => _context.Settings.TextFileExpectedContents.Value = value); }
			}
			///<exclude/>
			public string ActualFileContents
			{
				get { return InvokeServices.DoInvoke(() => _context.Settings.TextFileActualContents.Value); }
			}
		}

		/// <summary>The work of a run: the verdict, reached as the run mode says (PassFailContext.Run).</summary>
		public override Action<MeasurementProgressEventHandler> GetStartFunction()
		{
			// The progress handler passed in is ignored; the whole run is the context's Run.
			return progress => ContextRecord.Run();
		}

		protected override void CacheMeasurementResults(SequenceResultCollection sequenceResults, bool isCustom, bool updateOnlyIfPassFailChanged)
		{
			// The label follows PassedLastRun alone: true gives the Passed resource string, and
			// false gives Failed.
			string resultLabel = ContextRecord.Settings.PassedLastRun.Value ? ResourceService.GetString(ResourceString.OmLabel_Passed) : ResourceService.GetString(ResourceString.OmLabel_Failed);
			string measurementName = Name;
			// The updateOnlyIfPassFailChanged flag is passed straight to AddOrUpdateResult, and
			// the same PassedLastRun flag is stored as the result's pass state.
			sequenceResults.AddOrUpdateResult(new SequenceResult(0, -1, measurementName, new[] { resultLabel },
				MeasurementResultType.PassFailResponse, SignalPathName, Name, Type, "",
				ContextRecord.Settings.PassedLastRun.Value, null), updateOnlyIfPassFailChanged);
		}

		#endregion

		#region Protected Virtual Methods

		#endregion

		#region Internal Methods and Properties

		internal override bool CanEditMeasurementSequenceStep
		{
			// Returns true unconditionally, so the sequence step of this measurement is always
			// reported as editable.
			get { return true; }
		}
		
		public override void SerializeReportResults(ReportSection measurementSection, ISequenceResultCollection sequenceResults)
		{
			// The base entries are written first, then exactly one run-mode-specific result is
			// appended.
			base.SerializeReportResults(measurementSection, sequenceResults);

			var resultType = MeasurementResultType.PassFailResponse.Name;
			switch (RunMode)
			{
				case PassFailRunMode.Text:
					// If the results have errors, no evaluation is shown. Otherwise the first
					// result's PassedResult picks BoolPass or BoolFail, so at least one result
					// must exist when there are no errors.
					var boolType = sequenceResults.HasErrors ? LimitEvalType.None : sequenceResults[0].PassedResult ? LimitEvalType.BoolPass : LimitEvalType.BoolFail;
					var boolResult = new ReportSection.GenericMeterResult(-1L, resultType, MeasurementResultType.PassFailResponse, resultType, 1,
						boolType, null);
					boolResult.AddReading(ReportLabel.PassFailResult, "", "");
					measurementSection.AddResult(boolResult);
					break;
					
				case PassFailRunMode.Program:
					// Program mode hands the shell step to SerializeShellStepForReport, passing 1
					// as its second argument.
					var shellResult = SerializeShellStepForReport(ContextRecord.Settings.ProgramStep, 1);
					measurementSection.AddResult(shellResult);
					break;

				case PassFailRunMode.TextFile:
					// A pass gives Pass, while a failed or errored run gives None; the Text case
					// above instead distinguishes BoolPass from BoolFail.
					var fileType = sequenceResults.HasErrors ? LimitEvalType.None : sequenceResults[0].PassedResult ? LimitEvalType.Pass : LimitEvalType.None;
					// The result is named after the file path with its variables expanded, and its
					// readings are the expected and actual contents.
					var filterName = OmManager.Instance.ExpandVariableString(TextFileSettings.FilePath, true);
					var fileResult = new ReportSection.GenericMeterResult(-1L, filterName, MeasurementResultType.PassFailResponse, resultType, 1,
						fileType, null);
					fileResult.AddReading(ReportLabel.PlotFormat_TestDesignation, string.Empty, TextFileSettings.ExpectedFileContents);
					fileResult.AddReading(ReportLabel.PlotFormat_TestActualValue, string.Empty, TextFileSettings.ActualFileContents);
					measurementSection.AddResult(fileResult);
					break;

				default:
					// Any run mode value outside the three cases above throws.
					throw new ArgumentOutOfRangeException();
			}
		}

		#endregion

		#region Private Methods and Properties
		#endregion


		#region Dispose
		#endregion 

		#region IDisposable Overrides
		/// <summary>
		/// Calls IDisposable.Dispose() on all child objects automatically.<para/>
		/// Override is optional.
		/// </summary>
		protected override void Dispose(Boolean disposing) {
			// The setting is disposed and nulled before the base class is disposed, so reading or
			// writing RunMode afterwards throws NullReferenceException.
			RunModeSetting.Dispose();
			RunModeSetting = null;
			base.Dispose(disposing);
		}
		#endregion

	}
}
