using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The root of the state tree (OmManager.Instance.Statebase): the project's signal paths and
    /// sequence, its variables and options, and the running state the windows follow.
    /// <para>
    /// The class is written in several partial files, one per group of children; a file adds its
    /// children as get-only auto-properties with an initializer, which the constructor adds
    /// (marked [RunningState] when they hold running state, which is not saved).
    /// </para>
    /// </summary>
    public partial class CoronaKind : ContainerKind
    {
        public CoronaKind()
            : base("Corona")
        {
            ProjectLocked = Add(new BoolKind("ProjectLocked"));
            SignalPaths = Add(new SignalPathCollectionKind());
            Sequencer = Add(new SequencerKind());
            SequenceGroups = Add(new SequenceGroupCollectionKind());
            CurrentContextRecord = AddTransient(new CustomKind<MeasurementContextKind>("CurrentContextRecord"));
            UnitReferences = AddTransient(new CustomKind<ReferencedValues>("UnitReferences", ReferencedValues.Empty));
            AddDeclaredChildren();

            SignalPaths.Add(new SignalPathKind());
            SequenceGroups.Add(new SequenceGroupKind());
            InitializeProjectRules();
            InitializeActiveSetupMirror();
            InitializeMonitorInputsMirror();
            SequenceGroups.CurrentIndex.ValueChanged += (s, e) => SwitchSequenceGroup();
        }

        /// <summary>The element name the project file has for it.</summary>
        public override string XmlTag
        {
            get { return "Fenmevio"; }
        }

        /// <summary>Whether the project is locked against edits (production test).</summary>
        public BoolKind ProjectLocked { get; }

        public SignalPathCollectionKind SignalPaths { get; }

        public SequencerKind Sequencer { get; }

        public SequenceGroupCollectionKind SequenceGroups { get; }

        /// <summary>The measurement whose settings and results are shown.</summary>
        public CustomKind<MeasurementContextKind> CurrentContextRecord { get; }

        /// <summary>The reference values of the active signal path.</summary>
        public CustomKind<ReferencedValues> UnitReferences { get; }

        /// <summary>The sequence group whose checks the items' check boxes show.</summary>
        public int ActiveSequenceGroupIndex { get; private set; }

        /// <summary>Every check of the project: signal paths, measurements, steps, and the others below the root.</summary>
        public IEnumerable<CheckedStateKind> AllCheckedStates()
        {
            return ScalarDescendants
                .Where(s => s.Name == "CurrentState" && s.Parent is CheckedStateKind)
                .Select(s => (CheckedStateKind)s.Parent);
        }

        /// <summary>The check boxes follow the sequence group that became current; one transaction.</summary>
        private void SwitchSequenceGroup()
        {
            int to = SequenceGroups.CurrentIndex.Value;
            int from = ActiveSequenceGroupIndex;
            if (to == from)
                return;
            var changes = new List<StatebaseChange>();
            foreach (CheckedStateKind state in AllCheckedStates())
                state.MakeGroupSwitchChanges(from, to, changes);
            ActiveSequenceGroupIndex = to;
            ChangeBatch.Commit(changes);
        }
    }
}
