/*
 * Exposes the PSIO hardware settings from the state layer as typed setting wrappers for the user
 * model, and exposes plain properties that read and write through those wrappers. The base class
 * builds one wrapper per state variable from an IPsioSettingsKind and registers most of them with
 * the report. The Tx subclass adds dither, configuration-name and Rx-sync wrappers and loads or
 * saves settings files through PsioTxFile inside InvokeServices.DoInvoke. Several getters pick
 * between a user-entered value and a calculated reading based on clock direction and master clock
 * source. Dispose releases the base container first, then each wrapper, and clears the references.
 */
namespace DalleVex.FenmeVio.UserModel.SignalPathSetup {

	using System;
	using DalleVex.API;
	using DalleVex.FenmeVio.Reports;
	using DalleVex.FenmeVio.State;
	using DalleVex.FenmeVio.State.Facade;
	using DalleVex.FenmeVio.State.Statebase.Statevars;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
	using DalleVex.FenmeVio.UserModel.Reports;
	using DalleVex.FenmeVio.UserModel.Serialization;
	using DalleVex.Common;
	using DalleVex.Core;
	using DalleVex.Om.Common;


	/// <summary>
	/// Holds the PSIO settings shared by a direction-specific subclass; FieldIdentifier
	/// distinguishes that subclass's voltage entry in a report.
	/// </summary>
	public class PsioBaseSettings : UserModelSettingsContainer, IPsioBaseSettings {

		#region Fields

		/// <summary>
		/// Kept only so GetDataThroughputWarning can forward to the state object; every other value
		/// is read through the wrappers.
		/// </summary>
		private IPsioSettingsKind _settings;

		#endregion Fields

		#region Properties

		public DoubleSetting SampleRateSetting { get; private set; }
		public IntSetting WordWidthSetting { get; private set; }
		public IntSetting BitDepthSetting { get; private set; }
		public EnumSetting<FrameShift> FrameShiftSetting { get; private set; }
		public IntSetting FrameDelaySetting { get; private set; }
		public EnumSetting<FrameDutyCycle> FrameDutyCycleSetting { get; private set; }
		public IntSetting FrameDutyCycleNumBitsSetting { get; private set; }
		public EnumSetting<BitClockEdgeSync> BitClockEdgeSyncInsSetting { get; private set; }
		public EnumSetting<BitClockEdgeSync> BitClockEdgeSyncOutsSetting { get; private set; }
		public IntSetting NumDataLinesSetting { get; private set; }
		public IntSetting ChannelsPerDataLinesSetting { get; private set; }
		public BoolSetting IsBitRateValidSetting { get; private set; }
		public DoubleSetting CalculatedBitRateSetting { get; private set; }
		public BoolSetting FrameDelayEnabledSetting { get; private set; }
		public DoubleSetting CalculatedSampleRateSetting { get; private set; }
		public BoolSetting IsFrameInverted { get; private set; }
		public BoolSetting IsMasterClockInverted { get; private set; }
		public EnumSetting<PSIOMasterClockSource> MasterClockSourceSetting { get; private set; }
		public EnumSetting<BitClockAndFrameDir> BitClockAndFrameDirection { get; private set; }
		public IntSetting MasterClockFrameClockRatioSetting { get; private set; }
		public DoubleSetting CalculatedMasterClockFrameClockRatioSetting { get; private set; }
		public BoolSetting IsMasterClockFrameClockRatioValidSetting { get; private set; }
		public DoubleSetting MasterClockRateSetting { get; private set; }
		public DoubleSetting CalculatedMasterClockRateSetting { get; private set; }
		public EnumSetting<PsioVoltage> VoltageSetting { get; private set; }
		public DoubleSetting CustomVoltageSetting { get; private set; }
		public BoolSetting EnableOutputsSetting { get; private set; }

