using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The input's channels as the settings of its connector see them, and the line the report gives its filters.</summary>
    public partial class SignalPathInputConnectorSettingsKind
    {
        /// <summary>The number of channels the input's connector measures (the setup's analog channel count follows it).</summary>
        public IntKind NumConnectorChs
        {
            get { return NumTraces; }
        }

        IEnumKind_ReadOnly<InputConnectorType> ISignalPathSetupInputVars.EffectiveInputConnector
        {
            get { return EffectiveInputConnector; }
        }

        IEnumKind_ReadOnly<InputDomain> ISignalPathSetupInputVars.InputDomain
        {
            get { return InputDomain; }
        }

        /// <summary>Whether a one-channel setup can measure a channel of this input: one of the channels its connector measures.</summary>
        public bool IncludeSingleInputChannel(SingleInputChannelIndex channel)
        {
            return (int)channel < NumTraces.Value;
        }

        /// <summary>
        /// The input's filters as the report states them: the high-pass, the low-pass of the
        /// input's domain (an analog input's with its bandwidth) and the weighting; a filter that
        /// is set by its frequency names it.
        /// </summary>
        public static string GetInputBandwidthDescription(HighpassFilterMode highpass, double highpassFrequency,
            LowpassFilterModeAnalog lowpassAnalog, double lowpassFrequencyAnalog, AdcBandwidth bandwidth,
            LowpassFilterModeDigital lowpassDigital, double lowpassFrequencyDigital,
            SignalPathWeightingFilterType weighting, bool isAnalog, ReferencedValues refs)
        {
            var parts = new List<string>();
            bool highpassAtFrequency = highpass == HighpassFilterMode.Butterworth || highpass == HighpassFilterMode.Elliptic || highpass == HighpassFilterMode.HpfUserDefined;
            parts.Add(WithFrequency(highpass.ToResourceString(), highpassAtFrequency, highpassFrequency, refs));
            if (isAnalog)
            {
                bool atFrequency = lowpassAnalog == LowpassFilterModeAnalog.Butterworth || lowpassAnalog == LowpassFilterModeAnalog.Elliptic;
                parts.Add(WithFrequency(lowpassAnalog.ToResourceString(), atFrequency, lowpassFrequencyAnalog, refs));
                parts.Add(bandwidth.ToResourceString());
            }
            else
            {
                bool atFrequency = lowpassDigital == LowpassFilterModeDigital.Butterworth || lowpassDigital == LowpassFilterModeDigital.Elliptic || lowpassDigital == LowpassFilterModeDigital.UserSetting;
                parts.Add(WithFrequency(lowpassDigital.ToResourceString(), atFrequency, lowpassFrequencyDigital, refs));
            }
            parts.Add(weighting.ToResourceString());
            return string.Join(", ", parts);
        }

        private static string WithFrequency(string filter, bool atFrequency, double frequency, ReferencedValues refs)
        {
            return atFrequency ? filter + " " + refs.GetString(frequency, Unit.Hertz, Unit.Hertz) : filter;
        }
    }
}
