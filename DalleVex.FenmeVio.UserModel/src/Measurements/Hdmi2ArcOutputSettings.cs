/*
 * Handles the HDMI ARC output. It exposes the transmitter negotiation state as an enum setting,
 * sends CEC commands when the ARC output connector is chosen, and appends the negotiation state to
 * the report after the digital output entries.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class Hdmi2ArcOutputSettings : DigitalOutputSettings, IHdmi2ArcOutputSettings
    {
        private SignalPathSetupContext setup;

        public EnumSetting<ArcTransmitterNegotiation> TransmitterStateSetting { get; set; }

        public Hdmi2ArcOutputSettings(SignalPathSetupContext context) : base(context)
        {
            setup = context;

            // Wraps the output kind's transmitter negotiation state; TransmitterNegotiation reads
            // and writes through it.
            TransmitterStateSetting = new EnumSetting<ArcTransmitterNegotiation>(context.Hdmi2ArcOutput.ArcOutputTransmitterNegotiationKind);
        }

        public ArcTransmitterNegotiation TransmitterNegotiation
        {
            get => TransmitterStateSetting.Value;
            set => TransmitterStateSetting.Value = value;
        }

        public void SendCec(CecCommandTypeEnum command)
        {
            InvokeServices.DoInvoke(() =>
            {
                // Commands are sent only when the output connector is Hdmi2ArcRx; for any other
                // connector the HdmiArcInputUnavailable error is raised.
                if (setup.OutputConnector.Value == OutputConnectorType.Hdmi2ArcRx)
                {
                    setup.Hdmi2ArcOutput.SendCecCommand(null, null, HdmiArcInputSettings.CecCommandEnumToCecOpcode(command), null); 
                }
                else
                {
					throw ApiExtensions.MakeException(APError.HdmiArcInputUnavailable);
                }
            });
        }

        /// <summary>
        /// Base entries come first, then the negotiation state as its display text.
        /// </summary>
        public override void SerializeReportSettings(Reports.ReportSection section)
        {
            base.SerializeReportSettings(section);
            section.AddSetting(ReportLabel.AudioReturnChannelNegotiation, this.TransmitterStateSetting.Text);
        }

        /// <summary>
        /// The negotiation setting is disposed and cleared before the base is disposed.
        /// </summary>
        public override void Dispose()
        {
            TransmitterStateSetting.Dispose();
            TransmitterStateSetting = null;
            setup = null;
            base.Dispose();
        }
    }
}
