using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// A generator that can provide regulation to achieve reaching a target value
    /// </summary>
    public interface IRegulatedFrequencySweepGenerator
    {
        /// <summary>
        /// Gets the start.frequency setting
        /// </summary>
        IDoubleSetting StartFrequency { get; }
        /// <summary>
        /// Gets the stop.frequency setting
        /// </summary>
        IDoubleSetting StopFrequency { get; }
        /// <summary>
        /// Gets the sweep.parameters setting
        /// </summary>
        IFrequencySweepParameters SweepParameters { get; }

        /// <summary>
        /// Enables or disables each of the <see cref="OutputChannelIndex">analog output channels on the measurement.</see> 
        /// </summary>
        void SetChannelEnabled(OutputChannelIndex ch, bool enabled);

        /// <summary>
        /// Enables or disables each of the <see cref="OutputChannelIndex">analog output channels on the measurement.</see> 
        /// </summary>
        void SetChannelEnabled(int ch, bool enabled);

        /// <summary>
        /// Reflects whether the selected analog output channel is enabled (true) or disabled (false).
        /// </summary>
        bool GetChannelEnabled(OutputChannelIndex ch);
        /// <summary>
        /// Reflects whether the selected analog output channel is enabled (true) or disabled (false).
        /// </summary>
        bool GetChannelEnabled(int ch);

        /// <summary>
        /// Switches between only the analog output generating a signal (Zero Phase) and the analog output and a common mode signal (Common Mode) being generated. This property switches for all channels enabled. If only one analog output channel is enabled, it simply uses the same setting.
        /// </summary>
        AnalogSineGeneratorMode AnalogSineMode { get; set; }

        /// <summary>
        /// Enables phase aligning between the analog outputs of the generator should the number of samples at a given frequency requested not work out as a perfect integer.
        /// </summary>
        bool PrecisionTune { get; set; }

        /// <summary>
        /// Sets the DC offset of one output channel as a number, read in OffsetUnit.
        /// </summary>
        void SetOffsetValue(OutputChannelIndex ch, double offset);

        /// <summary>
        /// Sets the offset from text. The text may carry its own unit.
        /// </summary>
        void SetOffsetValue(OutputChannelIndex ch, string offset);

        /// <summary>
        /// Reads the offset converted to the named unit, which should be one of OffsetUnitList.
        /// </summary>
        double GetOffsetValue(OutputChannelIndex ch, string unit);

        /// <summary>
        /// Reads the offset in the current OffsetUnit.
        /// </summary>
        double GetOffsetValue(OutputChannelIndex ch);

        /// <summary>
        /// Formats the offset as text in the named unit.
        /// </summary>
        string GetOffsetText(OutputChannelIndex ch, string unit);

        /// <summary>
        /// Formats the offset as text in OffsetUnit.
        /// </summary>
        string GetOffsetText(OutputChannelIndex ch);

        /// <summary>
        /// Unit used by the overloads that take no unit argument. Changing it changes how the
        /// numeric overloads are read.
        /// </summary>
        string OffsetUnit { get; set; }

        /// <summary>
        /// Units accepted for OffsetUnit and for the unit arguments.
        /// </summary>
        string[] OffsetUnitList { get; }

    }
}