		public BoolSetting IsMsbFirstSetting { get; private set; }
		public EnumSetting<PsioJustification> JustificationSetting { get; private set; }
		public EnumSetting<PsioFormat> FormatSetting { get; private set; }
		public BoolSetting IsDataThroughputValidSetting { get; private set; }
		public BoolSetting FrameDutyCycleNumBitsEnabledSetting { get; private set; }

		#endregion Properties

		#region ctor (UserModelSettingsContainer)

		/// <summary>
		/// Each wrapper is bound to the state variable of the same meaning. The ones left out of
		/// AddSettingToReport are the three validity flags, CalculatedBitRate, Voltage,
		/// CustomVoltage and the two enable flags; the voltage pair is reported separately by
		/// SerializeReportSettings.
		/// </summary>
		public PsioBaseSettings( IPsioSettingsKind settings, string fieldIdentifier, ICustomKind_ReadOnly<ReferencedValues> unitRefs )
		{
			_settings = settings;
			FieldIdentifier = fieldIdentifier;
			SampleRateSetting = new DoubleSetting( settings.SampleRate, unitRefs ) { IsSampleRate = true };
			AddSettingToReport( ReportLabel.Psio_SampleRate, SampleRateSetting);
			// Marked IsReading because the SampleRate getter returns this value whenever the
			// user-entered sample rate does not apply.
			CalculatedSampleRateSetting = new DoubleSetting( settings.CalculatedSampleRate, unitRefs ) { IsReading = true };
			AddSettingToReport( ReportLabel.Psio_CalculatedSampleRate, CalculatedSampleRateSetting );
			WordWidthSetting = new IntSetting( settings.WordWidth );
			AddSettingToReport( ReportLabel.Psio_WordWidth, WordWidthSetting );
			BitDepthSetting = new IntSetting( settings.BitDepth );
			AddSettingToReport( ReportLabel.Psio_BitDepth, BitDepthSetting );
			FrameShiftSetting = new EnumSetting<FrameShift>( settings.FrameShift );
			AddSettingToReport( ReportLabel.Psio_FrameShift, FrameShiftSetting );
			FrameDelaySetting = new IntSetting( settings.FrameDelay );
			AddSettingToReport( ReportLabel.Psio_FrameDelay, FrameDelaySetting );
			FrameDutyCycleSetting = new EnumSetting<FrameDutyCycle>( settings.FrameDutyCycle );
			AddSettingToReport( ReportLabel.Psio_FrameDutyCycle, FrameDutyCycleSetting );
			FrameDutyCycleNumBitsSetting = new IntSetting( settings.FrameDutyCycleNumBits );
			AddSettingToReport( ReportLabel.Psio_FrameDutyCycleNumBits, FrameDutyCycleNumBitsSetting );
			BitClockEdgeSyncInsSetting = new EnumSetting<BitClockEdgeSync>( settings.BitClockEdgeSyncIns );
			AddSettingToReport( ReportLabel.Psio_BitClockEdgeSyncIns, BitClockEdgeSyncInsSetting );
			BitClockEdgeSyncOutsSetting = new EnumSetting<BitClockEdgeSync>( settings.BitClockEdgeSyncOuts );
			AddSettingToReport( ReportLabel.Psio_BitClockEdgeSyncOuts, BitClockEdgeSyncOutsSetting );
			NumDataLinesSetting = new IntSetting( settings.NumDataLines );
			AddSettingToReport( ReportLabel.Psio_NumDataLines, NumDataLinesSetting );
			ChannelsPerDataLinesSetting = new IntSetting( settings.NumChsPerDataLine );
			// The wrapper and the report label use different names from the state variable
			// NumChsPerDataLine; all three refer to the same value.
			AddSettingToReport( ReportLabel.Psio_AddChsPerDataLine, ChannelsPerDataLinesSetting );
			IsFrameInverted = new BoolSetting( settings.IsFrameInverted );
			AddSettingToReport( ReportLabel.Psio_IsFrameInverted, IsFrameInverted );
			IsMasterClockInverted = new BoolSetting( settings.IsMckInverted );
			AddSettingToReport( ReportLabel.MasterClockInverted, IsMasterClockInverted );
			// Uses the longer constructor with a no-op Action<bool>, unlike the plain BoolSetting
			// wrappers, and is not added to the report.
			IsBitRateValidSetting = new BoolSetting( settings.IsClockRateValid, new Action<bool>( _ => { } ), null, null, false );
			MasterClockSourceSetting = new EnumSetting<PSIOMasterClockSource>( settings.MasterClockSource );
			AddSettingToReport( ReportLabel.Psio_MasterClockSource, MasterClockSourceSetting );
			BitClockAndFrameDirection = new EnumSetting<BitClockAndFrameDir>( settings.BitClkAndFrameDir );
			AddSettingToReport( ReportLabel.ClockAndFrameDir, BitClockAndFrameDirection );	
			MasterClockFrameClockRatioSetting = new IntSetting( settings.MasterClockFrameClockRatio );
			AddSettingToReport( ReportLabel.Psio_MasterClockFrameClockRatio, MasterClockFrameClockRatioSetting );
			// Holds a double so the getter of MasterClockMultiplier can test it for zero and NaN
			// before truncating.
			CalculatedMasterClockFrameClockRatioSetting = new DoubleSetting( settings.CalculatedMasterClockFrameClockRatio, unitRefs ) { IsReading = true };
			AddSettingToReport( ReportLabel.Psio_CalculatedMasterClockRatio, CalculatedMasterClockFrameClockRatioSetting );
			// Built the same way as IsBitRateValidSetting and likewise left out of the report.
			IsMasterClockFrameClockRatioValidSetting = new BoolSetting(
				settings.IsMasterClockFrameClockRatioValid, new Action<bool>( _ => { } ), null, null, false );
			MasterClockRateSetting = new DoubleSetting( settings.MasterClockRate, unitRefs );
			AddSettingToReport( ReportLabel.Psio_MasterClockRate, MasterClockRateSetting );
			CalculatedMasterClockRateSetting = new DoubleSetting( settings.CalculatedMasterClockRate, unitRefs ) { IsReading = true };
			AddSettingToReport( ReportLabel.Psio_CalculatedMasterClockRate, CalculatedMasterClockRateSetting );
			// Only read through BitRate, which has no setter.
			CalculatedBitRateSetting = new DoubleSetting( settings.CalculatedBitRate, unitRefs ) { IsReading = true };

			// Not registered here because the report shows either this value or
			// CustomVoltageSetting, chosen in SerializeReportSettings.
			VoltageSetting = new EnumSetting<PsioVoltage>( settings.Voltage );
			// Shown with two decimals and stepped by 0.1, for example 1.8 to 1.9.
			CustomVoltageSetting = new DoubleSetting( settings.CustomVoltage, unitRefs ) { Precision = 2, IncrementAmount = 0.1 };
			EnableOutputsSetting = new BoolSetting( settings.EnableOutputs );
			AddSettingToReport( ReportLabel.Psio_EnableOutputs, EnableOutputsSetting );
			FrameDelayEnabledSetting = new BoolSetting( settings.FrameDelayEnabled );
			IsMsbFirstSetting = new BoolSetting( settings.IsMsbFirst );
			AddSettingToReport( ReportLabel.Psio_IsMsbFirst, IsMsbFirstSetting );
			JustificationSetting = new EnumSetting<PsioJustification>( settings.Justification );
			AddSettingToReport( ReportLabel.Psio_Justification, JustificationSetting );
			FormatSetting = new EnumSetting<PsioFormat>( settings.Format );
			AddSettingToReport( ReportLabel.Psio_Format, FormatSetting );
			FrameDutyCycleNumBitsEnabledSetting = new BoolSetting( settings.FrameDutyCycleNumBitsEnabled );
			IsDataThroughputValidSetting = new BoolSetting( settings.IsDataThroughputValid, new Action<bool>( _ => { } ), null, null, false );
		}

