/*
 * Exposes instrument-control objects to COM clients by wrapping interfaces from the DalleVex.API
 * namespace in sealed, COM-visible classes. Each wrapper keeps the inner interface in a read-only
 * Instance property, set once by an internal constructor, and forwards every member to it. Enum
 * values are cast by number between the API3 enums and their DalleVex.API counterparts, in both
 * directions. Properties that return another wrapper build a new wrapper around the inner object
 * on every read, so callers get fresh objects that share the same underlying state. The collection
 * classes pair Count with an index-based indexer, and their enumerators walk indices from zero up
 * to Count.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// ComVisible with an AutoDual class interface lets COM clients bind to the public members both
	/// early and through IDispatch. Because of this, the member list and its order form part of
	/// what those clients bind to.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CalibrateFromTedsStepCollection : IEnumerable
	{
		/// <summary>
		/// The inner collection that every member forwards to. The getter-only auto-property is
		/// assigned only in the constructor, so a wrapper never switches to another inner object.
		/// </summary>
		internal DalleVex.API.ICalibrateFromTedsStepCollection Instance { get; }
		/// <summary>
		/// Internal, so COM clients cannot construct the wrapper and obtain it only from other
		/// members. The instance is stored as given, with no null check.
		/// </summary>
		internal CalibrateFromTedsStepCollection(DalleVex.API.ICalibrateFromTedsStepCollection instance) { Instance = instance; }
		public Int32 Count { get { return Instance.Count; } }
		public CalibrateFromTedsStep this[Int32 index]
		{
			// Builds a new wrapper on each read, so reading one index twice gives two distinct
			// objects over the same inner step. The index goes straight to the inner collection;
			// this wrapper does no range check of its own.
			get { return new CalibrateFromTedsStep(Instance[index]); }
		}
		public CalibrateFromTedsStep Add()
		{
			// The new step is created by the inner collection's Add; this method only wraps what
			// that call returns.
			return new CalibrateFromTedsStep(Instance.Add());
		}
		/// <summary>
		/// Count is re-read before each pass of the loop. A step added during enumeration is
		/// therefore reached, and a removed one shortens the walk. When Count is zero, nothing is
		/// yielded.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// Enumeration yields CalibrateFromTedsStep wrappers, as the indexer does.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ChannelInfo
	{
		/// <summary>
		/// Read-only view: every member only reads from the inner channel description.
		/// </summary>
		internal DalleVex.API.IChannelInfo Instance { get; }
		internal ChannelInfo(DalleVex.API.IChannelInfo instance) { Instance = instance; }
		public String Name { get { return Instance.Name; } }
		public Int32 Channel { get { return Instance.Channel; } }
		public Int32 Group { get { return Instance.Group; } }
		public Boolean IsInput { get { return Instance.IsInput; } }
		/// <summary>
		/// The inner sample type is cast by number into the API3 enum. A number with no matching
		/// API3 member passes through unchanged rather than failing.
		/// </summary>
		public AsioSampleType SampleType { get { return (AsioSampleType)Instance.SampleType; } }
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ClearBluetoothDeviceListStep
	{
		/// <summary>
		/// Inner step object shared by every wrapper made for the same step, so edits through any
		/// of them reach the same state.
		/// </summary>
		internal DalleVex.API.IClearBluetoothDeviceListStep Instance { get; }
		internal ClearBluetoothDeviceListStep(DalleVex.API.IClearBluetoothDeviceListStep instance) { Instance = instance; }
		public Boolean Enabled { get { return Instance.Enabled; } set { Instance.Enabled = value; } }
		/// <summary>
		/// The getter and setter cast in opposite directions, so both enum types must keep the same
		/// number for each member. Otherwise a value set here reads back as a different member.
		/// </summary>
		public BluetoothDeviceListType DeviceListType { get { return (BluetoothDeviceListType)Instance.DeviceListType; } set { Instance.DeviceListType = (DalleVex.API.BluetoothDeviceListType)value; } }
		public String Name { get { return Instance.Name; } set { Instance.Name = value; } }
		/// <summary>
		/// Read-only, unlike Name and Enabled, so the step kind cannot be changed through this
		/// wrapper.
		/// </summary>
		public SequenceStepType StepType { get { return (SequenceStepType)Instance.StepType; } }
		public Boolean CanDelete { get { return Instance.CanDelete; } }
		public Int32 StepIndex { get { return Instance.StepIndex; } }
		public void Delete()
		{
			// After this call the wrapper still holds the inner step; how its members behave then
			// is decided by the inner object.
			Instance.Delete();
		}
		public Boolean CopyToClipboard()
		{
			// Returns the inner call's Boolean result unchanged.
			return Instance.CopyToClipboard();
		}
		public void MoveTo(Int32 index)
		{
			// The target index is passed through as given, with no range check here.
			Instance.MoveTo(index);
		}
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ClearBluetoothDeviceListStepCollection : IEnumerable
	{
		/// <summary>
		/// Same forwarding pattern as the other step collections, but over the Bluetooth-list step
		/// interface.
		/// </summary>
		internal DalleVex.API.IClearBluetoothDeviceListStepCollection Instance { get; }
		internal ClearBluetoothDeviceListStepCollection(DalleVex.API.IClearBluetoothDeviceListStepCollection instance) { Instance = instance; }
		public Int32 Count { get { return Instance.Count; } }
		public ClearBluetoothDeviceListStep this[Int32 index]
		{
			// A new wrapper is made per read, over the step stored at that index in the inner
			// collection.
			get { return new ClearBluetoothDeviceListStep(Instance[index]); }
		}
		public ClearBluetoothDeviceListStep Add()
		{
			// Wraps the step the inner Add returns; any setup of that step is done by the inner
			// collection.
			return new ClearBluetoothDeviceListStep(Instance.Add());
		}
		public IEnumerator GetEnumerator()
		{
			// Enumeration yields ClearBluetoothDeviceListStep wrappers, as the indexer does.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ClearVariableValueStep
	{
		/// <summary>
		/// Inner step that holds the state for the variable-clearing step.
		/// </summary>
		internal DalleVex.API.IClearVariableValueStep Instance { get; }
		internal ClearVariableValueStep(DalleVex.API.IClearVariableValueStep instance) { Instance = instance; }
		public Boolean Enabled { get { return Instance.Enabled; } set { Instance.Enabled = value; } }
		/// <summary>
		/// The variable name string is forwarded as given; this wrapper does not check it against
		/// any list of variables.
		/// </summary>
		public String VariableName { get { return Instance.VariableName; } set { Instance.VariableName = value; } }
		public String Name { get { return Instance.Name; } set { Instance.Name = value; } }
		public SequenceStepType StepType { get { return (SequenceStepType)Instance.StepType; } }
		public Boolean CanDelete { get { return Instance.CanDelete; } }
		public Int32 StepIndex { get { return Instance.StepIndex; } }
		public void Delete()
		{
			Instance.Delete();
		}
		public Boolean CopyToClipboard()
		{
			return Instance.CopyToClipboard();
		}
		public void MoveTo(Int32 index)
		{
			Instance.MoveTo(index);
		}
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ClearVariableValueStepCollection : IEnumerable
	{
		internal DalleVex.API.IClearVariableValueStepCollection Instance { get; }
		/// <summary>
		/// Built only from inside the assembly, around the inner collection it is given.
		/// </summary>
		internal ClearVariableValueStepCollection(DalleVex.API.IClearVariableValueStepCollection instance) { Instance = instance; }
		public Int32 Count { get { return Instance.Count; } }
		public ClearVariableValueStep this[Int32 index]
		{
			// A new wrapper is made each time, so identity comparisons between reads of the same
			// index fail.
			get { return new ClearVariableValueStep(Instance[index]); }
		}
		public ClearVariableValueStep Add()
		{
			return new ClearVariableValueStep(Instance.Add());
		}
		public IEnumerator GetEnumerator()
		{
			// Enumeration yields ClearVariableValueStep wrappers, as the indexer does.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ClockSourceInfo
	{
		/// <summary>
		/// Read-only description of one clock source, taken straight from the inner object.
		/// </summary>
		internal DalleVex.API.IClockSourceInfo Instance { get; }
		internal ClockSourceInfo(DalleVex.API.IClockSourceInfo instance) { Instance = instance; }
		public String Name { get { return Instance.Name; } }
		public Int32 Index { get { return Instance.Index; } }
		public Int32 AssociatedChannel { get { return Instance.AssociatedChannel; } }
		public Int32 AssociatedGroup { get { return Instance.AssociatedGroup; } }
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ClockSyncSettings
	{
		internal DalleVex.API.IClockSyncSettings Instance { get; }
		internal ClockSyncSettings(DalleVex.API.IClockSyncSettings instance) { Instance = instance; }
		/// <summary>
		/// Casts by number in both directions, like every enum property here. The rate type and the
		/// custom rate are forwarded as independent settings.
		/// </summary>
		public RefSyncOutputRate OutputRateType { get { return (RefSyncOutputRate)Instance.OutputRateType; } set { Instance.OutputRateType = (DalleVex.API.RefSyncOutputRate)value; } }
		public Double CustomOutputRate { get { return Instance.CustomOutputRate; } set { Instance.CustomOutputRate = value; } }
		public SyncOutPolarityMode SyncOutPolarity { get { return (SyncOutPolarityMode)Instance.SyncOutPolarity; } set { Instance.SyncOutPolarity = (DalleVex.API.SyncOutPolarityMode)value; } }
		/// <summary>
		/// Has no setter: callers change the level through the DoubleSetting wrapper returned,
		/// which forwards to the inner setting object.
		/// </summary>
		public DoubleSetting SyncOutLevel { get { return new DoubleSetting(Instance.SyncOutLevel); } }
		public TimebaseReferenceType TimebaseReference { get { return (TimebaseReferenceType)Instance.TimebaseReference; } set { Instance.TimebaseReference = (DalleVex.API.TimebaseReferenceType)value; } }
		/// <summary>
		/// Also read-only at this level; edits go through the returned DoubleSetting.
		/// </summary>
		public DoubleSetting ExternalReferenceRate { get { return new DoubleSetting(Instance.ExternalReferenceRate); } }
		public DarsInputTermination DarsTermination { get { return (DarsInputTermination)Instance.DarsTermination; } set { Instance.DarsTermination = (DalleVex.API.DarsInputTermination)value; } }
		/// <summary>
		/// A fresh JitterGeneratorSettings wrapper is made on each read, over the same inner jitter
		/// settings.
		/// </summary>
		public JitterGeneratorSettings JitterGenerator { get { return new JitterGeneratorSettings(Instance.JitterGenerator); } }
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CmrrGenerator
	{
		internal DalleVex.API.ICmrrGenerator Instance { get; }
		internal CmrrGenerator(DalleVex.API.ICmrrGenerator instance) { Instance = instance; }
		/// <summary>
		/// Read-only; only the frequency, mode, tuning and levels can be changed here.
		/// </summary>
		public SplitSineGeneratorType Type { get { return (SplitSineGeneratorType)Instance.Type; } }
		public DoubleSetting Frequency { get { return new DoubleSetting(Instance.Frequency); } }
		public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)Instance.AnalogSineMode; } set { Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
		public Boolean PrecisionTune { get { return Instance.PrecisionTune; } set { Instance.PrecisionTune = value; } }
		public GeneratorLevels Levels { get { return new GeneratorLevels(Instance.Levels); } }
		/// <summary>
		/// The enum overload casts the channel to DalleVex.API.OutputChannelIndex before
		/// forwarding. COM exports overloads under decorated names, so clients reach the Int32 form
		/// by a suffixed name.
		/// </summary>
		public void SetChannelEnabled(OutputChannelIndex ch, Boolean enabled)
		{
			Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
		}
		public void SetChannelEnabled(Int32 ch, Boolean enabled)
		{
			// Passes the raw channel number straight to the inner overload that takes an Int32.
			Instance.SetChannelEnabled(ch, enabled);
		}
		public Boolean GetChannelEnabled(OutputChannelIndex ch)
		{
			// Reads the enabled state for an enum-named channel, using the same cast as the
			// setter.
			return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
		}
		public Boolean GetChannelEnabled(Int32 ch)
		{
			return Instance.GetChannelEnabled(ch);
		}
		public SineDualGenerator SineDual { get { return new SineDualGenerator(Instance.SineDual); } }
		public SineVarPhaseGenerator SineVarPhase { get { return new SineVarPhaseGenerator(Instance.SineVarPhase); } }
		/// <summary>
		/// The waveform is set by name string, and WaveformNames supplies the names the inner
		/// generator reports.
		/// </summary>
		public String Waveform { get { return Instance.Waveform; } set { Instance.Waveform = value; } }
		public String[] WaveformNames { get { return Instance.WaveformNames; } }
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CmrrIecGenerator
	{
		/// <summary>
		/// Has the same member set as CmrrGenerator, but forwards to the IEC variant of the inner
		/// generator.
		/// </summary>
		internal DalleVex.API.ICmrrIecGenerator Instance { get; }
		internal CmrrIecGenerator(DalleVex.API.ICmrrIecGenerator instance) { Instance = instance; }
		public SplitSineGeneratorType Type { get { return (SplitSineGeneratorType)Instance.Type; } }
		public DoubleSetting Frequency { get { return new DoubleSetting(Instance.Frequency); } }
		public AnalogSineGeneratorMode AnalogSineMode { get { return (AnalogSineGeneratorMode)Instance.AnalogSineMode; } set { Instance.AnalogSineMode = (DalleVex.API.AnalogSineGeneratorMode)value; } }
		public Boolean PrecisionTune { get { return Instance.PrecisionTune; } set { Instance.PrecisionTune = value; } }
		public GeneratorLevels Levels { get { return new GeneratorLevels(Instance.Levels); } }
		/// <summary>
		/// Mirrors the CmrrGenerator overloads: the enum form casts, and the Int32 form passes the
		/// number through.
		/// </summary>
		public void SetChannelEnabled(OutputChannelIndex ch, Boolean enabled)
		{
			Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
		}
		public void SetChannelEnabled(Int32 ch, Boolean enabled)
		{
			Instance.SetChannelEnabled(ch, enabled);
		}
		public Boolean GetChannelEnabled(OutputChannelIndex ch)
		{
			return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
		}
		public Boolean GetChannelEnabled(Int32 ch)
		{
			return Instance.GetChannelEnabled(ch);
		}
		public SineDualGenerator SineDual { get { return new SineDualGenerator(Instance.SineDual); } }
		public SineVarPhaseGenerator SineVarPhase { get { return new SineVarPhaseGenerator(Instance.SineVarPhase); } }
		public String Waveform { get { return Instance.Waveform; } set { Instance.Waveform = value; } }
		public String[] WaveformNames { get { return Instance.WaveformNames; } }
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CmrrIecMeasurement
	{
		internal DalleVex.API.ICmrrIecMeasurement Instance { get; }
		internal CmrrIecMeasurement(DalleVex.API.ICmrrIecMeasurement instance) { Instance = instance; }
		/// <summary>
		/// A new AnalogInputRanges wrapper is made per read, over the measurement's inner ranges.
		/// </summary>
		public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
		public CmrrIecGenerator Generator { get { return new CmrrIecGenerator(Instance.Generator); } }
		/// <summary>
		/// The IEC measurement exposes three result graphs: the overall result plus pin 2 and pin
		/// 3. Each read wraps the inner graph anew.
		/// </summary>
		public MeterGraph Cmrr { get { return new MeterGraph(Instance.Cmrr); } }
		public MeterGraph CmrrPin2 { get { return new MeterGraph(Instance.CmrrPin2); } }
		public MeterGraph CmrrPin3 { get { return new MeterGraph(Instance.CmrrPin3); } }
		/// <summary>
		/// Settling is grouped into a two-member collection of signal and common-mode parameters.
		/// </summary>
		public CmrrSettlingParametersCollection Settling { get { return new CmrrSettlingParametersCollection(Instance.Settling); } }
		public Boolean Start()
		{
			// Returns the inner Start result unchanged; this wrapper adds no waiting or checking.
			return Instance.Start();
		}
		public Boolean PassedLimitChecks { get { return Instance.PassedLimitChecks; } }
		public Boolean IsValid { get { return Instance.IsValid; } }
		public MeasurementType MeasurementType { get { return (MeasurementType)Instance.MeasurementType; } }
		public String Name { get { return Instance.Name; } set { Instance.Name = value; } }
		public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); } }
		public Boolean SelectorVisible { get { return Instance.SelectorVisible; } set { Instance.SelectorVisible = value; } }
		public Boolean DataSetsGridVisible { get { return Instance.DataSetsGridVisible; } set { Instance.DataSetsGridVisible = value; } }
		/// <summary>
		/// Unlike the other wrapped properties, this one goes through the static
		/// SequenceMeasurement.Wrap factory rather than a constructor.
		/// </summary>
		public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); } }
		public Boolean AnalyzeFiles()
		{
			return Instance.AnalyzeFiles();
		}
		public GraphCollection Graphs { get { return new GraphCollection(Instance.Graphs); } }
		/// <summary>
		/// ShowGraph has two overloads, taking either the graph's index or its name; both are
		/// forwarded unchanged.
		/// </summary>
		public void ShowGraph(Int32 index)
		{
			Instance.ShowGraph(index);
		}
		public void ShowGraph(String name)
		{
			Instance.ShowGraph(name);
		}
		public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show)
		{
			// The data type and index together pick one data set. The enum is cast by number, and
			// the index is passed unchecked.
			Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
		}
		public Boolean GetDataVisible(SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes)
		{
			Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
		}
		public String GetDataNotes(SourceDataType dataType, Int32 dataIndex)
		{
			// Reads back notes set through SetDataNotes for the same type and index pair.
			return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void ClearData(SourceDataType dataType, Int32 dataIndex)
		{
			// Clears one data set; the parameterless overload below forwards to the inner call
			// that takes no selector.
			Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void ClearData()
		{
			Instance.ClearData();
		}
		public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Boolean appendIfExists)
		{
			// The point-count choice is cast by number. The second overload also forwards an
			// explicit pointCount.
			Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}
		public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, Boolean appendIfExists)
		{
			Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}
		public void ExportData(String fileName, MeasurementExportSettings settings)
		{
			// Reads settings.Instance here, so passing null throws NullReferenceException in this
			// wrapper before the inner export runs.
			Instance.ExportData(fileName, settings.Instance);
		}
		public MeasurementExportSettings CreateExportSettings()
		{
			// Makes settings to adjust and then pass to the ExportData overload above, which
			// unwraps them again.
			return new MeasurementExportSettings(Instance.CreateExportSettings());
		}
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CmrrMeasurement
	{
		/// <summary>
		/// The single-result variant: it has one Cmrr graph and the non-IEC generator, and
		/// otherwise matches CmrrIecMeasurement member for member.
		/// </summary>
		internal DalleVex.API.ICmrrMeasurement Instance { get; }
		internal CmrrMeasurement(DalleVex.API.ICmrrMeasurement instance) { Instance = instance; }
		public AnalogInputRanges AnalogInputRanges { get { return new AnalogInputRanges(Instance.AnalogInputRanges); } }
		public CmrrGenerator Generator { get { return new CmrrGenerator(Instance.Generator); } }
		/// <summary>
		/// Each read wraps the inner result graph in a new MeterGraph.
		/// </summary>
		public MeterGraph Cmrr { get { return new MeterGraph(Instance.Cmrr); } }
		public CmrrSettlingParametersCollection Settling { get { return new CmrrSettlingParametersCollection(Instance.Settling); } }
		/// <summary>
		/// Start forwards directly to the inner measurement and returns its Boolean.
		/// </summary>
		public Boolean Start()
		{
			return Instance.Start();
		}
		public Boolean PassedLimitChecks { get { return Instance.PassedLimitChecks; } }
		public Boolean IsValid { get { return Instance.IsValid; } }
		public MeasurementType MeasurementType { get { return (MeasurementType)Instance.MeasurementType; } }
		public String Name { get { return Instance.Name; } set { Instance.Name = value; } }
		public FileAnalysisSettings FileAnalysisSettings { get { return new FileAnalysisSettings(Instance.FileAnalysisSettings); } }
		public Boolean SelectorVisible { get { return Instance.SelectorVisible; } set { Instance.SelectorVisible = value; } }
		public Boolean DataSetsGridVisible { get { return Instance.DataSetsGridVisible; } set { Instance.DataSetsGridVisible = value; } }
		/// <summary>
		/// Uses the static Wrap factory, as the IEC measurement does.
		/// </summary>
		public SequenceMeasurement SequenceMeasurement { get { return SequenceMeasurement.Wrap(Instance.SequenceMeasurement); } }
		public Boolean AnalyzeFiles()
		{
			return Instance.AnalyzeFiles();
		}
		public GraphCollection Graphs { get { return new GraphCollection(Instance.Graphs); } }
		public void ShowGraph(Int32 index)
		{
			Instance.ShowGraph(index);
		}
		public void ShowGraph(String name)
		{
			Instance.ShowGraph(name);
		}
		public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show)
		{
			// Casts the data type by number and forwards the index and flag unchanged.
			Instance.SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
		}
		public Boolean GetDataVisible(SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes)
		{
			Instance.SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
		}
		public String GetDataNotes(SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex)
		{
			return Instance.GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void ClearData(SourceDataType dataType, Int32 dataIndex)
		{
			Instance.ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
		}
		public void ClearData()
		{
			Instance.ClearData();
		}
		public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Boolean appendIfExists)
		{
			// Export overloads mirror the IEC measurement's; file handling and appending are done
			// by the inner object.
			Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
		}
		public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, Boolean appendIfExists)
		{
			Instance.ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
		}
		public void ExportData(String fileName, MeasurementExportSettings settings)
		{
			// A null settings argument fails here, when its Instance is read.
			Instance.ExportData(fileName, settings.Instance);
		}
		public MeasurementExportSettings CreateExportSettings()
		{
			return new MeasurementExportSettings(Instance.CreateExportSettings());
		}
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CmrrSettlingParametersCollection
	{
		/// <summary>
		/// Holds exactly two settling groups, with no indexer or enumerator.
		/// </summary>
		internal DalleVex.API.ICmrrSettlingParametersCollection Instance { get; }
		internal CmrrSettlingParametersCollection(DalleVex.API.ICmrrSettlingParametersCollection instance) { Instance = instance; }
		/// <summary>
		/// Signal and CommonMode each wrap their own inner SettlingParameters, anew on each read.
		/// </summary>
		public SettlingParameters Signal { get { return new SettlingParameters(Instance.Signal); } }
		public SettlingParameters CommonMode { get { return new SettlingParameters(Instance.CommonMode); } }
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CommonDigitalInputSettings
	{
		internal DalleVex.API.ICommonDigitalInputSettings Instance { get; }
		internal CommonDigitalInputSettings(DalleVex.API.ICommonDigitalInputSettings instance) { Instance = instance; }
		/// <summary>
		/// The scaling mode is cast by number in both directions. FixedInputSampleRate is forwarded
		/// as a plain Double.
		/// </summary>
		public InputFrequencyScalingType ScaleFreqBy { get { return (InputFrequencyScalingType)Instance.ScaleFreqBy; } set { Instance.ScaleFreqBy = (DalleVex.API.InputFrequencyScalingType)value; } }
		public Double FixedInputSampleRate { get { return Instance.FixedInputSampleRate; } set { Instance.FixedInputSampleRate = value; } }
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CompareEncodeBitstreamPromptSettings
	{
		/// <summary>
		/// Inner prompt settings; text, image and timeout settings all forward here.
		/// </summary>
		internal DalleVex.API.ICompareEncodeBitstreamPromptSettings Instance { get; }
		internal CompareEncodeBitstreamPromptSettings(DalleVex.API.ICompareEncodeBitstreamPromptSettings instance) { Instance = instance; }
		public String Text { get { return Instance.Text; } set { Instance.Text = value; } }
		/// <summary>
		/// Text and RTF are separate forwarded strings; this wrapper does not keep them in step.
		/// </summary>
		public String RTF { get { return Instance.RTF; } set { Instance.RTF = value; } }
		public String ImageName { get { return Instance.ImageName; } set { Instance.ImageName = value; } }
		public String[] ImageNames { get { return Instance.ImageNames; } }
		public Boolean ShowCancel { get { return Instance.ShowCancel; } set { Instance.ShowCancel = value; } }
		public Boolean PlayAlertSound { get { return Instance.PlayAlertSound; } set { Instance.PlayAlertSound = value; } }
		/// <summary>
		/// The timeout flag and the seconds value are forwarded independently; no range is applied
		/// to the seconds here.
		/// </summary>
		public Boolean TimeoutEnabled { get { return Instance.TimeoutEnabled; } set { Instance.TimeoutEnabled = value; } }
		public Double TimeoutInSeconds { get { return Instance.TimeoutInSeconds; } set { Instance.TimeoutInSeconds = value; } }
		public void LoadImage(String fileName, Boolean replaceIfExists)
		{
			// The file name and the replace flag are passed through. Loading and any name clash
			// are handled by the inner object.
			Instance.LoadImage(fileName, replaceIfExists);
		}
		public void ClearImage()
		{
			// Forwards to the inner clear; ImageName and ImageNames are read from the inner object
			// afterwards as well.
			Instance.ClearImage();
		}
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CompareEncodedBitstreamError
	{
		/// <summary>
		/// Read-only record of one comparison error, read member by member from the inner error.
		/// </summary>
		internal DalleVex.API.ICompareEncodedBitstreamError Instance { get; }
		internal CompareEncodedBitstreamError(DalleVex.API.ICompareEncodedBitstreamError instance) { Instance = instance; }
		/// <summary>
		/// The frame number and the word offset within it locate the error, together with the
		/// matching ErrorData and ReferenceData arrays.
		/// </summary>
		public Int32 ErrorFrame { get { return Instance.ErrorFrame; } }
		public Int32 ErrorFrameWordOffset { get { return Instance.ErrorFrameWordOffset; } }
		/// <summary>
		/// Returns the array the inner error gives, with no conversion in this wrapper.
		/// </summary>
		public Int16[] ErrorData { get { return Instance.ErrorData; } }
		public Int16[] ReferenceData { get { return Instance.ReferenceData; } }
		public String ErrorMessage { get { return Instance.ErrorMessage; } }
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class CompareEncodedBitstreamErrorCollection : IEnumerable
	{
		/// <summary>
		/// Unlike the step collections, this one has no Add, so errors can only be read through it.
		/// </summary>
		internal DalleVex.API.ICompareEncodedBitstreamErrorCollection Instance { get; }
		internal CompareEncodedBitstreamErrorCollection(DalleVex.API.ICompareEncodedBitstreamErrorCollection instance) { Instance = instance; }
		/// <summary>
		/// Each read wraps the error at that index in a new object, as the enumerator does for each
		/// error.
		/// </summary>
		public CompareEncodedBitstreamError this[Int32 index]
		{
			get { return new CompareEncodedBitstreamError(Instance[index]); }
		}
		/// <summary>
		/// Count is forwarded on each read, and the enumerator below checks it before every item.
		/// </summary>
		public Int32 Count { get { return Instance.Count; } }
		public IEnumerator GetEnumerator()
		{
			// Enumeration yields CompareEncodedBitstreamError wrappers, as the indexer does.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
