using System.Linq;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>
        /// What the system bandwidth says of the analog inputs' filters (running state), as bits:
        /// 1 when a low-pass filter is set at or above the bandwidth the input samples at (the
        /// system bandwidth limits the filter), 2 when an input's bandwidth is wider than the
        /// instrument offers (the filter setting is not valid for the system bandwidth); 0 when
        /// all is well.
        /// </summary>
        [RunningState]
        public SystemBandwidthWarningKind SystemBandwidthWarning { get; } = new SystemBandwidthWarningKind();
    }

    /// <summary>The setup's system bandwidth warning bits; it follows the analog inputs' filters and the instrument.</summary>
    public class SystemBandwidthWarningKind : IntKind, ISignalPathSetupPart
    {
        /// <summary>A low-pass filter is set at or above the input's bandwidth.</summary>
        public const int FilterLimitedByBandwidth = 1;

        /// <summary>An input's bandwidth is wider than the instrument offers.</summary>
        public const int BandwidthNotOffered = 2;

        private SignalPathSetupContext _setup;

        public SystemBandwidthWarningKind()
            : base("SystemBandwidthWarning", 0, 0)
        {
        }

        public void AttachTo(SignalPathSetupContext setup)
        {
            _setup = setup;
            foreach (SignalPathInputConnectorSettingsKind input in setup.InputSettings)
            {
                input.InputDomain.ValueChanged += (s, e) => Update();
                input.LpFilterModeAnalog.ValueChanged += (s, e) => Update();
                input.LpFilterFreqAnalog.ValueChanged += (s, e) => Update();
                input.LpFilterBandwidth.ValueChanged += (s, e) => Update();
            }
            Update();
        }

        /// <summary>Works the warning bits out again (the instrument the program is connected to may have changed).</summary>
        public void Update()
        {
            int warning = 0;
            double maxRate = Enums.SampleRate(_setup.MaxAllowedInputBandwidth);
            foreach (SignalPathInputConnectorSettingsKind input in _setup.InputSettings.Where(i => i.InputDomain.Value == InputDomain.Analog || i.InputDomain.Value == InputDomain.AnalogAcoustic))
            {
                double rate = Enums.SampleRate(input.LpFilterBandwidth.Value);
                if (rate > maxRate)
                    warning |= BandwidthNotOffered;
                bool atFrequency = input.LpFilterModeAnalog.Value == LowpassFilterModeAnalog.Butterworth || input.LpFilterModeAnalog.Value == LowpassFilterModeAnalog.Elliptic;
                double corner = atFrequency ? input.LpFilterFreqAnalog.Value
                    : input.LpFilterModeAnalog.Value == LowpassFilterModeAnalog.LpAes17_40k ? 40000
                    : input.LpFilterModeAnalog.Value == LowpassFilterModeAnalog.LpAes17_20k ? 20000 : 0;
                if (corner >= System.Math.Min(rate, maxRate) / 2)
                    warning |= FilterLimitedByBandwidth;
            }
            if (warning != Value)
                ChangeBatch.Commit(new ScalarChange(this, warning));
        }
    }
}
