/*
 * Wraps the digital-input state variables from a signal path setup context in typed setting
 * objects and exposes their values as plain properties. The constructor builds each setting from
 * the matching context variable, and every bool, int, enum and double property reads and writes
 * through that setting's Value. SerializeReportSettings writes one termination line, chosen by the
 * caller, plus the jitter setting into a report section. Dispose releases the settings and nulls
 * the properties that hold them.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel
{
    public class DigitalInputSettings : MarshalByRefObject,IDigitalInputSettings
    {
        public BoolSetting DigitalUnbalInputTermSetting{get;private set;}
        public BoolSetting DigitalBalInputTermSetting { get; private set; }
        public IntSetting DigitalInputBitDepthSetting { get; private set; }
        public EnumSetting<MeasureJitterInputSignal> MeasureJitterSetting { get; private set; }
        public EnumSetting<InputFrequencyScalingType> InputFrequencyScalingTypeSetting { get; private set; }
        public DoubleSetting FixedInputSampleRateSetting { get; private set; }

        internal DigitalInputSettings(SignalPathSetupContext context)
        {
            DigitalUnbalInputTermSetting = new BoolSetting(context.DigitalUnbalInputTerm);
            DigitalBalInputTermSetting = new BoolSetting(context.DigitalBalInputTerm);
            DigitalInputBitDepthSetting = new IntSetting(context.DigitalInputBitDepth);
            // Only the first entry of the context's InputSettings is bound for jitter measurement,
            // so that collection must hold at least one entry when this runs.
            MeasureJitterSetting = new EnumSetting<MeasureJitterInputSignal>(context.InputSettings[0].MeasureJitter);
            InputFrequencyScalingTypeSetting = new EnumSetting<InputFrequencyScalingType>(context.InputFrequencyScalingType, context.IncludeInputFrequencyScalingType);
            // The unit references are passed in with the value, and IsSampleRate flags this double
            // setting as a sample rate.
            FixedInputSampleRateSetting = new DoubleSetting(context.FixedInputSampleRate, context.UnitReferences) {IsSampleRate = true};
		}

	    /// <summary>
	    /// This and the properties below are thin pass-throughs to the matching setting's Value.
	    /// Writing here changes the same state seen through the exposed Setting object, and the
	    /// reverse also holds.
	    /// </summary>
	    public bool UnbalancedInputTermination
        {
            get { return DigitalUnbalInputTermSetting.Value; }
            set { DigitalUnbalInputTermSetting.Value = value; }
        }

        public bool BalancedInputTermination
        {
            get { return DigitalBalInputTermSetting.Value; }
            set { DigitalBalInputTermSetting.Value = value; }
        }

        public int BitDepth
        {
            get { return DigitalInputBitDepthSetting.Value; }
            set { DigitalInputBitDepthSetting.Value = value; }
        }

        public MeasureJitterInputSignal MeasureInputSignalType
        {
            get { return MeasureJitterSetting.Value; }
            set { MeasureJitterSetting.Value = value; }
        }

        public InputFrequencyScalingType ScaleFreqBy
        {
            get { return InputFrequencyScalingTypeSetting.Value; }
            set { InputFrequencyScalingTypeSetting.Value = value; }
        }

        public double FixedInputSampleRate
        {
            get { return FixedInputSampleRateSetting.Value; }
            set { FixedInputSampleRateSetting.Value = value; }
        }

        /// <summary>
        /// Only one termination line is written, and balanced chooses it: true writes
        /// BalInputTermEnable and false writes UnbalInputTermEnable, each as a localized Yes or No
        /// string. The jitter line is always added afterwards, and it is passed as the setting
        /// object rather than as text.
        /// </summary>
        public void SerializeReportSettings(ReportSection section, bool balanced)
        {
            if (balanced)
            {
                section.AddSetting(ReportLabel.BalInputTermEnable, BalancedInputTermination ? ResourceString.Yes.ToResourceString() : ResourceString.No.ToResourceString());
            }
            else
            {
                section.AddSetting(ReportLabel.UnbalInputTermEnable, UnbalancedInputTermination ? ResourceString.Yes.ToResourceString() : ResourceString.No.ToResourceString());
            }

            section.AddSetting(ReportLabel.InputDigitalMeasureJitter,MeasureJitterSetting);
        }

        /// <summary>
        /// Each setting is disposed and then nulled. After this, any pass-through property throws
        /// NullReferenceException, and a second Dispose call would throw on the first line, so call
        /// it only once.
        /// </summary>
        public virtual void Dispose()
        {
            DigitalUnbalInputTermSetting.Dispose();
            DigitalUnbalInputTermSetting = null;
            DigitalBalInputTermSetting.Dispose();
            DigitalBalInputTermSetting = null;
            DigitalInputBitDepthSetting.Dispose();
            DigitalInputBitDepthSetting = null;
            MeasureJitterSetting.Dispose();
            MeasureJitterSetting = null;
            InputFrequencyScalingTypeSetting.Dispose();
            InputFrequencyScalingTypeSetting = null;
            FixedInputSampleRateSetting.Dispose();
            FixedInputSampleRateSetting = null;
        }
    }
}
