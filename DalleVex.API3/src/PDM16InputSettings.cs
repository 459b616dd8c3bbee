/*
 * Exposes PDM16 input configuration to COM clients as a thin pass-through over a DalleVex.API
 * settings object. Enum properties convert by numeric value in both directions, plain values pass
 * straight through, and the three DoubleSetting properties hand back a fresh wrapper on every
 * read. ScaleFreqBy and FixedInputSampleRate are reached through ICommonDigitalInputSettings, the
 * same way PdmInputSettings reaches them.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class PDM16InputSettings
    {
        internal DalleVex.API.IPDM16InputSettings Instance { get; }

        internal PDM16InputSettings(DalleVex.API.IPDM16InputSettings instance)
        {
            Instance = instance;
        }

        public ClockDirection BitClkDir
        {
            get { return (ClockDirection)Instance.BitClkDir; }
            set { Instance.BitClkDir = (DalleVex.API.ClockDirection)value; }
        }

        public Pdm16DecimationRatio Decimation
        {
            get { return (Pdm16DecimationRatio)Instance.Decimation; }
            set { Instance.Decimation = (DalleVex.API.Pdm16DecimationRatio)value; }
        }

        /// <summary>
        /// Getter only. Each read builds a new DoubleSetting around the returned object, so two
        /// reads give different wrapper references and should not be compared by reference.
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

        /// <summary>
        /// Read-only here, so the rate can be read but not set through this wrapper.
        /// </summary>
        public double BitClockRate
        {
            get { return Instance.BitClockRate; }
        }

        public bool EnableClkOutputs
        {
            get { return Instance.EnableClkOutputs; }
            set { Instance.EnableClkOutputs = value; }
        }

        public bool IsPodPresent
        {
            get { return Instance.IsPodPresent; }
        }

        public int NumChannels
        {
            get { return Instance.NumChannels; }
            set { Instance.NumChannels = value; }
        }

        /// <summary>
        /// These two members are not declared on IPDM16InputSettings and are reached by an explicit
        /// cast. An InvalidCastException here means the wrapped object does not implement
        /// ICommonDigitalInputSettings.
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
