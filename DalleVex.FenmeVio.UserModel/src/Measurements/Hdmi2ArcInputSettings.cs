/*
 * Handles the HDMI ARC input: it sends CEC commands and keeps the setup context only to check that
 * the ARC input connector is active. It adds nothing to reports.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class Hdmi2ArcInputSettings : DigitalInputSettings, IHdmi2ArcInputSettings
    {
        private SignalPathSetupContext setup; 

        public Hdmi2ArcInputSettings(SignalPathSetupContext context) : base(context)
        {
            setup = context; 
        }

        public void SendCec(CecCommandTypeEnum command)
        {
            InvokeServices.DoInvoke(() =>
            {
                // The command is sent only while the Hdmi2ArcTx input is active; otherwise
                // HdmiArcInputUnavailable is raised and nothing is sent.
                if (setup.IsInputActive(InputConnectorType.Hdmi2ArcTx))
                { 
                    setup.Hdmi2ArcInput.SendCecCommand(null, null, HdmiArcInputSettings.CecCommandEnumToCecOpcode(command), null); 
                }
                else
                { 
					throw ApiExtensions.MakeException(APError.HdmiArcInputUnavailable);
                }
            });
        }  

        /// <summary>
        /// Intentionally empty: this input adds no entries to the report.
        /// </summary>
        public void SerializeReportSettings(Reports.ReportSection section)
        {
        }

        public override void Dispose()
        {
            base.Dispose();
            setup = null; 
        }
    }
}
