/*
 * Runs a PESQ averaging batch measurement: the constructor builds a PESQ generator and the
 * analysis-mode, extend-acquisition and conformance settings from the context record and registers
 * each setting for the report. Reference waveforms are stored as blobs in the shared BlobStore,
 * while the context record holds the selected handles. The file-name setter, the reference-file
 * loading methods and SelectWaveformHandles each change that selection through
 * ContextRecord.SelectWaveformHandles. Most public API members wrap their work in
 * InvokeServices.DoInvoke. Dispose releases the generator and the settings before calling the
 * base.
 */
using System;
using System.Linq;
using DalleVex.API;


using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.UserModel.Measurements {
	/// <summary>PESQ Average Measurement class for TelviRix option.</summary>
	public class PesqAverageMeasurement : BatchMeasurement,
		IPesqAverageMeasurement, IPesqPolqaReferenceFiles {

		/// <summary>Initializes a new instance of the <see cref="PesqAverageMeasurement"/> class.</summary>
		internal PesqAverageMeasurement(PesqAverageContext context) : base(context) {
			this.InternalGenerator = new PesqGenerator(context.SetupContext, context.Generator, true, context.Settings.AverageSettings.BitExactVisible);
			// Each setting wraps the matching value in the context settings and is passed to
			// AddSettingToReport as soon as it is built.
			this.ModeSetting = new EnumSetting<PesqAnalysisMode>(context.Settings.AnalysisMode, null);
			AddSettingToReport(ReportLabel.AnalysisMode, this.ModeSetting, false);
			this.ExtendAcquisitionSetting = new DoubleSetting(context.Settings.ExtendAcquisition, context.UnitReferences, null);
			AddSettingToReport(ReportLabel.ExtendAcquisition, this.ExtendAcquisitionSetting, false);
			this.ConformanceAdjustmentSetting = new BoolSetting(context.Settings.ConformanceAdjustment);
			AddSettingToReport(ReportLabel.ConformanceAdjustment, this.ConformanceAdjustmentSetting, false);
		}

		public override void SerializeReportSettings(ReportSection section) {
			base.SerializeReportSettings(section);
			// The n-th file gets label Reference1 + n, so three files use Reference1, Reference1+1
			// and Reference1+2. This depends on the labels after Reference1 being consecutive.
			int i = 0;
			foreach (var fileName in ReferenceFileNames) {
				section.AddSetting((ReportLabel)((int)ReportLabel.Reference1 + i), ResourceService.GetString(ReportLabel.ReferenceFileName), fileName);
				i++;
			}
		}

		/// <summary>See <see cref="Object.Dispose()" />.</summary>
		protected override void Dispose(bool disposing) {
			//Dispose properties
			this.InternalGenerator.Dispose();
			this.InternalGenerator = null;
			this.ExtendAcquisitionSetting.Dispose();
			this.ExtendAcquisitionSetting = null;
			this.ModeSetting.Dispose();
			this.ModeSetting = null;
			this.ConformanceAdjustmentSetting.Dispose();
			this.ConformanceAdjustmentSetting = null;
			// The base is disposed only after this class has released its own generator and
			// settings.
			base.Dispose(disposing);
		}

		public static MeasurementType MeasurementType {
			get { return MeasurementType.PesqAverage; }
		}

		/// <summary>
		/// args[0] must be a PesqAverageContext. Any other type fails the cast, and an empty array
		/// throws on the index.
		/// </summary>
		public static PesqAverageMeasurement Create(params object[] args) {
			return new PesqAverageMeasurement((PesqAverageContext)args[0]);
		}

		/// <summary>
		/// Gets the generator for the measurement.
		/// </summary>
		public override FenmeVio.UserModel.Generators.GenericBaseGenerator BaseGenerator {
			get { return this.InternalGenerator; }
		}

		public PesqGenerator InternalGenerator { get; private set; }

		public DoubleSetting ExtendAcquisitionSetting { get; private set; }

		public EnumSetting<PesqAnalysisMode> ModeSetting { get; private set; }

		public BoolSetting ConformanceAdjustmentSetting { get; private set; }

		/// <summary>
		/// Gets the settling parameters for the measurement.
		/// </summary>
		public override SettlingParametersCollection SettlingParameters {
			get { return null; }
		}

		protected override WaveformFileSettings WaveformFileSettings {
			get { return this.InternalGenerator.InternalWaveformSettings; }
		}

		/// <summary>
		/// Hides the base property with a typed view. The cast holds because the constructor only
		/// accepts a PesqAverageContext.
		/// </summary>
		public new PesqAverageContext ContextRecord { get { return (PesqAverageContext)base.ContextRecord; } }

		/// <summary>
		/// The meter type maps to PesqMeterResult and FileMos maps to PesqAverageXYResult. Each
		/// cast assumes the kind object matches its result type, and every other type goes to the
		/// base.
		/// </summary>
		internal override ResultBase CreateResult(ResultKindBase resultKind, ResultParameters resultParams) {
			if (resultKind.ResultType.Equals(MeasurementResultType.MosAverageMeter)) {
				return new PesqMeterResult(resultParams, (PesqMeterKind)resultKind);
			}
			if (resultKind.ResultType.Equals(MeasurementResultType.FileMos)) {
				return new PesqAverageXYResult(resultParams, (PesqAverageResultKind)resultKind);
			}
			return base.CreateResult(resultKind, resultParams);
		}

		public IPesqAverageGenerator Generator { get { return this.InternalGenerator; } }

		public IDoubleSetting ExtendAcquisition { get { return this.ExtendAcquisitionSetting; } }

		/// <summary>
		/// Subscriptions are forwarded to the ValueChanged event of the handles value, so handlers
		/// fire whenever the selection changes by any path.
		/// </summary>
		public event EventHandler ReferenceFileNamesChanged {
			add { this.ContextRecord.Settings.AverageSettings.ReferenceWaveformHandles.ValueChanged += value; }
			remove { this.ContextRecord.Settings.AverageSettings.ReferenceWaveformHandles.ValueChanged -= value; }
		}

		public bool ProjectHasValidWaveforms() {
			return PesqContextBase.ProjectHasValidWaveforms();
		}

		public System.Collections.Generic.IEnumerable<BlobHandle> GetValidWaveformsFromProject() {
			return PesqContextBase.GetValidWaveformsFromProject();
		}

		public string[] ReferenceFileNames {
			get {
				// Returns an empty array when no handles are selected; otherwise it returns the
				// blob names in selection order.
				return InvokeServices.DoInvoke(() => {
					var handles = this.ContextRecord.Settings.AverageSettings.ReferenceWaveformHandles.Value;
					if (handles == null) {
						return new string[0];
					}
					return handles.Select(bh => bh.Name).ToArray();
				});
			}
			set {
				InvokeServices.DoInvoke(() => {
					if (value == null) {
						throw ApiExtensions.MakeException(APError.BatchModeValueIsNull);
					}
					var blobHandles = BlobStore.Instance.GetBlobsOfType(BlobType.RawWaveformData);
					var selectedBlobHandles = new System.Collections.Generic.List<BlobHandle>();
					// Each name is matched case-insensitively against every raw waveform blob, and
					// the first match is taken. If any name is unmatched, it throws before
					// anything is selected, so a partial list is never applied. A repeated name
					// adds the same handle twice, and an empty array selects nothing.
					foreach (var fileName in value) {
						bool found = false;
						foreach (var bh in blobHandles) {
							if (String.Compare(bh.Name, fileName, true) == 0) {
								found = true;
								selectedBlobHandles.Add(bh);
								break;
							}
						}
						if (!found) {
							throw ApiExtensions.MakeException(APError.ValueObjectNotFound);
						}
					}
					this.ContextRecord.SelectWaveformHandles(selectedBlobHandles.ToArray());
				});
			}
		}

		public string GetSampleRate(int fileIndex) {
			// fileIndex indexes the selected reference files, and the rate is formatted in Hz
			// without the unit text.
			double sampleRateHz = this.ContextRecord.Settings.AverageSettings.GetSampleRate(fileIndex);
			return UnitServices.GetStringWithoutUnit(ReferencedValues.Empty, sampleRateHz, Unit.Hz, Unit.Hz, true);
		}

		/// <summary>
		/// Copies the current selection and appends bh even when it is already present. If
		/// selecting fails, a handle that was not already selected and that no object references is
		/// removed from the BlobStore before rethrowing, so a failed load leaves no orphan blob.
		/// </summary>
		void AddBlobHandle(BlobHandle bh) {
			var handles = new System.Collections.Generic.List<BlobHandle>();
			var curHandles = this.ContextRecord.Settings.AverageSettings.ReferenceWaveformHandles.Value;
			if (curHandles != null) {
				handles.AddRange(curHandles);
			}
			bool bNewHandle = !handles.Contains(bh);
			handles.Add(bh);
			try {
				this.ContextRecord.SelectWaveformHandles(handles.ToArray());
			} catch (APException) {
				if (bNewHandle && 0 == OmManager.Instance.GetBlobReferences(bh).Count) {
					BlobStore.Instance.RemoveBlob(bh);
				}
				throw;
			}
		}

		public void LoadReferenceFile(string fileName, bool replaceIfExists, bool fromAPI) {
			try {
				// A blob with the same name or content makes AddBlobFromFile throw
				// BlobHandleExistsException, which is handled below.
				var bh = BlobStore.Instance.AddBlobFromFile(fileName, BlobType.RawWaveformData, false);
				AddBlobHandle(bh);
			} catch (BlobHandleExistsException ex) {
				// Callers that are not the API get the original exception back.
				if (!fromAPI) {
					throw;
				}
				if (replaceIfExists) {
					// After replacing the matched blobs, the blob whose name equals fileName,
					// compared case-insensitively, is added. If there is no name match, nothing is
					// added.
					OmManager.Instance.ReplaceBlobs(ex.BlobHandleMatchesByName.Concat(ex.BlobHandleMatchesByContent), fileName, false);
					foreach (var bh in BlobStore.Instance.GetBlobsOfType(BlobType.RawWaveformData)) {
						if (String.Compare(bh.Name, fileName, true) == 0) {
							AddBlobHandle(bh);
							break;
						}
					}
				} else {
					// A name match takes precedence over a content match. If neither flag is set,
					// the method returns without adding anything.
					if (ex.MatchesByName) {
						throw ApiExtensions.MakeException(APError.WaveformExistsWithSameName);
					} else if (ex.MatchesByContent) {
						throw ApiExtensions.MakeException(APError.WaveformExistsWithSameContent);
					}
				}
			}
		}

		public void LoadReferenceFile(string fileName, bool replaceIfExists) {
			// The API entry point runs inside DoInvoke and passes fromAPI as true, so
			// replaceIfExists is honoured.
			InvokeServices.DoInvoke(() => {
				LoadReferenceFile(fileName, replaceIfExists, true);
			});
		}

		/// <inheritdoc/>
		public PesqAnalysisMode Mode {
			get { return this.ModeSetting.Value; }
			set { this.ModeSetting.Value = value; }
		}

		/// <inheritdoc/>
		public bool ConformanceAdjustment {
			get { return this.ConformanceAdjustmentSetting.Value; }
			set { this.ConformanceAdjustmentSetting.Value = value; }
		}

		public IPesqMeterGraph MosAverage {
			// The graph is looked up by result type and cast to its graph interface.
			get { return InvokeServices.DoInvoke(delegate { return (IPesqMeterGraph)GetGraphObject(MeasurementResultType.MosAverageMeter); }); }
		}

		public IPesqAverageXYGraph FileMos {
			get { return InvokeServices.DoInvoke(delegate { return (IPesqAverageXYGraph)GetGraphObject(MeasurementResultType.FileMos); }); }
		}

		public bool ConfirmSameMode(string fileName) {
			var r = WfmUtil.GetWaveformFileInfoFromFile(fileName, false, null);
			var wfmFileInfo = r.WfmFileInfo;
			return this.ConfirmSameMode(wfmFileInfo);
		}

		public bool ConfirmSameMode(WfmFileInfo wfmFileInfo) {
			// Compares the current Mode with the mode implied by the file's carrier sample rate.
			return this.Mode == PesqAverageMeasurement.GetAnalysisMode(wfmFileInfo.GetCarrierSampleRate());
		}

		public static PesqAnalysisMode GetAnalysisMode(double sampleRate) {
			const double Hz8kResample = 0.01;	// 1% 
			// A rate matching 8000 Hz within FuzzyIsSame's 0.01 tolerance is Narrowband. Every
			// other rate, for example 16000 or 48000, falls through to Wideband.
			if (NumUtil.FuzzyIsSame(sampleRate, 8000.0, Hz8kResample)) {
				return PesqAnalysisMode.Narrowband;
			}
			return PesqAnalysisMode.Wideband;			// not true, but safe
		}

		public BlobHandle[] ReferenceWaveformHandles {
			// Returns the stored array itself, which can be null when nothing is selected, as the
			// ReferenceFileNames getter guards.
			get { return this.ContextRecord.Settings.AverageSettings.ReferenceWaveformHandles.Value; }
		}

		public void SelectWaveformHandles(BlobHandle[] blobHandles) {
			// Unlike the ReferenceFileNames setter, this skips both the name lookup and DoInvoke.
			this.ContextRecord.SelectWaveformHandles(blobHandles);
		}

	}
}
