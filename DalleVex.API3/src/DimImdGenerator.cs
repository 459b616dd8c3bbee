/*
 * Wraps an IDimImdGenerator for COM. The sine and square frequencies are read only, while On and
 * Waveform can be set; Waveform crosses between the two DimWaveform enums by numeric cast. Levels
 * returns a new GeneratorLevels wrapper on each read. Channel enablement comes in two overload
 * pairs, one taking OutputChannelIndex and one taking a plain int, and each reaches the inner
 * object's matching overload.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DimImdGenerator
    {
        internal IDimImdGenerator Instance { get; private set; }
        internal DimImdGenerator(IDimImdGenerator instance)
        {
            Instance = instance;
        }
        public double SineFrequency
        {
            get
            {
                return (double)Instance.SineFrequency;
            }
        }
        public double SquareFrequency
        {
            get
            {
                return (double)Instance.SquareFrequency;
            }
        }
        public bool On
        {
            get
            {
                return Instance.On;
            }
            set
            {
                Instance.On = value;
            }
        }
        public DimWaveform Waveform
        {
            get
            {
                return (DimWaveform)Instance.Waveform;
            }
            set
            {
                Instance.Waveform = (DalleVex.API.DimWaveform)value;
            }
        }
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(Instance.Levels);
            }
        }
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            // The enum is cast by value to the inner OutputChannelIndex, so a channel keeps its
            // number across the two enums.
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }
        public void SetChannelEnabled(int ch, bool enabled)
        {
            // The int overload passes the raw number straight on. Nothing here checks that it
            // names a real channel.
            Instance.SetChannelEnabled(ch, enabled);
        }
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }
        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }
    }
}