		#endregion ctor (UserModelSettingsContainer)

		#region Properties

		/// <summary>
		/// Returns the user-entered rate only when this side drives bit clock and frame and the
		/// master clock is internal; in every other mode it returns the calculated reading. The
		/// setter always writes SampleRateSetting. For example, with direction Sink, setting 48000
		/// leaves the getter returning CalculatedSampleRateSetting.Value.
		/// </summary>
		public double SampleRate
		{
			get
			{
				if(BitClockAndFrameDir == BitClockAndFrameDir.Source && MasterClockSource == PSIOMasterClockSource.Internal)
				{
					return SampleRateSetting.Value;
				}
				else
				{
					return CalculatedSampleRateSetting.Value;
				}
			} set { SampleRateSetting.Value = value; }
		}

		public int WordWidth
		{
			get { return WordWidthSetting.Value; }
			set { WordWidthSetting.Value = value; }
		}
		public int BitDepth
		{
			get { return BitDepthSetting.Value; }
			set { BitDepthSetting.Value = value; }
		}
		public FrameShift FrameShift
		{
			get { return FrameShiftSetting.Value; }
			set { FrameShiftSetting.Value = value; }
		}
		public int FrameDelay
		{
			get { return FrameDelaySetting.Value; }
			set { FrameDelaySetting.Value = value; }
		}
		public FrameDutyCycle FrameDutyCycle
		{
			get { return FrameDutyCycleSetting.Value; }
			set { FrameDutyCycleSetting.Value = value; }
		}
		/// <summary>
		/// The property name spells out NumberBits, while its wrapper and state variable use
		/// NumBits.
		/// </summary>
		public int FrameDutyCycleNumberBits
		{
			get { return FrameDutyCycleNumBitsSetting.Value; }
			set { FrameDutyCycleNumBitsSetting.Value = value; }
		}
		public BitClockEdgeSync BitClockEdgeSyncIns
		{
			get { return BitClockEdgeSyncInsSetting.Value; }
			set { BitClockEdgeSyncInsSetting.Value = value; }
		}
		public BitClockEdgeSync BitClockEdgeSyncOuts
		{
			get { return BitClockEdgeSyncOutsSetting.Value; }
			set { BitClockEdgeSyncOutsSetting.Value = value; }
		}
		public int DataLines
		{
			get { return NumDataLinesSetting.Value; }
			set { NumDataLinesSetting.Value = value; }
		}
		public int ChannelsPerDataLine
		{
			get { return ChannelsPerDataLinesSetting.Value; }
			set { ChannelsPerDataLinesSetting.Value = value; }
		}
		/// <summary>
		/// Reads and writes the wrapper property that is itself named IsFrameInverted.
		/// </summary>
		public bool FrameInvert
		{
			get { return IsFrameInverted.Value; }
			set { IsFrameInverted.Value = value; }
		}
		public PsioVoltage Voltage
		{
			get { return VoltageSetting.Value; }
			set { VoltageSetting.Value = value; }
		}
		public double CustomVoltage
		{
			get { return CustomVoltageSetting.Value; }
			set { CustomVoltageSetting.Value = value; }
		}
		public bool MasterClockInvert
		{
			get { return IsMasterClockInverted.Value; }
			set { IsMasterClockInverted.Value = value; }
		}
		public BitClockAndFrameDir BitClockAndFrameDir
		{
			get { return BitClockAndFrameDirection.Value; }
			set { BitClockAndFrameDirection.Value = value; }
		}
		public PSIOMasterClockSource MasterClockSource
		{
			get { return MasterClockSourceSetting.Value; }
			set { MasterClockSourceSetting.Value = value; }
		}
		public PsioJustification Justification
		{
			get { return JustificationSetting.Value; }
			set { JustificationSetting.Value = value; }
		}
		public PsioFormat Format
		{
			get { return FormatSetting.Value; }
			set { FormatSetting.Value = value; }
		}

