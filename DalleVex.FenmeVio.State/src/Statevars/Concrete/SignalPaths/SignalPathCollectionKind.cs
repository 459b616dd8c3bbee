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

        /// <summary>The number of signal paths (the list's Length).</summary>
        public int Count
        {
            get { return Length; }
        }

        /// <summary>
        /// The signal path whose measurement is shown. It is running state: it stands outside the
        /// tree, so it is neither written to the project nor cached.
        /// </summary>
        public CustomKind<SignalPathKind> ActiveSignalPath { get; } = new CustomKind<SignalPathKind>("ActiveSignalPath");

        /// <summary>Appends a copy of a signal path from clipboard text and returns it.</summary>
        public SignalPathKind AddSignalPathFromClipboardData(string data)
        {
            return InsertSignalPathFromClipboardData(data, Length);
        }

        /// <summary>
        /// Inserts a copy of a signal path from clipboard text at <paramref name="index"/> (the end
        /// when out of range) and returns it. The copy's setup is a setup of its own (a new ContextGuid).
        /// </summary>
        public SignalPathKind InsertSignalPathFromClipboardData(string data, int index)
        {
            SignalPathKind path = KindClipboard.FromClipboardData(data, tag => tag == KindFactory.TagOf(typeof(SignalPathKind)) ? new SignalPathKind() : null);
            path.SignalPathSetup?.RenewContextGuid();
            Insert(index < 0 || index > Length ? Length : index, path);
            return path;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ActiveSignalPath.Dispose();
            base.Dispose(disposing);
        }
    }
}
