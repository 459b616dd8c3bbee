namespace DalleVex.FenmeVio.UserModel.Generators {
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
	using DalleVex.Common;
	using DalleVex.Core;
	using DalleVex.FenmeVio.State.Facade;
	using DalleVex.FenmeVio.Reports;
	using DalleVex.FenmeVio.UserModelServices;
	using DalleVex.Om.Wave;

	public abstract partial class BaseSineGenerator : BaseGenerator, IBaseArbGenerator, IBaseWaveformGenerator {

		protected SquareGeneratorKind SineGen { get; private set; }
		private DoubleSetting _freqSetting;
		private bool disposed;
		public abstract ISineDualGenerator SineDual { get;}

		public abstract ISineVarPhaseGenerator SineVarPhase { get;}

		private GeneratorControlParams _controlParams;
		public GeneratorControlParams ControlParams {
			get {
				if (_controlParams == null) {
					_controlParams = new GeneratorControlParams(this);
				}
				return _controlParams;
			}
		}

		/// <summary>
		/// A sine generator over its state kind: the frequency (shown in the report), the analog
		/// sine mode, precision tune, the analog outputs' auto range and the waveform file settings.
		/// genType is the kind holding the generator's type for this generator.
		/// </summary>
		protected BaseSineGenerator(SignalPathSetupContext setup, SquareGeneratorKind gen, Om.Common.IScalarKind genType)
			: base(setup, gen, genType) {
			SineGen = gen;
			_freqSetting = new DoubleSetting(gen.Frequency.Variable, gen.Frequency.Clipped, setup.UnitReferences);
			AddSettingToReport(ReportLabel.Frequency, _freqSetting);
			AnalogSineModeSetting = new EnumSetting<AnalogSineGeneratorMode>(gen.AnalogSineMode);
			PrecisionTuneSetting = new BoolSetting(gen.PrecisionTune);
			AnalogAutoRangeSetting = new BoolSetting(setup.AnalogRangesSetting.AutoRange);
			InternalWaveformSettings = new WaveformFileSettings(gen.ArbWfmSettings, setup.UnitReferences);
		}

		public abstract ISineBurstGeneratorSettings SineBurst { get;}
		public event System.EventHandler GeneratorOnChanged {
			add {
				SineGen.On.ValueChanged += value;
			}
			remove {
				SineGen.On.ValueChanged -= value;
			}
		}

		#region IGenerator Members



		public SquarewaveGeneratorType SineGeneratorType {
			// Read through InvokeServices so the state value is accessed in the invoke context
			// rather than on the caller's thread.
			get { return InvokeServices.DoInvoke<SquarewaveGeneratorType>(delegate { return SineGen.GeneratorType.Value; }); ;}
		}

		
		

		public IDoubleSetting Frequency {
			get { return _freqSetting; }
		}

		protected DalleVex.Core.Unit FrequencyUnit { get { return _freqSetting.Unit; } }
		
		public override void SerializeReportSettings(Reports.ReportSection section) {
			// A loaded waveform file reports its own settings; the shape is reported only when no
			// file is loaded and the output is not external.
			if (InternalWaveformSettings.HasWaveform) {
				InternalWaveformSettings.SerializeReportSettings(section);
			}
			else if (IsWaveformSelectorActive) {
				section.AddSetting(ReportLabel.Shape, Waveform);
			}
			base.SerializeReportSettings(section);	
		}

		protected virtual bool HasFrequencySetting { get { return _freqSetting.Active; } }
		
		protected virtual bool IsWaveformSelectorActive { get { return InvokeServices.DoInvoke<bool>(delegate { return !SetupContext.IsOutputExternal.Value; }); } }

		protected override bool IsBitExact {
			get { return InvokeServices.DoInvoke(() => InternalWaveformSettings.BitExactDigitalOutput); }
		}

		#endregion




		#region IWaveformGenerator Members

		/// <summary>
		/// Loads a waveform from a .wfm file in a blocking action and passes the
		/// resulting blob info to loadBlob. When called from the API and the waveform
		/// already exists, the existing blobs are either replaced or an error is raised
		/// for a matching name or content. Any other exception except a cancellation
		/// is sent on to the caller.
		/// </summary>
		/// <param name="fileName">The name of the .wfm file to load.</param>
		public static void LoadWaveformFile(string fileName, Action<WfmBlobInfo> loadBlob, bool fromAPI, bool replaceIfExists) {

			// The blocking action runs the load with progress reporting and cancellation; its
			// exception is read back after Start rather than thrown from it.
			using (var b = BlockingActionFactory.CreateBlockingAction((MeasurementProgressEventHandler progress) => loadBlob(WfmUtil.GetWaveformFileInfoFromFile(fileName, false, progress)), true)) {
				b.Start();
				if (b.Exception != null) {
					BlobHandleExistsException existsException;
					// Duplicate handling applies only to API calls; from the UI a
					// BlobHandleExistsException falls through and is rethrown like any other
					// failure.
					if (fromAPI && (existsException = b.Exception as BlobHandleExistsException) != null) {
						if (replaceIfExists) {
							// Every blob matching by name or by content is replaced, then the file
							// is read again without progress so loadBlob gets info for the new
							// blobs.
							OmManager.Instance.ReplaceBlobs((existsException.BlobHandleMatchesByName).Concat(existsException.BlobHandleMatchesByContent), fileName, false);
							loadBlob(WfmUtil.GetWaveformFileInfoFromFile(fileName, false, progress:null));
							return;
						}
						else if (existsException.MatchesByName) {
							// A name match is reported before a content match when both are
							// present.
							throw APError.FileNameAlreadyExists.MakeException();
						}
						else if (existsException.MatchesByContent) {
							throw APError.FileContentsAlreadyExist.MakeException();
						}
					}
					// A cancellation ends the load quietly; any other failure, including an
					// unhandled duplicate from the API, goes to the caller.
					if (!(b.Exception is Om.Common.CancelException)) throw (b.Exception);
				}
			}
		}

		public void CreateNewGeneratorItem() {
		}

		/// <summary>
		/// Loads a waveform from a .wfm file. This public veresion should be called only from the UI.
		/// </summary>
		/// <param name="fileName"></param>
		public void LoadWaveformFileFromUI(string fileName) {
			// Not from the API, so duplicates are never replaced or turned into API errors here.
			InvokeServices.DoInvoke(() => LoadWaveformFile(fileName, LoadWaveformFromBlobInfo, fromAPI: false, replaceIfExists: false));
		}

		/// <summary>
		/// Loads a waveform from a .wfm file. This version should be called only from the API, public
		/// or FenmeVio internal
		/// </summary>
		/// <param name="fileName"></param>
		public void LoadWaveformFile(string fileName) {
			this.LoadWaveformFile(fileName, replaceIfExists: false);
		}

		public void LoadWaveformFile(string fileName, bool replaceIfExists) {
			InvokeServices.DoInvoke(() => LoadWaveformFile(fileName, LoadWaveformFromBlobInfo, fromAPI: true, replaceIfExists));
		}

		internal virtual void LoadWaveformFromBlobInfo(WfmBlobInfo blobInfo) {
			SineGen.LoadWaveformFromBlobInfo(blobInfo);
		}

		public void LoadWaveformFromBlobInfoPublic(WfmBlobInfo blobInfo)
		{
			LoadWaveformFromBlobInfo(blobInfo);
		}

		#endregion

		public event EventHandler WfmItemsListChanged {
			add { SineGen.WfmItemListChanged += value; }
			remove { SineGen.WfmItemListChanged -= value; }
		}

		#region IBaseGenerator

		public GeneratorType Type {
			get { return InvokeServices.DoInvoke(() => SineGeneratorType.ToSine()); }
		}

		/// <summary>
		/// The selected Analog Sine Mode
		/// </summary>
		public AnalogSineGeneratorMode AnalogSineMode {
			get { return InvokeServices.DoInvoke(() => SineGen.AnalogSineMode.Value); }
			set { InvokeServices.DoInvoke(() => SineGen.AnalogSineMode.Value = value); }
		}
		public EnumSetting<AnalogSineGeneratorMode> AnalogSineModeSetting { get; private set; }

		/// <summary>
		/// Indicates whether precision tune is turned on or not
		/// </summary>
		public bool PrecisionTune {
			get { return InvokeServices.DoInvoke(() => SineGen.PrecisionTune.Value); }
			set { InvokeServices.DoInvoke(() => SineGen.PrecisionTune.Value = value); }
		}

		/// <summary>
		/// The setting that indicates the selection state of the precision tune option
		/// </summary>
		public BoolSetting PrecisionTuneSetting { get; private set; }

		public string Waveform {
			// The active index must stay within WaveformNames, or the lookup throws.
			get { return InvokeServices.DoInvoke(() => WaveformNames[SineGen.ActiveWaveformIndex]); }
			set {
				InvokeServices.DoInvoke(
					delegate {
						var waveforms = WaveformNames;
						for (int i = 0; i < waveforms.Length; i++) {
							// Names match case-insensitively and the first match wins; an unknown
							// name selects nothing and raises AWGInvalidWaveformException.
							if (string.Compare(value, waveforms[i], ignoreCase: true) == 0) {
								SineGen.ActiveWaveformIndex = i;
								return;
							}
						}
						throw APError.AWGInvalidWaveformException.MakeException();
					}
				);
			}
		}

		/// <summary>
		/// Gets the list of the names of the available waveforms.
		/// </summary>
		public string[] WaveformNames { get { return InvokeServices.DoInvoke(() => SineGen.WaveformNames); } }
		
		public BoolSetting AnalogAutoRangeSetting { get; private set; }

		/// <summary>
		/// The settings grouped the relate to the bit-exact waveform playback
		/// </summary>
		public IWaveformFileSettings WaveformFileSettings {
			get { return InternalWaveformSettings;  }
		}
		public WaveformFileSettings InternalWaveformSettings { get; private set; }

		public List<GeneratorTypeItem> GetTypeItemList() {
			return SineGen.GetTypeItemList();
		}



		public virtual int ActiveGeneratorTypeIndex {
			get { return SineGen.GeneratorTypeIndex; }
			set {
				// The index is mapped through WaveformNames and set by name, so it must be a valid
				// index into that list.
				Waveform = WaveformNames[value];
			}
		}

		public virtual string OpenFilesFilter {
			get {
				return DalleVex.FenmeVio.State.FileFilterFunctions.GetWaveformFileFilter(true, true);
			}
		}

		/// <summary> Indicates the generated noise shape </summary>
		public virtual IEnumSetting<NoiseShape> NoiseShapeSetting { get { return null; } }

		public virtual IDoubleSetting GetConstantValueSetting(int ch) { return null; }

		public virtual IIntSetting SamplesPerStepSetting { get { return null; } }

		#endregion
		#region Inactive/Active Management

		public Om.Common.IBoolKind_ReadOnly GeneratorParentActive { get; private set; }
		protected override void Dispose(bool disposing) {
			if (!disposed) {
				try {
					if (disposing) {
						// _freqSetting and InternalWaveformSettings are disposed without null
						// checks, so they must exist whenever disposing is true.
						_freqSetting.Dispose();
						_freqSetting = null;
						if (AnalogSineModeSetting != null) {
							AnalogSineModeSetting.Dispose();
							AnalogSineModeSetting = null;
						}
						if (PrecisionTuneSetting != null) {
							PrecisionTuneSetting.Dispose();
							PrecisionTuneSetting = null;
						}
						GeneratorParentActive = null;
						SineGen = null;
						AnalogAutoRangeSetting?.Dispose();
						AnalogAutoRangeSetting = null;
						InternalWaveformSettings.Dispose();
						InternalWaveformSettings = null;
					}
					// Marked disposed before base.Dispose runs in finally, so a second call does
					// nothing even if base disposal throws.
					disposed = true;
				}
				finally {
					base.Dispose(disposing);
				}
			}
		}

		#endregion
	}



}