		/// <summary>
		/// In Source mode returns the user-entered ratio. In Sink mode with an internal master
		/// clock it returns the calculated ratio truncated toward zero, so 255.9 gives 255. A zero
		/// or NaN reading gives 0. The NaN check matters because converting NaN to int is
		/// unspecified in C#. Any other combination also returns 0. The setter always writes the
		/// user-entered ratio.
		/// </summary>
		public int MasterClockMultiplier
		{
			get
			{
				if( BitClockAndFrameDir == BitClockAndFrameDir.Source)
				{
					return MasterClockFrameClockRatioSetting.Value;
				}
				else if( BitClockAndFrameDir == BitClockAndFrameDir.Sink && MasterClockSource == PSIOMasterClockSource.Internal )
				{
					if( CalculatedMasterClockFrameClockRatioSetting.Value != 0
						&& !double.IsNaN( CalculatedMasterClockFrameClockRatioSetting.Value ) )
						return ( int )CalculatedMasterClockFrameClockRatioSetting.Value;
					else
						return 0;
				}
				else
				{
					return 0;
				}
			}
			set { MasterClockFrameClockRatioSetting.Value = value; }
		}
		/// <summary>
		/// Uses the opposite mapping from MasterClockMultiplier: Sink with an internal master clock
		/// returns the user-entered rate, Source returns the calculated rate, and every other
		/// combination returns NaN. Callers must handle NaN. The setter always writes
		/// MasterClockRateSetting.
		/// </summary>
		public double MasterClockRate
		{
			get
			{
				if( BitClockAndFrameDir == BitClockAndFrameDir.Sink && MasterClockSource == PSIOMasterClockSource.Internal )
				{
					return MasterClockRateSetting.Value;
				}
				else if( BitClockAndFrameDir == BitClockAndFrameDir.Source )
				{
					return CalculatedMasterClockRateSetting.Value;
				}
				else
				{
					return double.NaN;
				}
			}
			set { MasterClockRateSetting.Value = value; }
		}

