/*
 * Exposes the HDMI ARC output options of a signal path: physical layer mode and transmitter
 * negotiation, both setting wrappers over context.HdmiOutput state, plus raw custom EDID bytes and
 * a way to send CEC commands. The setup context is kept so the EDID and CEC members read the
 * current HDMI output state when called. The report adds the two ARC settings after the base
 * output settings, and Dispose releases both wrappers before the base class.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using ResStrings = DalleVex.FenmeVio.Reports.ReportLabel;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// HDMI ARC Output settings
    /// </summary>
    public class HdmiArcOutputSettings : DigitalOutputSettings, IHdmiArcOutputSettings
    {
        /// <summary>
        /// Needed by CustomEdid and SendCec at call time; Dispose sets it to null, so neither
        /// member may be used afterwards.
        /// </summary>
        private SignalPathSetupContext _setup;

        #region IHdmiArcOutputSettings Implementation

        /// <summary>
        /// Physical Layer Mode
        /// </summary>
        public EnumSetting<ArcPhysicalLayerMode> PhysicalLayerModeSetting { get; set; }

        /// <summary>
        /// Transmitter Negotiation
        /// </summary>
        public EnumSetting<ArcTransmitterNegotiation> TransmitterStateSetting { get; set; }


        #endregion

        /// <summary>
        /// Internal, so instances are created only within this assembly.
        /// </summary>
        internal HdmiArcOutputSettings(SignalPathSetupContext context)
            : base(context)
        {
            _setup = context;
            PhysicalLayerModeSetting = new EnumSetting<ArcPhysicalLayerMode>(context.HdmiOutput.ArcOutputPhysicalLayerModeKind, null);
            TransmitterStateSetting = new EnumSetting<ArcTransmitterNegotiation>(context.HdmiOutput.ArcOutputTransmitterNegotiationKind, null);
        }

        /// <summary>
        /// Physical Layer Mode
        /// </summary>
        public ArcPhysicalLayerMode PhysicalLayer
        {
            get { return PhysicalLayerModeSetting.Value; }
            set { PhysicalLayerModeSetting.Value = value; }
        }

        /// <summary>
        /// Transmitter Negotiation
        /// </summary>
        public ArcTransmitterNegotiation TransmitterNegotiation
        {
            get { return TransmitterStateSetting.Value; }
            set { TransmitterStateSetting.Value = value; }
        }

        /// <summary>
        /// Custom Edid
        /// </summary>
        public byte[] CustomEdid
        {
            // The array is passed to and from the CustomArcOutputEdid state variable as is, with
            // no copy made here.
            get { return InvokeServices.DoInvoke(() => _setup.HdmiOutput.CustomArcOutputEdid.Value); }
            set { InvokeServices.DoInvoke(() => _setup.HdmiOutput.CustomArcOutputEdid.Value = value); }
        }

        /// <summary>
        /// Sends a CEC message
        /// </summary>
        public void SendCec(CecCommandTypeEnum command)
        {
            InvokeServices.DoInvoke(() =>
            {
                // Commands are sent only while the output connector is HDMI; any other connector
                // raises a NotAvailable error.
                if (_setup.OutputConnector.Value == OutputConnectorType.Hdmi)
                {
                    // The command enum is converted to an opcode by the ARC input settings class;
                    // the other arguments are passed as null and false.
                    _setup.HdmiOutput.SendCecCommand(null, null, HdmiArcInputSettings.CecCommandEnumToCecOpcode(command), null, false);
                }
                else
                {
                    throw APError.NotAvailable.MakeException();
                }
            });
        }

        /// <summary>
        /// Base-class settings are written first, followed by the two ARC setting texts.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            /* PhysicalLayer */
            section.AddSetting(ResStrings.PhysicalLayer_Label, PhysicalLayerModeSetting.Text);
            /* TransmitterNegotiation */
            section.AddSetting(ResStrings.TransmitterNegotiation_Label, TransmitterStateSetting.Text);
        }

        /// <summary>
        /// Each wrapper is disposed and then nulled, and the context reference is dropped, before
        /// the base class is disposed.
        /// </summary>
        public override void Dispose()
        {
            PhysicalLayerModeSetting.Dispose();
            PhysicalLayerModeSetting = null;
            TransmitterStateSetting.Dispose();
            TransmitterStateSetting = null;
            _setup = null;
            base.Dispose();
        }
    }
}
