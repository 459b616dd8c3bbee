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

        private void UpdateProfessionalMode()
        {
            byte[] status = SpdifOutput.CBytesA.Value;
            ChangeBatch.Commit(new ScalarChange(ComputedProfessionalMode, status != null && status.Length > 0 && (status[0] & 1) != 0));
        }
    }
}