		public bool EnableOutputs
		{
			get { return EnableOutputsSetting.Value; }
			set { EnableOutputsSetting.Value = value; }
		}
		public bool FrameDelayEnabled
		{
			get { return FrameDelayEnabledSetting.Value; }
			set { FrameDelayEnabledSetting.Value = value; }
		}
		/// <summary>
		/// Each read queries OmManager.Instance.PsioConnectionStatus through
		/// InvokeServices.DoInvoke; the result is not cached or backed by a setting wrapper.
		/// </summary>
		public bool IsPodPresent
		{
			get
			{
				return InvokeServices.DoInvoke( () =>
				{
					return OmManager.Instance.PsioConnectionStatus;
				} );
			}
		}
		/// <summary>
		/// Read-only because it only reports the calculated bit rate from the state layer.
		/// </summary>
		public double BitRate{
			get {
				return CalculatedBitRateSetting.Value;
			}
		}
		public bool IsMsbFirst
		{
			get { return IsMsbFirstSetting.Value; }
			set { IsMsbFirstSetting.Value = value; }
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Delegates to the state object, so the text reflects that object's current values rather
		/// than anything computed here.
		/// </summary>
		public string GetDataThroughputWarning()
		{
			return _settings.GetDataThroughputWarning();
		}

		/// <summary>
		/// Does nothing in the base class; PsioTxSettings overrides it to load a file.
		/// </summary>
		public virtual void Open( string fileName ) { }

		/// <summary>
		/// Does nothing in the base class; PsioTxSettings overrides it to write a file.
		/// </summary>
		public virtual void Save( string fileName ) { }

		/// <summary>
		/// Adds the registered settings through the base class first, then a single voltage entry.
		/// When the voltage is Custom the entry shows the numeric custom value; otherwise it shows
		/// the enum choice. Its key is the label's string form followed by FieldIdentifier, so the
		/// Tx settings get a "Tx" suffix and do not collide with another direction's entry.
		/// </summary>
		internal override void SerializeReportSettings( ReportSection section )
		{
			base.SerializeReportSettings( section );
			if( VoltageSetting.Value == PsioVoltage.Custom )
			{
				section.AddSetting( ReportLabel.Psio_Voltage, null, CustomVoltageSetting, ReportLabel.Psio_Voltage.ToString() + FieldIdentifier );
			}
			else
			{
				section.AddSetting( ReportLabel.Psio_Voltage, null, VoltageSetting, ReportLabel.Psio_Voltage.ToString() + FieldIdentifier );
			}
		}

		/// <summary>
		/// Disposes the base container first, then every wrapper created in the constructor, and
		/// sets each to null. Neither the wrapper properties nor the value properties built on them
		/// can be used after this.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
			SampleRateSetting.Dispose(); SampleRateSetting = null;
			WordWidthSetting.Dispose(); WordWidthSetting = null;
			BitDepthSetting.Dispose(); BitDepthSetting = null;
			FrameShiftSetting.Dispose(); FrameShiftSetting = null;
			FrameDelaySetting.Dispose(); FrameDelaySetting = null;
			FrameDutyCycleSetting.Dispose(); FrameDutyCycleSetting = null;
			FrameDutyCycleNumBitsSetting.Dispose(); FrameDutyCycleNumBitsSetting = null;
			BitClockEdgeSyncInsSetting.Dispose(); BitClockEdgeSyncInsSetting = null;
			BitClockEdgeSyncOutsSetting.Dispose(); BitClockEdgeSyncOutsSetting = null;
			NumDataLinesSetting.Dispose(); NumDataLinesSetting = null;
			ChannelsPerDataLinesSetting.Dispose(); ChannelsPerDataLinesSetting = null;
			IsBitRateValidSetting.Dispose(); IsBitRateValidSetting = null;
			IsFrameInverted.Dispose(); IsFrameInverted = null;
			IsMasterClockInverted.Dispose(); IsMasterClockInverted = null;
			MasterClockSourceSetting.Dispose(); MasterClockSourceSetting = null;
			BitClockAndFrameDirection.Dispose(); BitClockAndFrameDirection = null;
			CalculatedSampleRateSetting.Dispose(); CalculatedSampleRateSetting = null;
			MasterClockFrameClockRatioSetting.Dispose(); MasterClockFrameClockRatioSetting = null;
			CalculatedMasterClockFrameClockRatioSetting.Dispose(); CalculatedMasterClockFrameClockRatioSetting = null;
			IsMasterClockFrameClockRatioValidSetting.Dispose(); IsMasterClockFrameClockRatioValidSetting = null;
			MasterClockRateSetting.Dispose(); MasterClockRateSetting = null;
			CalculatedMasterClockRateSetting.Dispose(); CalculatedMasterClockRateSetting = null;
			VoltageSetting.Dispose(); VoltageSetting = null;
			CustomVoltageSetting.Dispose(); CustomVoltageSetting = null;
			EnableOutputsSetting.Dispose(); EnableOutputsSetting = null;
			CalculatedBitRateSetting.Dispose(); CalculatedBitRateSetting = null;
			IsMsbFirstSetting.Dispose(); IsMsbFirstSetting = null;
			IsDataThroughputValidSetting.Dispose(); IsDataThroughputValidSetting = null;
			JustificationSetting.Dispose(); JustificationSetting = null;
			FormatSetting.Dispose(); FormatSetting = null;
			FrameDelayEnabledSetting.Dispose(); FrameDelayEnabledSetting = null;
			FrameDutyCycleNumBitsEnabledSetting.Dispose(); FrameDutyCycleNumBitsEnabledSetting = null;
		}


