/*
 * Exposes a recorder measurement to COM clients: sweep, reading-rate and trigger setup, start,
 * analyze and stop control, error status, per-data-set visibility, notes, timestamps and clearing,
 * export, saving of the acquired audio, and a set of named result graphs. The wrapper holds only
 * the underlying IRecorderSettings object and forwards each call to it in the order the calls are
 * made. Enum arguments and values are converted by numeric casts between the DalleVex.API3 and
 * DalleVex.API enums. Object-valued members hand back fresh COM wrappers, so comparing two reads
 * by reference is always false.
 */
using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex.API.Internal;

namespace DalleVex.API3
{
	/// <summary>
	/// COM wrapper for recorder settings and control. Enum and primitive members forward unchanged,
	/// while object members are rewrapped on each read.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class RecorderSettings
	{
		/// <summary>
		/// Set once by the constructor and never replaced. Every member below reads or calls
		/// through it, so the wrapper keeps no copy of any setting.
		/// </summary>
		internal IRecorderSettings Instance { get; }

		/// <summary>
		/// Internal, so COM clients obtain the wrapper from other API members rather than creating
		/// it. A null instance is not rejected and fails at the first member access.
		/// </summary>
		internal RecorderSettings(IRecorderSettings instance)
		{
			this.Instance = instance;
		}

		public DalleVex.API3.TimeSweepRunMode Mode
		{
			// Numeric cast between the two enum types. An undefined value is passed on unchecked,
			// as in every enum property of this class.
			get { return (TimeSweepRunMode)this.Instance.Mode; }
			set { this.Instance.Mode = (DalleVex.API.TimeSweepRunMode)value; }
		}

		public double FixedTime
		{
			get { return this.Instance.FixedTime; }
			set { this.Instance.FixedTime = value; }
		}

		public double PreSweepDelay
		{
			get { return this.Instance.PreSweepDelay; }
			set { this.Instance.PreSweepDelay = value; }
		}

		/// <summary>
		/// Get-only: nested sweep settings are changed through the returned wrapper, which forwards
		/// to whatever object the instance returns.
		/// </summary>
		public DalleVex.API3.NestedSweepSettings NestedSweep
		{
			get { return new DalleVex.API3.NestedSweepSettings(this.Instance.NestedSweep); }
		}

		public DalleVex.API3.RecorderReadingRate ReadingRate
		{
			get { return (RecorderReadingRate)this.Instance.ReadingRate; }
			set { this.Instance.ReadingRate = (DalleVex.API.RecorderReadingRate)value; }
		}

		public bool MakeSettledReadings
		{
			get { return this.Instance.MakeSettledReadings; }
			set { this.Instance.MakeSettledReadings = value; }
		}

		public DalleVex.API3.TriggerType Trigger
		{
			get { return (TriggerType)this.Instance.Trigger; }
			set { this.Instance.Trigger = (DalleVex.API.TriggerType)value; }
		}

		public DalleVex.API3.TelviRixInputSelection TriggerInput
		{
			// Trigger input, slope, channel, level and timeout are set independently; this wrapper
			// does not check them against the chosen Trigger type.
			get { return (TelviRixInputSelection)this.Instance.TriggerInput; }
			set { this.Instance.TriggerInput = (DalleVex.API.TelviRixInputSelection)value; }
		}

		public DalleVex.API3.DoubleSetting TriggerLevel
		{
			// A new DoubleSetting wrapper is returned per read, so edit the value through it
			// rather than caching it.
			get { return new DalleVex.API3.DoubleSetting(this.Instance.TriggerLevel); }
		}

		public DalleVex.API3.LevelSlopeType LevelTriggerSlope
		{
			get { return (LevelSlopeType)this.Instance.LevelTriggerSlope; }
			set { this.Instance.LevelTriggerSlope = (DalleVex.API.LevelSlopeType)value; }
		}

		public DalleVex.API3.InputChannelIndex TriggerChannel
		{
			get { return (InputChannelIndex)this.Instance.TriggerChannel; }
			set { this.Instance.TriggerChannel = (DalleVex.API.InputChannelIndex)value; }
		}

		public double TriggerTimeout
		{
			// Forwarded as a raw double, with no range check or unit conversion here.
			get { return this.Instance.TriggerTimeout; }
			set { this.Instance.TriggerTimeout = value; }
		}

		public bool Append
		{
			get { return this.Instance.Append; }
			set { this.Instance.Append = value; }
		}

		public bool Repeat
		{
			get { return this.Instance.Repeat; }
			set { this.Instance.Repeat = value; }
		}

		public bool IsStarted
		{
			// Read-only status taken from the instance on each read, so it can change between
			// reads without any call on this wrapper.
			get { return this.Instance.IsStarted; }
		}

		public bool HasError
		{
			get { return this.Instance.HasError; }
		}

		public DalleVex.API.APError LastErrorCode
		{
			// Returned as the DalleVex.API type itself, with no conversion to an API3 enum, unlike
			// the other enum members.
			get { return this.Instance.LastErrorCode; }
		}

		public string LastErrorMessage
		{
			get { return this.Instance.LastErrorMessage; }
		}

		public DalleVex.API3.BenchTestFunction Function
		{
			// Get-only; the measurement function cannot be changed through this wrapper.
			get { return (BenchTestFunction)this.Instance.Function; }
		}

		public void Start()
		{
			// Start, Analyze and Stop forward with no state check here. Any rule on their order is
			// enforced, if at all, by the instance.
			this.Instance.Start( );
		}

		public void Analyze()
		{
			this.Instance.Analyze( );
		}

		public void Stop()
		{
			this.Instance.Stop( );
		}

		public void Show()
		{
			this.Instance.Show( );
		}

		public DalleVex.API3.GraphCollection Graphs
		{
			// Builds a new GraphCollection wrapper on each read, over the collection the instance
			// returns.
			get { return new DalleVex.API3.GraphCollection(this.Instance.Graphs); }
		}

		public void ShowGraph( int index )
		{
			// The index and name overloads forward to the matching overloads of the instance, and
			// neither argument is validated here.
			this.Instance.ShowGraph( index );
		}

		public void ShowGraph( string name )
		{
			this.Instance.ShowGraph( name );
		}

		/// <summary>
		/// The meaning of dataIndex and any check on it are left to the wrapped instance.
		/// </summary>
		public void SetDataVisible( DalleVex.API3.SourceDataType dataType, int dataIndex, bool show )
		{
			// The cast sends the SourceDataType by its numeric value. Every per-data method below
			// takes the same (dataType, dataIndex) pair and forwards it the same way.
			this.Instance.SetDataVisible( (DalleVex.API.SourceDataType)dataType, dataIndex, show );
		}

		public bool GetDataVisible( DalleVex.API3.SourceDataType dataType, int dataIndex )
		{
			// Uses the same (dataType, dataIndex) addressing as SetDataVisible and returns the
			// visibility the instance holds for that pair.
			return this.Instance.GetDataVisible( (DalleVex.API.SourceDataType)dataType, dataIndex );
		}

		public void SetDataNotes( DalleVex.API3.SourceDataType dataType, int dataIndex, string notes )
		{
			this.Instance.SetDataNotes( (DalleVex.API.SourceDataType)dataType, dataIndex, notes );
		}

		public string GetDataNotes( DalleVex.API3.SourceDataType dataType, int dataIndex )
		{
			return this.Instance.GetDataNotes( (DalleVex.API.SourceDataType)dataType, dataIndex );
		}

		public System.DateTime GetDataTimestamp( DalleVex.API3.SourceDataType dataType, int dataIndex )
		{
			// The DateTime is returned as the instance gives it, with no time-zone conversion
			// here.
			return this.Instance.GetDataTimestamp( (DalleVex.API.SourceDataType)dataType, dataIndex );
		}

		public void ClearData( DalleVex.API3.SourceDataType dataType, int dataIndex )
		{
			this.Instance.ClearData( (DalleVex.API.SourceDataType)dataType, dataIndex );
		}

		/// <summary>
		/// The parameterless overload forwards to the wrapped ClearData() rather than to the
		/// indexed version.
		/// </summary>
		public void ClearData()
		{
			this.Instance.ClearData( );
		}

		public void ExportData( string fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists )
		{
			// All three arguments go to the instance unchanged apart from the enum cast; no file
			// check is made here.
			this.Instance.ExportData( fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists );
		}

		/// <summary>
		/// Adds an explicit point count to the overload above. Both values are forwarded as given.
		/// </summary>
		public void ExportData( string fileName, DalleVex.API3.NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists )
		{
			this.Instance.ExportData( fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists );
		}

		public void ExportData( string fileName, DalleVex.API3.MeasurementExportSettings settings )
		{
			// Only the inner instance of the export settings is passed on, so settings must come
			// from a wrapper holding a valid instance. A null settings argument throws
			// NullReferenceException here.
			this.Instance.ExportData( fileName, settings.Instance );
		}

		public DalleVex.API3.MeasurementExportSettings CreateExportSettings()
		{
			// Returns a fresh settings object wrapped for COM. Pass it back to the settings
			// overload of ExportData, which unwraps it.
			return new DalleVex.API3.MeasurementExportSettings(this.Instance.CreateExportSettings( ));
		}

		public bool SaveAcquisitionToFile
		{
			// This flag and the saved-acquisition members below are plain forwarded values. No
			// check here ties the audio type, bit depth, folder and file name together.
			get { return this.Instance.SaveAcquisitionToFile; }
			set { this.Instance.SaveAcquisitionToFile = value; }
		}

		public DalleVex.API3.RecordedAudioType SavedAcquisitionAudioType
		{
			get { return (RecordedAudioType)this.Instance.SavedAcquisitionAudioType; }
			set { this.Instance.SavedAcquisitionAudioType = (DalleVex.API.RecordedAudioType)value; }
		}

		public bool ReplaceSavedFile
		{
			get { return this.Instance.ReplaceSavedFile; }
			set { this.Instance.ReplaceSavedFile = value; }
		}

		public DalleVex.API3.SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
		{
			get { return (SavedAcquisitionBitDepthType)this.Instance.SavedAcquisitionBitDepth; }
			set { this.Instance.SavedAcquisitionBitDepth = (DalleVex.API.SavedAcquisitionBitDepthType)value; }
		}

		public string SavedAcquisitionFolderName
		{
			// Folder and file names are kept separately here; the wrapper does not join them into
			// a path.
			get { return this.Instance.SavedAcquisitionFolderName; }
			set { this.Instance.SavedAcquisitionFolderName = value; }
		}

		public string SavedAcquisitionFileName
		{
			get { return this.Instance.SavedAcquisitionFileName; }
			set { this.Instance.SavedAcquisitionFileName = value; }
		}

		/// <summary>
		/// These graph properties repeat those in RecorderResults, each wrapping the same-named
		/// graph of this instance.
		/// </summary>
		public DalleVex.API3.XYGraph Level
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.Level); }
		}

		public DalleVex.API3.XYGraph Gain
		{
			// Like Level, each read builds a new XYGraph around the instance's graph of the same
			// name.
			get { return new DalleVex.API3.XYGraph(this.Instance.Gain); }
		}

		public DalleVex.API3.XYGraph Phase
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.Phase); }
		}

		public DalleVex.API3.XYGraph ThdNLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.ThdNLevel); }
		}

		public DalleVex.API3.XYGraph ThdNRatio
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.ThdNRatio); }
		}

		public DalleVex.API3.XYGraph AverageJitterLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.AverageJitterLevel); }
		}

		public DalleVex.API3.XYGraph Sinad
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.Sinad); }
		}

		public DalleVex.API3.XYGraph ErrorRate
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.ErrorRate); }
		}

		public DalleVex.API3.XYGraph BandpassLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.BandpassLevel); }
		}

		public DalleVex.API3.XYGraph CrestFactor
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.CrestFactor); }
		}

		public DalleVex.API3.XYGraph Frequency
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.Frequency); }
		}

		public DalleVex.API3.XYGraph PeakLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.PeakLevel); }
		}

		public DalleVex.API3.XYGraph InputSampleRate
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.InputSampleRate); }
		}

		public DalleVex.API3.XYGraph ImdRatio
		{
			// Every graph property follows the same one-line pattern. A new graph is added by
			// forwarding to the matching IRecorderSettings member and wrapping the result in
			// XYGraph.
			get { return new DalleVex.API3.XYGraph(this.Instance.ImdRatio); }
		}

		public DalleVex.API3.XYGraph RmsLevelRatio
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.RmsLevelRatio); }
		}

		public DalleVex.API3.XYGraph DigitalInterfaceLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.DigitalInterfaceLevel); }
		}

		public DalleVex.API3.XYGraph DcLevel
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.DcLevel); }
		}

		public DalleVex.API3.XYGraph ResistanceDcx
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.ResistanceDcx); }
		}

		public DalleVex.API3.XYGraph DcLevelDcx
		{
			get { return new DalleVex.API3.XYGraph(this.Instance.DcLevelDcx); }
		}

		public DalleVex.API3.XYGraph CrestFactorVsMeasuredLevel
		{
			// Last of the graph properties. Like the rest it is get-only, so a graph is changed
			// through the returned XYGraph.
			get { return new DalleVex.API3.XYGraph(this.Instance.CrestFactorVsMeasuredLevel); }
		}
	}
}
