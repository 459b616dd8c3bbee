namespace DalleVex.API
{
	///	<summary>
	///	Non-Analyzer interface of the FenmeVio Stepped Sweep Results.
	///	</summary>
	public interface ISteppedSweepResults
	{
		///	<summary>
		///	Gets all XY Graphs that contain values with physical units of measure like Level in V or W for the Result.
		///	</summary>
		IXYGraph Level { get; }

		///	<summary>
		///	Gets all XY Graphs that contain values with physical units of measure like gain in dB for the Result.
		///	</summary>
		IXYGraph Gain { get; }

		///	<summary>
		///	Gets all XY Graphs that contain values with physical units of measure like phase in deg for the Result.
		///	</summary>
		IXYGraph Phase { get; }

		///	<summary>
		///	Gets all XY Graphs that contain values with physical units of measure like relative level in dBrA,dBrV, or dBrG, etc. for the Result.
		///	</summary>
		IRelativeLevelXYGraph RelativeLevel { get; }

		///	<summary>
		///	Gets all XY Graphs that contain values Thd+N Level in V or W for the Result.
		///	</summary>
		IXYGraph ThdNLevel { get; }

		///	<summary>
		///	Gets all XY Graphs that contain values Thd+N Ratio in % or dB for the Result.
		///	</summary>
		IXYGraph ThdNRatio { get; }

		///	<summary>
		///	Gets all XY Graphs that contain values Linearity in dB for the Result.
		///	</summary>
		ILinearityXYGraph Linearity { get; }

		///	<summary>
		///	Gets all XY Graphs that contain values Deviation in dB for the Result.
		///	</summary>
		IDeviationMeterWithSmoothingGraph Deviation { get; }

		///	<summary>
		///	Gets all XY Graphs that contain values Average Jitter Level in dBrAJP for the Result.
		///	</summary>
		IXYGraph AverageJitterLevel { get; }

		///	<summary>
		///	Gets all XY Graphs that contain values Sinad in dB for the Result.
		///	</summary>
		IXYGraph Sinad { get; }

		///	<summary>
		///	Gets all XY Graphs that contain values Sinad in dB for the Result.
		///	</summary>
		IXYGraph SinadVsMeasuredLevel { get; }

		/// <summary>
		/// Gets all XY graphs that contain Error Rate values.
		/// </summary>
		IXYGraph ErrorRate { get; }

		/// <summary>
		/// Gets all XY graphs that contain Bandpass Level values.
		/// </summary>
		IXYGraph BandpassLevel { get; }

		/// <summary>
		/// Gets all XY graphs that contain Crest Factor values.
		/// </summary>
		IXYGraph CrestFactor { get; }

		/// <summary>
		/// Gets all XY graphs that contain Frequency values.
		/// </summary>
		IXYGraph Frequency { get; }

		/// <summary>
		/// Gets all XY graphs that contain Peak Level values.  For example, Analog Vpk or Digital dBFS.
		/// </summary>
		IXYGraph PeakLevel { get; }

		/// <summary>
		/// Gets all XY graphs that contain Input Sample Rate values.
		/// </summary>
		IXYGraph InputSampleRate { get; }

		/// <summary>
		/// Gets all XY graphs that contain Thd+N Ratio Vs. Measured Level values.
		/// </summary>
		IXYGraph ThdnRatioVsMeasuredLevel { get; }

		/// <summary>
		/// Gets all XY graphs that contain Thd+N Level Vs. Measured Level values.
		/// </summary>
		IXYGraph ThdnLevelVsMeasuredLevel { get; }

		/// <summary>
		/// Gets all XY graphs that contain IMD Ratio values.
		/// </summary>
		IXYGraph ImdRatio { get; }

		/// <summary>
		/// Gets all XY graphs that contain RMS Level Ratio values.
		/// </summary>
		IXYGraph RmsLevelRatio { get; }

		/// <summary>
		/// Gets all XY graphs that contain Digital Interface Level values. That is, the average level of the generator's peak amplitude taken through the digital interface.
		/// </summary>
		IXYGraph DigitalInterfaceLevel { get; }

		/// <summary>
		/// Gets all XY graphs that contain DC Level values.  Not valid for measurements that do not support DCX.
		/// </summary>
		IXYGraph DcLevel { get; }

		/// <summary>
		/// Gets all XY graphs that contain Resistance DCX values.  Not valid for measurements that do not support DCX.
		/// </summary>
		IXYGraph ResistanceDcx { get; }

		/// <summary>
		/// Gets all XY graphs that contain DC Level DCX values.  Not valid for measurements that do not support DCX.
		/// </summary>
		IXYGraph DcLevelDcx { get; }

		/// <summary>
		/// Gets XY graphs that contain Crest Factor Vs. Measured Level values.
		/// </summary>
		IXYGraph CrestFactorVsMeasuredLevel { get; }
	}
}
