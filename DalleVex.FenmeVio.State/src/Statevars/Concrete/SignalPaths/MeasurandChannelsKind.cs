using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The measurand channels of an input (a transducer's quantity measured on each channel):
    /// how many there are, each one's source channel, name, gain and sensitivity, and the
    /// acoustic calibrator the sensitivities are set with. Element names and defaults are those
    /// the measurand upgrades write.
    /// </summary>
    [KindTag("SignalPathSetupMeasurandChannelSettingsArray")]
    public class MeasurandChannelsKind : ContainerKind, ISensitivityCollectionKind
    {
        private readonly MeasurandChannelKind[] _channels;

        public MeasurandChannelsKind()
            : base("SignalPathSetupMeasurandChannelSettingsArray")
        {
            NumChannels = Add(new IntKind("NumChannels", 2, 1, SignalPathInputConnectorSettingsKind.MaxChannels, "Channel"));
            _channels = Enumerable.Range(0, SignalPathInputConnectorSettingsKind.MaxChannels).Select(i => Add(new MeasurandChannelKind(i))).ToArray();
            CalibratorSettings = Add(new CalibratorSettingsKind());
            foreach (ScalarKind setting in _channels.SelectMany(c => c.Sensitivity.ScalarDescendants))
                setting.ValueChanged += (s, e) => SettingsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raised after a channel's sensitivity settings changed.</summary>
        public event EventHandler SettingsChanged;

        SensitivitySettingsKind ISensitivityCollectionKind.this[int channel] => _channels[channel].Sensitivity;

        /// <summary>Whether a channel's sensitivity tolerance differs from its default.</summary>
        public bool HaveTolerancesChangedFromDefault
        {
            get { return _channels.Any(c => c.Sensitivity.Tolerance.Value != c.Sensitivity.Tolerance.DefaultValue); }
        }

        /// <summary>How many measurand channels the input has.</summary>
        public IntKind NumChannels { get; }

        public int Length => _channels.Length;

        public MeasurandChannelKind this[int channel] => _channels[channel];

        public CalibratorSettingsKind CalibratorSettings { get; }

        /// <summary>Sets every channel's sensitivity tolerance back to its default, in one transaction.</summary>
        public void ResetTolerances()
        {
            ChangeBatch.Commit(_channels.Select(c => c.Sensitivity.Tolerance.MakeResetChange()).ToList());
        }
    }

    /// <summary>One measurand channel: the input channel it comes from, its name, gain and sensitivity.</summary>
    [KindTag("SignalPathSetupMeasurandChannelSettings")]
    public class MeasurandChannelKind : ContainerKind
    {
        public MeasurandChannelKind(int channel = 0)
            : base("SignalPathSetupMeasurandChannelSettings_" + channel)
        {
            Assignment = Add(new EnumKind<InputChannelIndex>("Assignment", (InputChannelIndex)channel));
            Name = Add(new StringKind("Name"));
            Gain = Add(new DoubleKind("Gain", Unit.Ratio, 1));
            Sensitivity = Add(new SensitivitySettingsKind());
        }

        /// <summary>The input channel the measurand channel takes its signal from.</summary>
        public EnumKind<InputChannelIndex> Assignment { get; }

        public new StringKind Name { get; }

        public DoubleKind Gain { get; }

        public SensitivitySettingsKind Sensitivity { get; }
    }

    /// <summary>A transducer's sensitivity: its value, the transducer's serial number, the nominal value it is expected to have and the tolerance (dB) around it.</summary>
    [KindTag("SensitivitySettings")]
    public class SensitivitySettingsKind : ContainerKind
    {
        public SensitivitySettingsKind()
            : base("Sensitivity")
        {
            Sensitivity = Add(new DoubleKind("Sensitivity", Unit.Ratio, 1));
            SerialNum = Add(new StringKind("SerialNum"));
            NominalLevel = Add(new DoubleKind("NominalLevel", Unit.Ratio, double.NaN));
            Tolerance = Add(new DoubleKind("Tolerance", Unit.dB, 1, null, 0));
        }

        public DoubleKind Sensitivity { get; }

        public StringKind SerialNum { get; }

        /// <summary>The sensitivity expected; NaN when none is.</summary>
        public DoubleKind NominalLevel { get; }

        public DoubleKind Tolerance { get; }
    }

    /// <summary>The acoustic calibrator: its level (1 Pa), its frequency (not set: NaN) and how far the measured frequency may be from it (10 %).</summary>
    public class CalibratorSettingsKind : ContainerKind
    {
        public CalibratorSettingsKind()
            : base("CalibratorSettings")
        {
            CalibratorLevel = Add(new DoubleKind("CalibratorLevel", Unit.Pa, 1));
            CalibratorFrequency = Add(new DoubleKind("CalibratorFrequency", Unit.Hertz, double.NaN));
            CalibratorFrequencyTolerance = Add(new DoubleKind("CalibratorFrequencyTolerance", Unit.Percent, 10, null, 0));
        }

        public DoubleKind CalibratorLevel { get; }

        public DoubleKind CalibratorFrequency { get; }

        public DoubleKind CalibratorFrequencyTolerance { get; }
    }
}
