using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The metadata of the S/PDIF output.</summary>
        public SpdifOutputKind SpdifOutput { get; } = new SpdifOutputKind();

        /// <summary>Whether the digital output sends professional channel status (bit 0 of its first byte; running state).</summary>
        [RunningState]
        public BoolKind ComputedProfessionalMode { get; } = new BoolKind("ComputedProfessionalMode");

        private void InitializeDigitalOutput()
        {
            SpdifOutput.CBytesA.ValueChanged += (s, e) => UpdateProfessionalMode();
            UpdateProfessionalMode();
        }

        /// <summary>
        /// A metadata reading of the first input at <paramref name="time"/> (seconds), as the instrument reports it: its digital output
        /// first sends what this setup's does (<see cref="SendDigitalOutput"/>), and the input
        /// reads the stream it receives where it is digital.
        /// </summary>
        internal DigitalMetaDataReading ReadDigitalMetadata(double time)
        {
            SendDigitalOutput();
            SignalPathInputConnectorSettingsKind input = InputSettings[0];
            return OmManager.Instance.ReadDigitalMetadata(input.EffectiveInputConnector.Value == InputConnectorType.None ? InputType.NoSignal
                : input.IsInputDigital.Value ? InputType.Digital : InputType.Analog, time);
        }

        /// <summary>
        /// The sample rate (Hz) of the first input where it is digital, as its frequency scaling
        /// sets it: the rate of the stream it receives (<see cref="ReadDigitalMetadata"/>, NaN
        /// while it receives none), the output's sample rate or the fixed rate set; NaN for an
        /// input that is not digital.
        /// </summary>
        internal double DigitalInputSampleRate()
        {
            if (!InputSettings[0].IsInputDigital.Value)
                return double.NaN;
            if (InputFrequencyScalingType.Value == API.InputFrequencyScalingType.OutputSampleRate)
                return OutputSampleRate.Value;
            if (InputFrequencyScalingType.Value == API.InputFrequencyScalingType.FixedRate)
                return FixedInputSampleRate.Value;
            return System.Convert.ToDouble(ReadDigitalMetadata(0)[MetadataField.MeasuredSampleRate] ?? double.NaN);
        }

        /// <summary>
        /// The channel status block an output sends: its own, or with Auto status bits a new block
        /// of the professional or consumer format the output's status names, indicating the
        /// output's sample rate where its format has a code for it (else none).
        /// </summary>
        private byte[] SentStatus(IDigitalOutputMetadataVars output, byte[] own)
        {
            if (!output.AutoStatusBits.Value)
                return own;
            bool professional = ComputedProfessionalMode.Value;
            var block = new byte[SpdifOutputKind.ChannelStatusLength];
            block[0] = (byte)(professional ? 1 : 0);
            Type rates = professional ? typeof(StatusBitsSamplingFrequencyProfessional) : typeof(StatusBitsSamplingFrequencyConsumer);
            int rate = Array.IndexOf(Enum.GetNames(rates), "Frequency" + (int)(OutputSampleRate.Value / 1000) + "k");
            if (professional)
            {
                var values = new ProfessionalStatusBitsValues(block);
                if (rate >= 0)
                    values.SetValue(CommonStatusBits.SamplingFrequency, rate);
                return values.GetBytes();
            }
            var consumer = new ConsumerStatusBitsValues(block);
            consumer.SetValue(CommonStatusBits.SamplingFrequency, rate >= 0 ? rate : Array.IndexOf(Enum.GetValues(rates), StatusBitsSamplingFrequencyConsumer.NotIndicated));
            return consumer.GetBytes();
        }

        /// <summary>
        /// Has the instrument's digital output send what this setup's does beside the samples (on
        /// an AES3, S/PDIF or HDMI connector: the output sample rate, the channel status of
        /// subframes A and B, the user bits of A (B's left clear) and, on HDMI, the audio info
        /// frame; no stream on the others), at the advanced output's custom level where it sets
        /// one (AdioTx), else the output's fixed level.
        /// </summary>
        internal void SendDigitalOutput()
        {
            OutputConnectorType connector = OutputConnector.Value;
            IHdmiOutputAdapter hdmi = connector == OutputConnectorType.DigitalHdmi ? HdmiOutput : connector == OutputConnectorType.DigitalHdmi2 ? (IHdmiOutputAdapter)Hdmi2Output : null;
            bool aes = connector == OutputConnectorType.DigitalUnbalanced || connector == OutputConnectorType.DigitalBalanced || connector == OutputConnectorType.DigitalOptical;
            double level = AdioTx.OutputLevelMode.Value == OutputLevelType.Custom ? AdioTx.OutputLevel.Value : double.NaN;
            if (hdmi != null)
                OmManager.Instance.SetDigitalOutput(OutputSampleRate.Value, SentStatus(hdmi, hdmi.CBytesA.Value), SentStatus(hdmi, hdmi.CBytesA.Value), null, hdmi.AudioInfoFrame.Value, level);
            else
                OmManager.Instance.SetDigitalOutput(aes ? OutputSampleRate.Value : 0, SentStatus(SpdifOutput, SpdifOutput.CBytesA.Value), SentStatus(SpdifOutput, SpdifOutput.CBytesB.Value),
                    SpdifOutput.UBytes.Value.Concat(new byte[SpdifOutputKind.ChannelStatusLength]).ToArray(), null, level);
        }

        private void UpdateProfessionalMode()
        {
            byte[] status = SpdifOutput.CBytesA.Value;
            ChangeBatch.Commit(new ScalarChange(ComputedProfessionalMode, status != null && status.Length > 0 && (status[0] & 1) != 0));
        }
    }
}
