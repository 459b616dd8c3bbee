/*
 * Exposes PDM input configuration to COM clients as a pass-through over a DalleVex.API settings
 * object. It mirrors PDM16InputSettings but adds a data edge, a jitter input signal choice and an
 * EnableOutputs flag, in place of EnableClkOutputs, NumChannels and IsPodPresent. Enum values
 * convert by number in both directions, and DoubleSetting properties return a new wrapper per
 * read. The two common digital settings go through an explicit ICommonDigitalInputSettings cast.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class PdmInputSettings
    {
        internal DalleVex.API.IPdmInputSettings Instance { get; }

        internal PdmInputSettings(DalleVex.API.IPdmInputSettings instance)
        {
            Instance = instance;
        }

        public ClockDirection BitClkDir
        {
            get { return (ClockDirection)Instance.BitClkDir; }
            set { Instance.BitClkDir = (DalleVex.API.ClockDirection)value; }
        }

        /// <summary>
        /// PdmDataEdge and PdmDecimationRatio are separate from Pdm16DecimationRatio; each is cast
        /// by numeric value to the DalleVex.API enum of the same name.
        /// </summary>
        public PdmDataEdge DataEdge
        {
            get { return (PdmDataEdge)Instance.DataEdge; }
            set { Instance.DataEdge = (DalleVex.API.PdmDataEdge)value; }
        }

        public PdmDecimationRatio Decimation
        {
            get { return (PdmDecimationRatio)Instance.Decimation; }
            set { Instance.Decimation = (DalleVex.API.PdmDecimationRatio)value; }
        }

        /// <summary>
        /// Getter only; each read builds a new DoubleSetting around the returned object.
        /// </summary>
        public DoubleSetting DecimatedRate
        {
            get { return new DoubleSetting(Instance.DecimatedRate); }
        }

        public DoubleSetting LogicLevel
        {
            get { return new DoubleSetting(Instance.LogicLevel); }
        }

        public DoubleSetting VddLevel
        {
            get { return new DoubleSetting(Instance.VddLevel); }
        }

        public bool LimitLogicLevel
        {
            get { return Instance.LimitLogicLevel; }
            set { Instance.LimitLogicLevel = value; }
        }

        public bool VddOn
        {
            get { return Instance.VddOn; }
            set { Instance.VddOn = value; }
        }

        public double BitClockRate
        {
            get { return Instance.BitClockRate; }
        }

        /// <summary>
        /// Named MeasureInputSignalType but typed MeasureJitterInputSignal; the value maps by
        /// number onto the DalleVex.API enum of that type.
        /// </summary>
        public MeasureJitterInputSignal MeasureInputSignalType
        {
            get { return (MeasureJitterInputSignal)Instance.MeasureInputSignalType; }
            set { Instance.MeasureInputSignalType = (DalleVex.API.MeasureJitterInputSignal)value; }
        }

        public bool EnableOutputs
        {
            get { return Instance.EnableOutputs; }
            set { Instance.EnableOutputs = value; }
        }

        /// <summary>
        /// Not on IPdmInputSettings itself, so reached by a cast that throws InvalidCastException
        /// if the object lacks ICommonDigitalInputSettings.
        /// </summary>
        public InputFrequencyScalingType ScaleFreqBy
        {
            get { return (InputFrequencyScalingType)((DalleVex.API.ICommonDigitalInputSettings)Instance).ScaleFreqBy; }
            set { ((DalleVex.API.ICommonDigitalInputSettings)Instance).ScaleFreqBy = (DalleVex.API.InputFrequencyScalingType)value; }
        }

        public double FixedInputSampleRate
        {
            get { return ((DalleVex.API.ICommonDigitalInputSettings)Instance).FixedInputSampleRate; }
            set { ((DalleVex.API.ICommonDigitalInputSettings)Instance).FixedInputSampleRate = value; }
        }
    }
}
