using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Measures the delay through the device under test with the step's stimulus and acquisition
    /// settings, on one input channel, and sets it as the signal path's device delay.
    /// </summary>
    public class SetDeviceDelayStepKind : SequenceStepKind
    {
        public SetDeviceDelayStepKind()
        {
            Settings = Add(new DelaySettingsKind());
            MeasuredChannel = Add(new IntKind("MeasuredChannel", 0, 0, SignalPathInputConnectorSettingsKind.MaxChannels - 1, "Channel"));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.SetDeviceDelay; }
        }

        /// <summary>The stimulus, its generator and the acquisition length.</summary>
        public DelaySettingsKind Settings { get; }

        /// <summary>The input channel (from 0) the delay is measured on.</summary>
        public IntKind MeasuredChannel { get; }

        /// <summary>The setup of the step's signal path: its measurement's, else (a step of the whole sequence) the active one's.</summary>
        public SignalPathSetupContext SetupContext
        {
            get { return Context?.SetupContext ?? OmManager.Instance?.ActiveSignalPath?.SignalPathSetup; }
        }

        /// <summary>The channels the stimulus can be played on: those of the signal path's output.</summary>
        public int OutputChannelCount
        {
            get { return SetupContext?.NumOutputChannels.Value ?? 2; }
        }
    }
}
