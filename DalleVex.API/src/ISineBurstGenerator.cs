namespace DalleVex.API
{
    ///	<summary>
    ///	Base interface for the Sine Burst Generator of an TelviRixProject.
    ///	</summary>
    public interface ISineBurstGenerator
	{
		///	<summary>
		///	Returns the object containing the Sine Burst generator settings.
		///	</summary>
	    ISineBurstGeneratorSettings SineBurst { get; }
	}

    ///	<summary>
    ///	Base interface for the parameters of a sine burst in an TelviRixProject. The parameters pertain to a single burst in a train of bursts.
    ///	</summary>
    public interface ISineBurstGeneratorSettings
	{
		///	<summary>
		///	Length type
		///	</summary>
	    SineBurstLengthType LengthType { get; set; }
		///	<summary>
		///	The number of cycles a sine wave is on during a sine burst. If "HighTimeSeconds" is used, the high time will be an approximation. It is equal to (HighTimeSeconds * frequency) where integer(HighTimeSeconds * frequency) is computed first. i.e. If "HighTimeSeconds" is used, this property is read-only.
		///	</summary>
	    int HighTimeCycles { get; set; }
		///	<summary>
		///	The number of cycles between sine bursts. If "IntervalSeconds" is used, the interval will be an approximation. It is equal to (IntervalSeconds * frequency) where integer(IntervalSeconds * frequency) is computed first. i.e. If "IntervalSeconds" is used, this property is read-only.
		///	</summary>
	    int IntervalCycles { get; set; }
		///	<summary>
		///	The length of seconds a sine wave is on during a sine burst. If "HighTimeCycles" is used, the high time will be an approximation. It is equal to ceil(frequency * HighTimeCycles) / frequency. i.e. If "HighTimeCycles" is used, this property is read-only.
		///	</summary>
	    double HighTimeSeconds { get; set; }
		///	<summary>
		///	The number of seconds between sine bursts. If "IntervalCycles" is used, the interval will be an approximation. It is equal to ceil(frequency * IntervalCycles) / frequency. i.e. If "IntervalCycles" is used, this property is read-only.
		///	</summary>
	    double IntervalSeconds { get; set; }
		///	<summary>
		///	Ratio of Low to High times
		///	</summary>
	    IDoubleSetting LowHighRatio { get; }
	}

}