		#endregion Methods
	}

	/// <summary>
	/// Adds to the base settings the values that apply only to the transmit side, plus file loading
	/// and saving for them.
	/// </summary>
	public class PsioTxSettings : PsioBaseSettings, IPsioTxSettings {

		#region Fields

		/// <summary>
		/// Passed to each new PsioTxFile so that loading and saving act on the live Tx state.
		/// </summary>
		private readonly PsioTxKind _psioTxKind;

		#endregion Fields

		#region Properties

		public BoolSetting IsDitherEnabled { get; private set; }
		public StringSetting ConfigNameSetting { get; private set; }

		/// <summary>
		/// Bound to the receive-side state, not the transmit-side state.
		/// </summary>
		public BoolSetting SyncRxToTxEnabledSetting { get; private set; }

		#endregion Properties

		#region ctor (UserModelSettingsContainer)

		/// <summary>
		/// Passes the Tx state as the base settings kind and "Tx" as FieldIdentifier, so the base
		/// wrappers and the voltage report key refer to the transmitter.
		/// </summary>
		public PsioTxSettings( SignalPathSetupContext context ) : base( context.PsioTx, "Tx", context.UnitReferences )
		{
			IsDitherEnabled = new BoolSetting( context.PsioTx.IsDitherEnabled );
			AddSettingToReport( ReportLabel.Dither, IsDitherEnabled );
			// Not added to the report, unlike dither.
			ConfigNameSetting = new StringSetting( context.PsioTx.ConfigName, null );
			// Reads SyncRxToTx from context.PsioRx; it is the only wrapper here built on
			// receive-side state.
			SyncRxToTxEnabledSetting = new BoolSetting( context.PsioRx.SyncRxToTx );
			_psioTxKind = context.PsioTx;
		}

