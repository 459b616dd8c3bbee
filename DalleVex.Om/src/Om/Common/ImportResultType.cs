namespace DalleVex.Om.Common
{
    /// <summary>The shape of the data that an import found in a file.</summary>
    public enum ImportResultType
    {
        /// <summary>XY data: a trace per channel.</summary>
        Normal,
        /// <summary>A single reading per channel (meter data).</summary>
        Points,
        /// <summary>A sweep's points with the pilot tone's frequency and duration.</summary>
        Sweep,
        Impulse,
        /// <summary>Level and distortion columns (three data sets a channel).</summary>
        LevelAndDistortion,
        Array31,
        // Names the program uses for the same shapes: each alias keeps the value of the member it names.
        Default = Normal,
        XYData = Normal,
        SteppedFrequencySweep = Sweep,
        MeterResult = LevelAndDistortion,
    }
}
