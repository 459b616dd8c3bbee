using System.Linq;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>Hands the setup to the children that follow its other settings (<see cref="ISignalPathSetupPart"/>).</summary>
        private void AttachParts()
        {
            foreach (ISignalPathSetupPart part in Children.OfType<ISignalPathSetupPart>().ToList())
                part.AttachTo(this);
        }
    }
}
