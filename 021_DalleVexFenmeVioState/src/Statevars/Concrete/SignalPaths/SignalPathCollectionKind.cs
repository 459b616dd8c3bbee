using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The signal paths of the project, in sequence order; a project has at least one.</summary>
    public class SignalPathCollectionKind : ListKind<SignalPathKind>
    {
        public SignalPathCollectionKind()
            : base("SignalPaths", name => new SignalPathKind())
        {
        }

        /// <summary>The element name the project file has for it.</summary>
        public override string XmlTag
        {
            get { return "SignalPaths"; }
        }

        /// <summary>
        /// The signal path whose measurement is shown. It is running state: it stands outside the
        /// tree, so it is neither written to the project nor cached.
        /// </summary>
        public CustomKind<SignalPathKind> ActiveSignalPath { get; } = new CustomKind<SignalPathKind>("ActiveSignalPath");

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ActiveSignalPath.Dispose();
            base.Dispose(disposing);
        }
    }
}