		#endregion ctor (UserModelSettingsContainer)

		#region Properties
		public bool Dither
		{
			get { return IsDitherEnabled.Value; }
			set { IsDitherEnabled.Value = value; }
		}

		#endregion Properties

		#region Methods
		/// <summary>
		/// Returns a new file object on every call; it keeps no state between Open and Save.
		/// </summary>
		protected PsioTxFile GetFile()
		{
			return new PsioTxFile( _psioTxKind );
		}

		/// <summary>
		/// Picks the loader from the file name's ending. One extension loads the native PSIO Tx
		/// format, another the DSIO Tx format, and any other name does nothing without raising an
		/// error. EndsWith here compares case-sensitively, so an ending that differs only in case
		/// matches neither branch.
		/// </summary>
		public override void Open( string fileName )
		{
			InvokeServices.DoInvoke( () =>
			{
				var file = GetFile();
				if( fileName.EndsWith( FilePath.GetFileExtension( FilePath.FileType.Psio1Tx) ) )
				{
					file.Load( fileName );
				}
				else if( fileName.EndsWith( FilePath.GetFileExtension( FilePath.FileType.DsioTx ) ) )
				{
					file.LoadDsioTxFile( fileName );
				}
			});
		}

		/// <summary>
		/// Writes through PsioTxFile.Save whatever the file name's extension, unlike Open, which
		/// checks the extension.
		/// </summary>
		public override void Save( string fileName )
		{
			InvokeServices.DoInvoke( () =>
			{
				var file = GetFile();
				file.Save( fileName );
			} );
		}
		#endregion Methods

		/// <summary>
		/// Runs the base disposal first, then releases the three Tx-only wrappers. The ?. calls
		/// skip any wrapper that is already null.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
			IsDitherEnabled?.Dispose();
			IsDitherEnabled = null;
			ConfigNameSetting?.Dispose();
			ConfigNameSetting = null;
			SyncRxToTxEnabledSetting?.Dispose();
			SyncRxToTxEnabledSetting = null;
		}
	}
	
}
