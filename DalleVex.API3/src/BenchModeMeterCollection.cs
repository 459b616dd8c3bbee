using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3 {
	/// <summary>
	/// Interface describing a collection of bench mode meters displaying a measured value of a result or statistic in an easily readable value.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BenchModeMeterCollection {
		/// <summary>
		/// use when cast from IBenchModeMeterCollection is not possible
		/// </summary>
		/// <param name="instance">wrapped implementation instance</param>
		internal BenchModeMeterCollection(DalleVex.API.IBenchModeMeterCollection instance) {
			// The wrapped instance is stored without a null check, so a null here only surfaces on
			// the first member access, as a NullReferenceException inside whichever call touches
			// it.
			Instance = instance;
		}
		/// <summary>
		/// wrapped implementation instance
		/// </summary>
		internal DalleVex.API.IBenchModeMeterCollection Instance {
			// Every public member forwards straight to this instance, so the wrapper keeps no
			// state of its own and every read reflects the instrument's state at the moment of the
			// call.
			get;
			// The private setter keeps the instance fixed after construction. Reassigning it
			// elsewhere would silently move every forwarded call to another collection.
			private set;
		}
		/// <summary>
		/// Number of meters currently in the collection.
		/// </summary>
		public int Count { get { return Instance.Count; } }
		/// <summary>
		/// Absolute on/off switch for all meters in the collection.
		/// Turning the instrument on means constantly updating the displayed values.
		/// Turning the instrument off means stopped what the instrument is doing (saving
		/// power, or saving electricity bill).
		/// Turning on or off leaves the individual visibility status of the instruments
		/// unchanged.
		/// </summary>
		public Boolean Enabled { get { return Instance.Enabled; } set { Instance.Enabled = value; } }
		/// <summary>
		/// Turns the individual meters on or off.
		/// However, the instruments in the collection are still operating (if set to on with
		/// respect to the 'instrument on/off' control.
		/// Thus, any subsequent turning on of the individual instruments updates the meter
		/// readings newly, without having to wait for the first readings to be given.
		/// </summary>
		public Boolean MetersVisible { get { return Instance.MetersVisible; } set { Instance.MetersVisible = value; } }
		/// <summary>
		/// Get and set the active data bits type that will be calculated and used to calculate
		/// the BenchModeMeterType.THDR_N resulting values.
		/// </summary>
		public ActiveDataBitsType BitsMeterType { get { return (ActiveDataBitsType)Instance.BitsMeterType; } set { Instance.BitsMeterType = (DalleVex.API.ActiveDataBitsType)value; } }
		/// <summary>
		/// Gets the associated meter calculation for the meter at the given index.
		/// </summary>
		/// <param name="monitorIndex">Index of a meter in the collection.</param>
		/// <returns>The calculation indicated by the associated meter.</returns>
		public BenchModeMeterTypeEnum GetMeterType(Int32 monitorIndex) { return Instance.GetMeterType(monitorIndex).ToEnum(); }
		/// <summary>
		/// Adds a meter for the indicated calculation to the collection.
		/// To add a the SFDR/THD, the BitsMeterType should be set before this call.
		/// Duplicate meters can be created by calling this method with the same values again.
		/// </summary>
		/// <param name="meterType">Calculation to be instrumented by the meter.</param>
		public void Add(BenchModeMeterTypeEnum meterType) { Instance.Add(meterType.ToBenchModeMeterType()); }
		/// <summary>
		/// Adds a meter for the indicated calculation to the collection.
		/// To add a the SFDR/THD, the BitsMeterType should be set before this call.
		/// Duplicate meters can be created by calling this method with the same values again.
		/// </summary>
		/// <param name="meterType">Calculation to be instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		public void Add(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input) { Instance.Add(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input); }
		/// <summary>
		/// Removes the meter at the indicated location.
		/// </summary>
		/// <param name="monitorIndex">Index of a meter in the collection.</param>
		public void Remove(Int32 monitorIndex) { Instance.Remove(monitorIndex); }
		/// <summary>
		/// Removes the meter for the indicated calculation from the collection.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		public void Remove(BenchModeMeterTypeEnum meterType) { Instance.Remove(meterType.ToBenchModeMeterType()); }
		/// <summary>
		/// Removes the meter for the indicated calculation from the collection.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		public void Remove(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input) { Instance.Remove(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input); }
		/// <summary>
		/// Test if the meter reported a valid reading.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <returns>true if there is a valid  reading, false otherwise (for example if measurement input was clipped).</returns>
		public Boolean IsValid(BenchModeMeterTypeEnum meterType) { return Instance.IsValid(meterType.ToBenchModeMeterType()); }
		/// <summary>
		/// Test if the meter reported a valid reading.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		/// <returns>true if there is a valid  reading, false otherwise (for example if measurement input was clipped).</returns>
		public Boolean IsValid(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input) { return Instance.IsValid(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input); }
		/// <summary>
		/// Test if the meter was added to the collection.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <returns>true if the given calculation is in the collection, false otherwise.</returns>
		public Boolean Contains(BenchModeMeterTypeEnum meterType) { return Instance.Contains(meterType.ToBenchModeMeterType()); }
		/// <summary>
		/// Test if the meter was added to the collection.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		/// <returns>true if the given calculation is in the collection, false otherwise.</returns>
		public Boolean Contains(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input) { return Instance.Contains(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input); }
		/// <summary>
		/// Gets the last reading of the meter.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="unit">
		/// Units for the returned values.
		/// Should be from the Unit property of the SampleUnitDisplay.
		/// </param>
		/// <returns>Result value for the reading issued by the meter.</returns>
		public Double[] GetReadings(BenchModeMeterTypeEnum meterType, String unit) { return Instance.GetReadings(meterType.ToBenchModeMeterType(), unit); }
		/// <summary>
		/// Gets the last reading of the meter.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		/// <param name="unit">
		/// Units for the returned values.
		/// Should be from the Unit property of the SampleUnitDisplay.
		/// </param>
		/// <returns>Result value for the reading issued by the meter.</returns>
		public Double[] GetReadings(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input, String unit) { return Instance.GetReadings(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input, unit); }
		/// <summary>
		/// Gets the last unit-less reading of the meter.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <returns>The current display value as a mathematical unit-less scalar.</returns>
		public Double[] GetReadings(BenchModeMeterTypeEnum meterType) { return Instance.GetReadings(meterType.ToBenchModeMeterType()); }
		/// <summary>
		/// Gets the last unit-less reading of the meter.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		/// <returns>The current display value as a mathematical unit-less scalar.</returns>
		public Double[] GetReadings(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input) { return Instance.GetReadings(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input); }
		/// <summary>
		/// Returns any warnings that may have occurred since the last call.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <returns>An array with all warning texts available.</returns>
		public String[] GetWarnings(BenchModeMeterTypeEnum meterType) { return Instance.GetWarnings(meterType.ToBenchModeMeterType()); }
		/// <summary>
		/// Returns any warnings that may have occurred since the last call.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		/// <returns>An array with all warning texts available.</returns>
		public String[] GetWarnings(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input) { return Instance.GetWarnings(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input); }
		/// <summary>
		/// Saves the time-series of the last meter readings to file (if supported for the
		/// particular meter).
		/// </summary>
		/// <param name="fileName">Target file name.  Can be relative to the apwork:// directory if containing the string "apwork://".</param>
		/// <param name="append">If true the file will be appended if existing.  If false any existing file will be overwritten.</param>
		public void SaveMeterData(String fileName, Boolean append) { Instance.SaveMeterData(fileName, append); }
		/// <summary>
		/// Brings the window on top of all others on the screen without otherwise changing
		/// the window state. If the window was previously hidden, it will become visible.
		/// </summary>
		public void Show() { Instance.Show(); }
		/// <summary>
		/// Gets the display settings of the indicated meter.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <returns>The current display settings of the meter.</returns>
		public GraphAxis GetDisplaySettings(BenchModeMeterTypeEnum meterType) { return new GraphAxis(Instance.GetDisplaySettings(meterType.ToBenchModeMeterType())); }
		/// <summary>
		/// Gets the display settings of the indicated meter.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		/// <returns>The current display settings of the meter.</returns>
		public GraphAxis GetDisplaySettings(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input) { return new GraphAxis(Instance.GetDisplaySettings(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input)); }
		/// <summary>
		/// Gets the display settings of the indicated meter.
		/// </summary>
		/// <param name="meterIndex">Index of a meter in the collection.</param>
		/// <returns>The current display settings of the meter.</returns>
		public GraphAxis GetDisplaySettings(Int32 meterIndex) { return new GraphAxis(Instance.GetDisplaySettings(meterIndex)); }
		/// <summary>
		/// Gets the alarm limits of the indicated meter.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <returns>The current alarm limits of the meter.</returns>
		public MeterLimits GetLimitSettings(BenchModeMeterTypeEnum meterType) { return new MeterLimits(Instance.GetLimitSettings(meterType.ToBenchModeMeterType())); }
		/// <summary>
		/// Gets the alarm limits of the indicated meter.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		/// <returns>The current alarm limits of the meter.</returns>
		public MeterLimits GetLimitSettings(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input) { return new MeterLimits(Instance.GetLimitSettings(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input)); }
		/// <summary>
		/// Gets the alarm limits of the indicated meter.
		/// </summary>
		/// <param name="meterIndex">Index of a meter in the collection.</param>
		/// <returns>The current alarm limits of the meter.</returns>
		public MeterLimits GetLimitSettings(Int32 meterIndex) { return new MeterLimits(Instance.GetLimitSettings(meterIndex)); }
		/// <summary>
		/// Gets the number of channels the indicated meter displays.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <returns>The current number of channels the meter displays.</returns>
		public Int32 GetChannelCount(BenchModeMeterTypeEnum meterType) { return Instance.GetChannelCount(meterType.ToBenchModeMeterType()); }
		/// <summary>
		/// Gets the number of channels the indicated meter displays.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		/// <returns>The current number of channels the meter displays.</returns>
		public Int32 GetChannelCount(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input) { return Instance.GetChannelCount(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input); }
		/// <summary>
		/// Gets the number of channels the indicated meter displays.
		/// </summary>
		/// <param name="meterIndex">Index of a meter in the collection.</param>
		/// <returns>The current number of channels the meter displays.</returns>
		public Int32 GetChannelCount(Int32 meterIndex) { return Instance.GetChannelCount(meterIndex); }
		/// <summary>
		/// Resets the accumulated min and max values of the meter.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		public void ResetMinMax(BenchModeMeterTypeEnum meterType) { Instance.ResetMinMax(meterType.ToBenchModeMeterType()); }
		/// <summary>
		/// Resets the accumulated min and max values of the meter.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		public void ResetMinMax(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input) { Instance.ResetMinMax(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input); }
		/// <summary>
		/// Gets accumulated min values of the meter, for all channels.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="unit">
		/// Units for the returned values.
		/// Should be from the Unit property of the SampleUnitDisplay.
		/// </param>
		/// <returns>Current accumulated minimum values observed at the meter's input.</returns>
		public Double[] GetMinValues(BenchModeMeterTypeEnum meterType, String unit) { return Instance.GetMinValues(meterType.ToBenchModeMeterType(), unit); }
		/// <summary>
		/// Gets accumulated min values of the meter, for the given channel.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		/// <param name="unit">
		/// Units for the returned values.
		/// Should be from the Unit property of the SampleUnitDisplay.
		/// </param>
		/// <returns>Current accumulated minimum values observed at the meter's input.</returns>
		public Double[] GetMinValues(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input, String unit) { return Instance.GetMinValues(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input, unit); }
		/// <summary>
		/// Gets accumulated max values of the meter, for all channels.
		/// This assumes that the calculation on CH-1 will also exist on any other CH-x. If
		/// multiple assignment input is available, then using this method would be ambiguous
		/// and an exception is thrown.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="unit">
		/// Units for the returned values.
		/// Should be from the Unit property of the SampleUnitDisplay.
		/// </param>
		/// <returns>Current accumulated maximum values observed at the meter's input.</returns>
		public Double[] GetMaxValues(BenchModeMeterTypeEnum meterType, String unit) { return Instance.GetMaxValues(meterType.ToBenchModeMeterType(), unit); }
		/// <summary>
		/// Gets accumulated max values of the meter, for the given channel.
		/// </summary>
		/// <param name="meterType">Calculation instrumented by the meter.</param>
		/// <param name="input">Indicates the measurement channel/analyzer the meter will connect to.</param>
		/// <param name="unit">
		/// Units for the returned values.
		/// Should be from the Unit property of the SampleUnitDisplay.
		/// </param>
		/// <returns>Current accumulated maximum values observed at the meter's input.</returns>
		public Double[] GetMaxValues(BenchModeMeterTypeEnum meterType, TelviRixInputSelection input, String unit) { return Instance.GetMaxValues(meterType.ToBenchModeMeterType(), (DalleVex.API.TelviRixInputSelection)input, unit); }
		/// <summary>
		/// Gets which channel contributes to the value of the indicated reading in the
		/// indicated meter.
		/// </summary>
		/// <param name="meterIndex">Index of a meter in the collection.</param>
		/// <param name="readingIndex">Index of the reading in the indicated meter.</param>
		/// <returns>A 1-based value indicating the channel. 0 indicates a cross-channel calculation.</returns>
		public Int32 GetReadingChannel(Int32 meterIndex, BenchModeMeterReadingIndex readingIndex) { return Instance.GetReadingChannel(meterIndex, (DalleVex.API.BenchModeMeterReadingIndex)readingIndex); }
		/// <summary>
		/// Sets which channel contributes to the value of the indicated reading in the
		/// indicated meter.
		/// </summary>
		/// <param name="meterIndex">Index of a meter in the collection.</param>
		/// <param name="readingIndex">Index of the reading in the indicated meter.</param>
		/// <param name="channelIndex">
		/// A 1-based value indicating the channel. 0 gives a cross-channel calculation or
		/// is used as a placeholder for finding a suitable channel index.
		/// </param>
		public void SetReadingChannel(Int32 meterIndex, BenchModeMeterReadingIndex readingIndex, Int32 channelIndex) { Instance.SetReadingChannel(meterIndex, (DalleVex.API.BenchModeMeterReadingIndex)readingIndex, channelIndex); }
	}
}
