/*
 * Wraps each state variable of an AdioTxVars instance in a typed setting object, all created once
 * in the constructor. Callers use either these setting objects or the
 * IAdvancedDigitalOutputSettings members. Those members forward boolean, enum and integer reads
 * and writes to a setting's Value, and hand out the double-valued settings themselves. Because the
 * class derives from MarshalByRefObject, it can be used across application domain boundaries by
 * reference. Dispose releases every setting and clears its property, so no member should be used
 * afterwards.
 */
using System;

using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
	/// <summary>
	/// User model object for managing advanced digital output settings
	/// </summary>
	public class AdvancedDigitalOutputSettings : MarshalByRefObject, IDisposable, IAdvancedDigitalOutputSettings
	{
		/// <summary>
		/// Set once Dispose(true) has run. It stops a second call from disposing settings whose
		/// properties are already null.
		/// </summary>
		private bool disposed;

		#region Constructors
		/// <summary>
		/// adioTxVars must be non-null because every member is read here. All four double settings
		/// share the same unitReferences. The trailing null, true and 2 arguments are passed as
		/// they are to the setting constructors.
		/// </summary>
		internal AdvancedDigitalOutputSettings(AdioTxVars adioTxVars, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
		{
			OutputLevelModeSetting = new EnumSetting<OutputLevelType>(adioTxVars.OutputLevelMode, null);
			OutputLevelSetting = new DoubleSetting(adioTxVars.OutputLevel, unitReferences, null);
			CommonModeOnSetting = new BoolSetting(adioTxVars.CommonModeOn);
			CommonModeLevelSetting = new DoubleSetting(adioTxVars.CommonModeLevel, unitReferences, null);
			CommonModeFreqSetting = new DoubleSetting(adioTxVars.CommonModeFreq, unitReferences, null);
			RiseTimeModeSetting = new EnumSetting<RiseTimeType>(adioTxVars.RiseTimeMode, null);
			RiseTimeSetting = new DoubleSetting(adioTxVars.RiseTime, unitReferences, null);
			NoiseOnSetting = new BoolSetting(adioTxVars.NoiseOn);
			NoiseLevelSetting = new DoubleSetting(adioTxVars.NoiseLevel, unitReferences, null);
			InvertSetting = new BoolSetting(adioTxVars.Invert);
			ParityErrorSetting = new BoolSetting(adioTxVars.ParityError);
			AutoIncLaSetting = new BoolSetting(adioTxVars.AutoIncLa);
			AutoIncTodSetting = new BoolSetting(adioTxVars.AutoIncTod);
			UserDefinedCrcChASetting = new BoolSetting(adioTxVars.UserDefinedCrcChA);
			CrcChASetting = new IntSetting(adioTxVars.CrcChA, true, 2);
			UserDefinedCrcChBSetting = new BoolSetting(adioTxVars.UserDefinedCrcChB);
			// Channel B is built with exactly the same arguments as channel A, so the two CRC
			// settings behave alike.
			CrcChBSetting = new IntSetting(adioTxVars.CrcChB, true, 2);
			EnableIsisTestLoopSetting = new BoolSetting(adioTxVars.EnableIsisTestLoop);
		}
		#endregion

		#region Public properties
		/// <summary>
		/// Setters are private, so values are assigned only in the constructor and set back to null
		/// in Dispose. The properties stay non-null for the object's usable lifetime.
		/// </summary>
		public EnumSetting<OutputLevelType> OutputLevelModeSetting { get; private set; }
		public DoubleSetting OutputLevelSetting { get; private set; }
		public BoolSetting CommonModeOnSetting { get; private set; }
		public DoubleSetting CommonModeLevelSetting { get; private set; }
		public DoubleSetting CommonModeFreqSetting { get; private set; }
		public EnumSetting<RiseTimeType> RiseTimeModeSetting { get; private set; }
		public DoubleSetting RiseTimeSetting { get; private set; }
		public BoolSetting NoiseOnSetting { get; private set; }
		public DoubleSetting NoiseLevelSetting { get; private set; }
		public BoolSetting InvertSetting { get; private set; }
		public BoolSetting ParityErrorSetting { get; private set; }
		public BoolSetting AutoIncLaSetting { get; private set; }
		public BoolSetting AutoIncTodSetting { get; private set; }
		public BoolSetting UserDefinedCrcChASetting { get; private set; }
		public IntSetting CrcChASetting { get; private set; }
		public BoolSetting UserDefinedCrcChBSetting { get; private set; }
		public IntSetting CrcChBSetting { get; private set; }
		/// <summary>
		/// This setting has no interface counterpart and is reachable only through this property.
		/// </summary>
		public BoolSetting EnableIsisTestLoopSetting { get; private set; }
		#endregion

		#region IAdvancedDigitalOutputSettings interface

		/// <summary>
		/// Waveform Level.
		/// </summary>
		public IDoubleSetting WaveformLevel
		{
			// Returns the setting object rather than a number, so callers read or change the level
			// through it. WaveformLevel and OutputLevelSetting are the same object.
			get { return OutputLevelSetting; }
		}

		/// <summary>
		/// Output Level Mode.
		/// </summary>
		public OutputLevelType OutputLevelMode
		{
			// Nothing is cached in this class. Each get and set goes straight to the setting's
			// Value, and the same holds for every bool, enum and int member below.
			get { return OutputLevelModeSetting.Value; }
			set { OutputLevelModeSetting.Value = value; }
		}

		/// <summary>
		/// Common Mode On.
		/// </summary>
		public bool CommonModeOn
		{
			get { return CommonModeOnSetting.Value; }
			set { CommonModeOnSetting.Value = value; }
		}

		/// <summary>
		/// Common Mode Level.
		/// </summary>
		public IDoubleSetting CommonModeLevel
		{
			// Like WaveformLevel, this hands out the setting itself rather than its current value.
			get { return CommonModeLevelSetting; }
		}

		/// <summary>
		/// Common Mode Frequency.
		/// </summary>
		public IDoubleSetting CommonModeFreq
		{
			get { return CommonModeFreqSetting; }
		}

		/// <summary>
		/// Rise Time Mode.
		/// </summary>
		public RiseTimeType RiseTimeMode
		{
			get { return RiseTimeModeSetting.Value; }
			set { RiseTimeModeSetting.Value = value; }
		}

		/// <summary>
		/// Rise Time.
		/// </summary>
		public IDoubleSetting RiseTime
		{
			get { return RiseTimeSetting; }
		}

		/// <summary>
		/// Noise On.
		/// </summary>
		public bool NoiseOn
		{
			get { return NoiseOnSetting.Value; }
			set { NoiseOnSetting.Value = value; }
		}

		/// <summary>
		/// Noise Level.
		/// </summary>
		public IDoubleSetting NoiseLevel
		{
			get { return NoiseLevelSetting; }
		}

		/// <summary>
		/// Invert.
		/// </summary>
		public bool Invert
		{
			get { return InvertSetting.Value; }
			set { InvertSetting.Value = value; }
		}

		/// <summary>
		/// Parity Error.
		/// </summary>
		public bool ParityError
		{
			get { return ParityErrorSetting.Value; }
			set { ParityErrorSetting.Value = value; }
		}

		/// <summary>
		/// Auto Inc (LA).
		/// </summary>
		public bool AutoIncLa
		{
			get { return AutoIncLaSetting.Value; }
			set { AutoIncLaSetting.Value = value; }
		}

		/// <summary>
		/// Auto Inc (TOD).
		/// </summary>
		public bool AutoIncTod
		{
			get { return AutoIncTodSetting.Value; }
			set { AutoIncTodSetting.Value = value; }
		}

		/// <summary>
		/// User Defined CRC ChA.
		/// </summary>
		public bool UserDefinedCrcChA
		{
			get { return UserDefinedCrcChASetting.Value; }
			set { UserDefinedCrcChASetting.Value = value; }
		}

		/// <summary>
		/// CRC ChA.
		/// </summary>
		public int CrcChA
		{
			// An int read or write passes directly through CrcChASetting.Value, with no checks in
			// this class.
			get { return CrcChASetting.Value; }
			set { CrcChASetting.Value = value; }
		}

		/// <summary>
		/// User Defined CRC ChB.
		/// </summary>
		public bool UserDefinedCrcChB
		{
			get { return UserDefinedCrcChBSetting.Value; }
			set { UserDefinedCrcChBSetting.Value = value; }
		}

		/// <summary>
		/// CRC ChB.
		/// </summary>
		public int CrcChB
		{
			get { return CrcChBSetting.Value; }
			set { CrcChBSetting.Value = value; }
		}
		#endregion

		#region IDisposable support

		/// <summary>
		/// Releases the managed settings, then tells the garbage collector not to run a finalizer
		/// for this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Only the managed path does any work. A call with false changes nothing, including
			// the disposed flag.
			if (disposing == true)
			{
				// Skipped on repeat calls, because the properties are already null and calling
				// Dispose on them would throw NullReferenceException.
				if (!this.disposed)
				{
					// Free any other managed objects here. 
					OutputLevelModeSetting.Dispose();
					// Clearing each reference after disposing it makes later use of the interface
					// members fail with NullReferenceException instead of reaching a disposed
					// setting.
					OutputLevelModeSetting = null;
					OutputLevelSetting.Dispose();
					OutputLevelSetting = null;
					CommonModeOnSetting.Dispose();
					CommonModeOnSetting = null;
					CommonModeLevelSetting.Dispose();
					CommonModeLevelSetting = null;
					CommonModeFreqSetting.Dispose();
					CommonModeFreqSetting = null;
					RiseTimeSetting.Dispose();
					RiseTimeSetting = null;
					NoiseOnSetting.Dispose();
					NoiseOnSetting = null;
					NoiseLevelSetting.Dispose();
					NoiseLevelSetting = null;
					InvertSetting.Dispose();
					InvertSetting = null;					
					ParityErrorSetting.Dispose();
					ParityErrorSetting = null;
					// The disposal order differs from the declaration order, but each of the 18
					// settings is disposed and cleared exactly once.
					RiseTimeModeSetting.Dispose();
					RiseTimeModeSetting = null;
					AutoIncLaSetting.Dispose();
					AutoIncLaSetting = null;
					AutoIncTodSetting.Dispose();
					AutoIncTodSetting = null;
					UserDefinedCrcChASetting.Dispose();
					UserDefinedCrcChASetting = null;
					CrcChASetting.Dispose();
					CrcChASetting = null;
					CrcChBSetting.Dispose();
					CrcChBSetting = null;
					UserDefinedCrcChBSetting.Dispose();
					UserDefinedCrcChBSetting = null;					
					EnableIsisTestLoopSetting.Dispose();
					EnableIsisTestLoopSetting = null;
				}
				// Set outside the inner check, so the flag is also true after a repeat call. It
				// stays inside the disposing branch.
				disposed = true;
			}
		}
		#endregion
	}
}
