using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A signal path of the project: its name, its check box, and its measurements, the first of
    /// which is the signal path setup.
    /// </summary>
    public class SignalPathKind : ContainerKind
    {
        public SignalPathKind()
            : base("SignalPath")
        {
            Name = Add(new StringKind("Name", "Signal Path1"));
            CheckedState = Add(new CheckedStateKind());
            Contexts = Add(new MeasurementContextCollectionKind());
            Contexts.Add(new SignalPathSetupContext());
        }

        /// <summary>The file that holds a signal path copied to the clipboard.</summary>
        public static string ClipboardPath
        {
            get { return System.IO.Path.Combine(System.IO.Path.GetTempPath(), "FenmeVio.SignalPath.clip.xml"); }
        }

        /// <summary>The signal path's name as the project tree shows it.</summary>
        public new StringKind Name { get; }

        public CheckedStateKind CheckedState { get; }

        public MeasurementContextCollectionKind Contexts { get; }

        /// <summary>The setup of this signal path (its first context).</summary>
        public SignalPathSetupContext SignalPathSetup
        {
            get
            {
                for (int i = 0; i < Contexts.Length; i++)
                {
                    if (Contexts[i] is SignalPathSetupContext setup)
                        return setup;
                }
                return null;
            }
        }
    }
}
