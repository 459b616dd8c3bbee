/*
 * Exposes a multitone generator's state through a case-insensitive, string-based API and loads
 * signal and waveform files into that state. MultitoneGenerator reads and writes the wrapped
 * MultitoneGeneratorKind, running most accessors through InvokeServices.DoInvoke. It builds a
 * MultitoneDefinitionKnownSignal for the selected signal only when first read, and keeps it until
 * the state reports a new signal definition or a new signal handle. While the selected signal type
 * is Unknown, callers get the MultitoneDefintionUnknown singleton instead. Signal names come first
 * from the MultitoneSignalType values and then from matching blobs in BlobStore, and selecting a
 * signal by name searches those two sources in the same order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Disposables;

using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using InvokeServices = DalleVex.Common.InvokeServices;
using DalleVex.Core;
using DalleVex.Om.Wave;
using DalleVex.Om.Common;
using AS = DalleVex.FenmeVio.State;
using RPT = DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.Generators
{
    /// <summary>
    /// Stands in for a definition while the signal type is Unknown. Numeric properties report NaN
    /// or 0, per-channel queries return empty arrays, and Import, Export and ExportWav do nothing,
    /// so callers can read it without first testing for Unknown.
    /// </summary>
    class MultitoneDefintionUnknown : MarshalByRefObject, IMultitoneSignalDefinition
    {
        static readonly MultitoneDefintionUnknown instance;
        /// <summary>
        /// The static constructor creates the one shared instance, and the private constructor
        /// keeps any other code from making another.
        /// </summary>
        static MultitoneDefintionUnknown()
        {
            instance = new MultitoneDefintionUnknown();
        }

        private MultitoneDefintionUnknown()
        {

        }

        public static IMultitoneSignalDefinition Instance { get { return instance; } }

        public string Name
        {
            // This is the same localized text that GetMultitoneSignalNames adds when
            // includeUnknown is true.
            get { return ResourceService.GetString(MultitoneSignalType.Unknown); }
        }

        public double SampleRate
        {
            get { return double.NaN; }
        }

        public int Length
        {
            get { return 0; }
        }

        public bool HasCrosstalkTones
        {
            get { return false; }
        }

        public double MinFrequency
        {
            get { return double.NaN; }
        }

        public double MaxFrequency
        {
            get { return double.NaN; }
        }

        public int NumberOfTones
        {
            get { return 0; }
        }

        public SweepStepType StepType
        {
            get { return SweepStepType.Linear; }
        }

        public double StepSize
        {
            get { return double.NaN; }
        }

        public int[] GetToneBins(int ch)
        {
            return new int[0];
        }

        public double[] GetFrequency(int ch)
        {
            return new double[0];
        }

        public double[] GetAmplitude(int ch)
        {
            return new double[0];
        }

        public double[] GetAmplitude(int ch, string unit)
        {
            return new double[0];
        }

        public double[] GetPhase(int ch)
        {
            return new double[0];
        }

        public double GetCrestFactor(int ch)
        {
            return double.NaN;
        }

        public void Import(string fileName)
        {
        }

        public void Export(string fileName)
        {
        }

        public void ExportWav(string fileName, WavExportBitDepth bitDepth, double durationInSamples)
        {

        }
    }

    public class MultitoneGenerator : BaseGenerator, IMultitoneGenerator, IGeneratorChannelAssignments, IBaseArbGenerator
    {
        readonly MultitoneGeneratorKind _generator;
        readonly DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.IOutputChannelMappingsKind _outputChannelMappings;
        readonly IGeneratorOnOff _parent;

        /// <summary>
        /// Holds the cached definition for InternalDefinition. Null means the next read rebuilds
        /// it, and generator_SignalDefinitionChanged and Dispose both reset it to null.
        /// </summary>
        MultitoneDefinitionKnownSignal _currentSignalDefinition;

        internal MultitoneGenerator(IGeneratorOnOff measurement, MultitoneContext context) :
            base(context.SetupContext, context.Generator, context.Generator.GeneratorType)
        {
            _generator = context.Generator;
            // Either a new signal definition or a different selected blob handle can change what
            // the cached definition describes, so both events invalidate it. Dispose removes both
            // handlers.
            _generator.MultitoneSettings.SignalDefinitionChanged += generator_SignalDefinitionChanged;
            _generator.MultitoneSettings.SignalHandle.ValueChanged += generator_SignalDefinitionChanged;

            _outputChannelMappings = _generator.OutputChannelMappings;

            // The On setter calls this parent measurement rather than writing the On state
            // directly.
            _parent = measurement;

            ICustomKind_ReadOnly<ReferencedValues> units = context.UnitReferences;
            InternalWaveformSettings = new WaveformFileSettings(_generator.ArbWfmSettings, units);

            ControlParams = new GeneratorControlParams(this);
        }

        public GeneratorControlParams ControlParams { get; private set; }

        protected override void Dispose(bool disposing)
        {
            // Handlers are detached before anything is disposed, so the state object stops calling
            // into this instance.
            _generator.MultitoneSettings.SignalDefinitionChanged -= generator_SignalDefinitionChanged;
            _generator.MultitoneSettings.SignalHandle.ValueChanged -= generator_SignalDefinitionChanged;
            InternalWaveformSettings.Dispose();
            InternalWaveformSettings = null;

            _currentSignalDefinition = null;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Used internally to access the current signal definition without
        /// impacting state.
        /// </summary> 
        public MultitoneDefinitionKnownSignal InternalDefinition
        {
            get
            {
                // The definition is built on the first read after construction or after an
                // invalidation, and later reads return the same object.
                if (_currentSignalDefinition == null)
                {
                    // The definition is built from the current display name (MultitoneSignal), the
                    // stored signal value and the active signal path's unit references.
                    MultitoneDefinitionKnownSignal sig = new MultitoneDefinitionKnownSignal(MultitoneSignal, _generator.MultitoneSettings.MultitoneSignal.Value, OmManager.Instance.ActiveSignalPath.SignalPathSetup.UnitReferences);
                    Action func = null;
                    BlobHandle bh = _generator.MultitoneSettings.SignalHandle.Value;
                    if (bh != null)
                    {
                        // A save function is attached only for a multitone or waveform blob
                        // handle. For an audio blob, or when there is no handle, null is passed.
                        // The lambda captures bh, so it updates the handle that was selected when
                        // this cache entry was built.
                        if (bh.Type == BlobType.MultitoneBlob || bh.Type == BlobType.WfmBlob)
                        {
                            func = () =>
                            {
                                sig.UpdateBlobHandle(bh);
                            };
                        }
                    }
                    sig.SetSaveFunction(func);

                    _currentSignalDefinition = sig;
                }
                return _currentSignalDefinition;
            }
        }
        

        /// <summary>
        /// Used externally to get to the current signal definition.
        /// </summary> 
        public IMultitoneSignalDefinition MultitoneSignalDefinition
        {
            get
            {
                return InvokeServices.DoInvoke<IMultitoneSignalDefinition>(() =>
                {
                    // For an Unknown signal type the singleton is returned and no definition is
                    // built or cached.
                    if (_generator.MultitoneSettings.Signal.Value == MultitoneSignalType.Unknown)
                    {
                        return MultitoneDefintionUnknown.Instance;
                    }

                    IMultitoneSignalDefinition def = InternalDefinition;
                    return def;
                });                
            }
        }

        /// <summary>
        /// True when the Signal state variable passes the read rule.
        /// </summary>
        internal bool SignalDefinitionActive { get {return _generator.MultitoneSettings.Signal.IsActive(ActiveRuleType.Read);}}

        internal event EventHandler SignalDefinitionActiveChanged
        {
            // The subscription is forwarded to the state variable, so the handler stays attached
            // to the state object and not to this instance.
            add { _generator.MultitoneSettings.Signal.ActiveChanged += value; }
            remove { _generator.MultitoneSettings.Signal.ActiveChanged -= value; }
        }

        public event EventHandler SignalDefinitionChanged
        {
            add { _generator.MultitoneSettings.SignalDefinitionChanged += value; }
            remove { _generator.MultitoneSettings.SignalDefinitionChanged -= value; }
        }


        protected override bool IsBitExact
        {
            // Bit-exactness is read from the computed value in the arbitrary-waveform settings.
            get { return _generator.ArbWfmSettings.ComputedBitExact.Value; }
        }

        public MultitoneGeneratorType Type
        {
            get { return InvokeServices.DoInvoke<MultitoneGeneratorType>(() => { return _generator.GeneratorType.Value; }); }
        }

        public event EventHandler<bool> CreateNewSignalRequested;

        public void CreateNewGeneratorItem()
        {
            // The delegate is copied before the null check, so a handler removed between the check
            // and the call cannot cause a null invocation. Handlers always receive true.
            var temp = CreateNewSignalRequested;
            if (temp != null)
                temp(this, true);
        }

        public bool On
        {
            get { return InvokeServices.DoInvoke<bool>(() => { return _generator.On.Value; }); }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // Reading On returns the state value, while writing it asks the parent
                    // measurement to switch the generator on or off.
                    if (value)
                        _parent.TurnGeneratorOn();
                    else
                        _parent.TurnGeneratorOff();
                });
            }
        }

        public string[] SignalNames
        {
            get { return MultitoneSignalNames; }
        }

        public string[] MultitoneSignalNames
        {
            get
            {
                return InvokeServices.DoInvoke<string[]>(() =>
                    {
                        // Unknown is offered only while the waveform file settings are active and
                        // the file is encoded. Otherwise it is left out of the list.
                        return GetMultitoneSignalNames(InternalWaveformSettings.IsActive.Value && InternalWaveformSettings.IsEncoded);
                    });
            }
        }

        /// <summary>
        /// Returns the built-in names in enum order, then blob names in BlobStore order.
        /// ExternalSignal never appears under its own name, because external signals are listed by
        /// their blob names. Example: with includeUnknown false, a multitone blob "A" and an
        /// encoded audio blob "B", the result is the built-in names followed by "A".
        /// </summary>
        static internal string[] GetMultitoneSignalNames(bool includeUnknown)
        {
            var result = new List<string>();
            foreach (MultitoneSignalType item in Enum.GetValues(typeof(MultitoneSignalType)))
            {
                if ((item != MultitoneSignalType.Unknown || includeUnknown) && item != MultitoneSignalType.ExternalSignal)
                {
                    result.Add(ResourceService.GetString(item));
                }
            }

            var list = BlobStore.Instance.GetAllBlobHandles();
            foreach (BlobHandle h in list)
            {
                if (h.Type == BlobType.MultitoneBlob || h.Type == BlobType.WfmBlob)
                    result.Add(h.Name);
                else if (h.Type == BlobType.AudioBlob)
                {
                    // Audio blobs are listed only when they are not encoded, while multitone and
                    // waveform blobs are always listed.
                    if (!WfmUtil.GetWaveformFileInfoFromBlob(h).WfmFileInfo.IsEncoded)
                        result.Add(h.Name);
                }
            }

            return result.ToArray();
        }

        public string MultitoneSignal
        {
            get
            {
                return InvokeServices.DoInvoke<string>(() =>
                    {
                        MultitoneSignalType type = _generator.MultitoneSettings.Signal.Value;
                        // For ExternalSignal the name of the selected blob is reported. Any other
                        // type reports its resource string.
                        if (type == MultitoneSignalType.ExternalSignal)
                            return _generator.MultitoneSettings.SignalHandle.Value.Name;
                        return ResourceService.GetString(type);
                    });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                    {
                        // Setting the current name again, in any letter case, does nothing.
                        if (string.Compare(value, MultitoneSignal, true) == 0)
                            return;
                        // When the MultitoneSignal state variable is not readable, the value is
                        // treated as a waveform name and handed to the Waveform setter, which
                        // throws if no waveform has that name.
                        if (!_generator.MultitoneSettings.MultitoneSignal.IsActive(ActiveRuleType.Read))
                        {
                            Waveform = value;
                        }
                        else
                        {
                            // Otherwise the value must appear in MultitoneSignalNames. A name
                            // missing from that list, such as Unknown while it is not offered,
                            // skips both searches and reaches the exception.
                            foreach (string sigName in MultitoneSignalNames)
                            {
                                if (string.Compare(sigName, value, true) == 0)
                                {
                                    // first try resource strings
                                    foreach (MultitoneSignalType type in Enum.GetValues(typeof(MultitoneSignalType)))
                                    {
                                        // ExternalSignal is skipped here because selecting it
                                        // needs a blob handle, which the blob search below
                                        // supplies.
                                        if (type != MultitoneSignalType.ExternalSignal && string.Compare(sigName, ResourceService.GetString(type), true) == 0)
                                        {
                                            _generator.SelectSignal(type, null);
                                            return;
                                        }
                                    }
                                    // we did not select a predefined signal, so
                                    // try wfms or multitones.
                                    BlobHandle foundSignal = null;
                                    var list = BlobStore.Instance.GetAllBlobHandles();
                                    foreach (BlobHandle h in list)
                                    {
                                        // The first blob in store order whose name matches value,
                                        // ignoring case, is selected as the external signal.
                                        if (h.Type == BlobType.MultitoneBlob || h.Type == BlobType.WfmBlob || h.Type == BlobType.AudioBlob)
                                        {
                                            if (string.Compare(h.Name, value, true) == 0)
                                            {
                                                foundSignal = h;
                                                break;
                                            }
                                        }
                                    }
                                    if (foundSignal != null)
                                    {
                                        _generator.SelectSignal(MultitoneSignalType.ExternalSignal, foundSignal);
                                        return;
                                    }
                                }
                            }
                            // Reached when the value is not in the name list, or when neither a
                            // built-in type nor a blob matched it.
                            throw ApiExtensions.MakeException(APError.InvalidStateItemName);
                        }

                    });
            }
        }

        public void GetSelectedSignalParameters(bool minPrecision, out string minFreq, out string maxFreq, out string numTones)
        {
            // Reading InternalDefinition builds the cached definition if it is missing, so this
            // call can construct it.
            MultitoneDefinitionKnownSignal.GetSignalParameters(InternalDefinition, minPrecision, out minFreq, out maxFreq, out numTones);
        }
        public void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile)
        {
            // This is the only loader that lets the caller choose selectIntoGenerator, and it
            // passes fromAPI as false.
            LoadDefinition(fileName, selectIntoGenerator, false, replaceFile);
        }
        public void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator)
        {
            // With selectIntoGenerator set, the handle becomes the ExternalSignal selection.
            // Otherwise it is only loaded as a waveform, with the flag false.
            if (selectIntoGenerator)
                _generator.SelectSignal(MultitoneSignalType.ExternalSignal, signalHandle);
            else
                _generator.LoadWaveformFromBlobHandle(signalHandle, false);
        }

        public void LoadWaveformFile(string fileName)
        {
            LoadWaveformFile(fileName, false);
        }

        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            // API loads always select into the generator, pass fromAPI as true and pass
            // replaceIfExists through.
            LoadDefinition(fileName, true, true, replaceIfExists);
        }

        public void LoadWaveformFileFromUI(string fileName)
        {
            // UI loads select into the generator, pass fromAPI as false and never replace an
            // existing file.
            LoadDefinition(fileName, true, false, false);
        }

        public void LoadMultitoneSignalFile(string fileName, bool replaceIfExists)
        {
            LoadDefinition(fileName, true, true, replaceIfExists);
        }

        private void LoadDefinition(string fileName, bool selectIntoGenerator, bool fromAPI, bool replaceIfExists)
        {
            InvokeServices.DoInvoke(() =>
            {
                // The extension is upper-cased, so ".csv" and ".CSV" take the same branch. The
                // null-coalescing guard covers a null result, and a file name without an extension
                // falls to the else branch.
                string ext = (Path.GetExtension(fileName) ?? string.Empty).ToUpper();
                if (ext == ".AGM" || ext == ".AGS" || ext == ".WAV" || ext == ".XLS" || ext == ".XLSX" || ext == ".CSV")
                {
                    // These file types are handled by ExternalSignalDefinitionBase, which calls
                    // back with a file name that is then loaded through
                    // _generator.LoadDefinitionFromFile using selectIntoGenerator. The multitone
                    // and audio blob types are passed along.
                    ExternalSignalDefinitionBase.LoadSignalFile(fileName, fromAPI, replaceIfExists, fn =>
                    {
                        _generator.LoadDefinitionFromFile(fn, selectIntoGenerator);
                    }, BlobType.MultitoneBlob, BlobType.AudioBlob);
                }
                else
                {
                    // Any other extension is loaded as a waveform. selectIntoGenerator is not used
                    // on this path, because LoadWaveformFromBlobInfo always loads with the flag
                    // true.
                    BaseSineGenerator.LoadWaveformFile(fileName, LoadWaveformFromBlobInfo, fromAPI, replaceIfExists);
                }
            });
        }

        public void ClearWaveform()
        {
            InvokeServices.DoInvoke(() =>
            {
                _generator.ClearWaveform();
            });
        }

        internal void LoadWaveformFromBlobInfo(WfmBlobInfo blobInfo)
        {
            _generator.LoadWaveformFromBlobHandle(blobInfo.Bh, true);
        }

        public IWaveformFileSettings WaveformFileSettings
        {
            get { return InternalWaveformSettings; }
        }

        public WaveformFileSettings InternalWaveformSettings { get; private set; }

        public List<GeneratorTypeItem> GetTypeItemList()
        {
            return _generator.GetTypeItemList();
        }

        public int ActiveGeneratorTypeIndex
        {
            get
            {
                return _generator.GeneratorTypeIndex;
            }
            set
            {
                // The index is mapped to a waveform name and the Waveform setter does the rest. An
                // index outside WaveformNames throws IndexOutOfRangeException. The getter reads
                // GeneratorTypeIndex instead.
                this.Waveform = WaveformNames[value];
            }
        }

        public string OpenFilesFilter
        {
            get
            {
                // Merges the TSG filter with the waveform filter, and both flags are passed to
                // GetWaveformFileFilter as true.
                return FileFilterFunctions.MergeFileFilters(ResourceService.GetString(FileFilter.TsgFileFilter), FileFilterFunctions.GetWaveformFileFilter(true, true));
            }
        }

        void generator_SignalDefinitionChanged(object sender, EventArgs e)
        {
            // The cache is cleared before FireSignalChanged is called, so anything that call
            // triggers which reads InternalDefinition gets a definition rebuilt from the current
            // state.
            _currentSignalDefinition = null;
            FireSignalChanged();
        }

        public string Waveform
        {
            get
            {
                return InvokeServices.DoInvoke<string>(() =>
                    {
                        return WaveformNames[_generator.ActiveWaveformIndex];
                    });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                    {
                        if (string.Compare(Waveform, value, true) == 0)
                            return;
                        // Takes the first name that matches ignoring case, and writes the index
                        // only if it differs. A value with no match throws. Example: for names
                        // {"Sine","Noise"}, the value "noise" selects index 1.
                        for (int i = 0; i < WaveformNames.Length; i++)
                        {
                            if (string.Compare(value, WaveformNames[i], true) == 0)
                            {
                                if (_generator.ActiveWaveformIndex != i)
                                    _generator.ActiveWaveformIndex = i;
                                return;
                            }
                        }
                        throw ApiExtensions.MakeException(APError.InvalidStateItemName);
                    });
            }
        }

        public string[] WaveformNames
        {
            get
            {
                return InvokeServices.DoInvoke<string[]>(() =>
                    {
                        return _generator.WaveformNames;
                    });
            }
        }

        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            InternalWaveformSettings.SerializeReportSettings(section);
            // Reading InternalDefinition here can build the cached definition, so producing a
            // report may construct it.
            InternalDefinition.SerializeReportSettings(section);
        }

        public string ColumnHeaderName
        {
            get { return UserModelResources.ColumnHeader_Tone; }
        }

        public bool OutputChannelAssignmentsActive { get { return _outputChannelMappings.Active.Value; } }

        /// <summary>
        /// Subscribes straight to the ValueChanged event of the Active state variable.
        /// </summary>
        public event EventHandler OutputChannelAssignmentsActiveChanged { add { _outputChannelMappings.Active.ValueChanged += value; } remove { _outputChannelMappings.Active.ValueChanged -= value; } }


        public OutputChannelAssignment GetOutputChannelAssignment(OutputChannelIndex ch)
        {
            // The channel enum is cast to int to index the mapping collection. Setting and
            // resetting assignments use the same mappings.
            return InvokeServices.DoInvoke(() => { return _outputChannelMappings[(int)ch].Value; });
        }
        public void SetOutputChannelAssignment(OutputChannelIndex ch, OutputChannelAssignment assignment)
        {
            InvokeServices.DoInvoke(() => { return _outputChannelMappings[(int)ch].Value = assignment; });
        }
        public void ResetChannelAssignments(OutputChannelAssignments setting)
        {
            InvokeServices.DoInvoke(() => { _outputChannelMappings.ResetChannelAssignments(setting); });
        }

        public event EventHandler AssignmentsChanged
        {
            add { _outputChannelMappings.MappingsChanged += value; }
            remove { _outputChannelMappings.MappingsChanged -= value; }
        }
        public List<EnumSetting<OutputChannelAssignment>> ChannelMap
        {
            get;
        }
    }
}
