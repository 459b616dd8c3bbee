using System;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>A grouping of properties that are the the options for the generator.  The main generator is always available as the "Sweep" object.</summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class RegulatedFrequencySweepGenerator 
    {
        internal readonly IRegulatedFrequencySweepGenerator Instance;
        internal RegulatedFrequencySweepGenerator(IRegulatedFrequencySweepGenerator instance) { Instance = instance; }
        /// <summary>Sets the start frequency value, with units of hertz supporting the use of k suffix, or the notation 3dB down.
        /// The start frequency.
        /// <br /><br /><b><i>
        /// The start frequency value along with the units in a string expression. The units can be hertz (Hz). Also supports the use of the 'k' suffix, or the notation '3 dB down'. The imperial or metric unit systems may also be inserted, like the example shown below, to be either 20.0 rad/s or 3.17744215493293 Hz.
        /// Example: obj.SteppedSweepParameters.StartFrequency = "3.17744215493293 Hz";
        /// The value is substituted for variables(P1,P2,etc), or external parmeter(E1, E2, etc).
        /// </i></b></summary>
        public DoubleSetting StartFrequency
        {
            get
            {
                return new DoubleSetting(Instance.StartFrequency);
            }
        }
        /// <summary>Sets the stop frequency value with units of hertz supporting the use of k suffix
        /// The stop value.
        /// <br /><br /><b><i>
        /// The stop frequency value along with the units in a string expression. The units can be hertz (Hz). Also supports the use of the 'k' suffix, or the notation '3 dB up or down'. The imperial or metric unit systems may also be inserted, like the example shown below, to be either 20.0 rad/s or 3.17744215493293 Hz.
        /// Example: obj.SteppedSweepParameters.StopFrequency = "-20 dB";
        /// The value is substituted for variables(P1,P2,etc), or external parameter(E1, E2, etc).
        /// </i></b></summary>
        public DoubleSetting StopFrequency
        {
            get
            {
                return new DoubleSetting(Instance.StopFrequency);
            }
        }
        /// <summary>Sets the Sweep generator's swept parameters into memory for use, or gets the Sweep generator's swept parameters from the software.
        /// the sweep parameters</summary>
        public FrequencySweepParameters SweepParameters
        {
            get
            {
                return new FrequencySweepParameters(Instance.SweepParameters);
            }
        }
        /// <summary>Sets the mode used by the analog test layer for sine generation. This property is only applicable to analog sine outputs with 192/ATDSP test levels with options AP-B192.
        /// The generator mode.</summary>
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get
            {
                return Instance.AnalogSineMode;
            }
            set
            {
                Instance.AnalogSineMode = value;
            }
        }
        /// <summary>Sets a value that specifies whether outputs should apply a second correction factor in "Precision" mode; default mode of operation.
        /// v The value</summary>
        public Boolean PrecisionTune
        {
            get
            {
                return Instance.PrecisionTune;
            }
            set
            {
                Instance.PrecisionTune = value;
            }
        }
        /// <summary>Selects the type of offset indicated either as dB or '%'.
        /// Use in conjunction with OffsetUnitList property.</summary>
        public String OffsetUnit
        {
            get
            {
                return Instance.OffsetUnit;
            }
            set
            {
                Instance.OffsetUnit = value;
            }
        }
        /// <summary>Gets a listing of alternative units for the offset value for example dB and %.
        /// Use in conjunction with OffsetUnit property.</summary>
        public String[] OffsetUnitList
        {
            get
            {
                return Instance.OffsetUnitList;
            }
        }
        /// <summary>Sets a value that enables or disables an output port.
        /// The output channel type preceed with the first letter associated with the input selector, i.e., AnalogOutput1, DigitalOutput1, etc., or use the OutputChannelIndex.
        /// The enable flag.</summary>
        public void SetChannelEnabled(OutputChannelIndex ch, Boolean enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }
        /// <summary>Sets a value that enables or disables an output port.
        /// The output channel type preceed with the first letter associated with the input selector, i.e., AnalogOutput1, DigitalOutput1, etc., or use the OutputChannelIndex.
        /// The enable flag.</summary>
        public void SetChannelEnabled(Int32 ch, Boolean enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }
        /// <summary>Gets a value that specifies whether the output port is enabled for the analysis.
        /// The output channel type preceed with the first letter associated with the input selector, i.e., AnalogOutput1, DigitalOutput1, etc., or use the OutputChannelIndex.
        /// the value</summary>
        public Boolean GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
        /// <summary>Gets a value that specifies whether the output port is enabled for the analysis.
        /// The output channel type preceed with the first letter associated with the input selector, i.e., AnalogOutput1, DigitalOutput1, etc., or use the OutputChannelIndex.
        /// the value</summary>
        public Boolean GetChannelEnabled(Int32 ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
        /// <summary>Sets a value that contains a relative shift in the output that is applied in addition to the stepping, or '0'.
        /// The output channel type preceed with the first letter associated with the input selector, i.e., AnalogOutput1, DigitalOutput1, etc., or use the OutputChannelIndex.
        /// The value.</summary>
        public void SetOffsetValue(OutputChannelIndex ch, Double offset)
        {
            Instance.SetOffsetValue(ch, offset);
        }
        /// <summary>Sets a value that contains a relative shift in the output that is applied in addition to the stepping, or '0'.
        /// The output channel type preceed with the first letter associated with the input selector, i.e., AnalogOutput1, DigitalOutput1, etc., or use the OutputChannelIndex.
        /// The offset value.</summary>
        public void SetOffsetValue(OutputChannelIndex ch, String offset)
        {
            Instance.SetOffsetValue(ch, offset);
        }
        /// <summary>Gets a value that contains a relative shift in the output that is applied in addition to the stepping, or '0'.
        /// The output channel type preceed with the first letter associated with the input selector, i.e., AnalogOutput1, DigitalOutput1, etc., or use the OutputChannelIndex.
        /// The units to be applied, such as volts or dB.
        /// The value.</summary>
        public Double GetOffsetValue(OutputChannelIndex ch, String unit)
        {
            return Instance.GetOffsetValue(ch, unit);
        }
        /// <summary>Gets a value that contains a relative shift in the output that is applied in addition to the stepping, or '0'.
        /// The output channel type preceed with the first letter associated with the input selector, i.e., AnalogOutput1, DigitalOutput1, etc., or use the OutputChannelIndex.
        /// The value.</summary>
        public Double GetOffsetValue(OutputChannelIndex ch)
        {
            return Instance.GetOffsetValue(ch);
        }
        /// <summary>Gets a value that contains a relative shift in the output that is applied in addition to the stepping, or '0'.
        /// The output channel type preceed with the first letter associated with the input selector, i.e., AnalogOutput1, DigitalOutput1, etc., or use the OutputChannelIndex.
        /// The units to be applied, such as volts or dB.
        /// The offset value.</summary>
        public String GetOffsetText(OutputChannelIndex ch, String unit)
        {
            return Instance.GetOffsetText(ch, unit);
        }
        /// <summary>Gets a value that contains a relative shift in the output that is applied in addition to the stepping, or '0'.
        /// The output channel type preceed with the first letter associated with the input selector, i.e., AnalogOutput1, DigitalOutput1, etc., or use the OutputChannelIndex.
        /// The offset value.</summary>
        public String GetOffsetText(OutputChannelIndex ch)
        {
            return Instance.GetOffsetText(ch);
        }
    }
}
