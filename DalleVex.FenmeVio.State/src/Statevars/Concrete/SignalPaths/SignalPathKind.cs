using System.Collections.Generic;
using System.Linq;
using DalleVex.Om.StatebaseServices;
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
            IsValid = AddTransient(new BoolKind("IsValid", true));
            Contexts.Add(new SignalPathSetupContext());
            Contexts.ListChanged += (s, e) => FollowSetupValidity();
            FollowSetupValidity();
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

        /// <summary>Whether the instrument offers the connectors of the signal path's setup.</summary>
        public BoolKind IsValid { get; }

        public IEnumerable<MeasurementContextKind> MeasurementContexts
        {
            get { return Contexts.Items; }
        }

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

        /// <summary>The position (from 1) of this signal path among those of the project with the same name, as report XPaths count them.</summary>
        public int FieldNameIndex
        {
            get
            {
                SignalPathCollectionKind paths = Parent as SignalPathCollectionKind;
                if (paths == null)
                    return 1;
                return paths.Items.TakeWhile(p => p != this).Count(p => p.Name.Value == Name.Value) + 1;
            }
        }

        /// <summary>The signal path (with its measurements) as clipboard text.</summary>
        public string GetClipboardData()
        {
            return KindClipboard.ToClipboardData(this);
        }

        private SignalPathSetupContext _followedSetup;

        /// <summary>The path is valid while its setup's measurement is.</summary>
        private void FollowSetupValidity()
        {
            SignalPathSetupContext setup = SignalPathSetup;
            if (setup == _followedSetup)
                return;
            if (_followedSetup != null)
                _followedSetup.IsValid.ValueChanged -= OnSetupValidityChanged;
            _followedSetup = setup;
            if (setup != null)
                setup.IsValid.ValueChanged += OnSetupValidityChanged;
            OnSetupValidityChanged(this, System.EventArgs.Empty);
        }

        private void OnSetupValidityChanged(object sender, System.EventArgs e)
        {
            ChangeBatch.Commit(new ScalarChange(IsValid, _followedSetup?.IsValid.Value ?? true));
        }
    }
}
