using System.Linq;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>Wires the settings that follow others: the setup's own, and the children that follow it (<see cref="ISignalPathSetupPart"/>).</summary>
        private void AttachParts()
        {
            InitializeDigitalOutput();
            foreach (ISignalPathSetupPart part in Children.OfType<ISignalPathSetupPart>().ToList())
                part.AttachTo(this);
        }
    }
}
