using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The root of the state tree (OmManager.Instance.Statebase): the project's signal paths and
    /// sequence, its variables and options, and the running state the windows follow.
    /// <para>
    /// The class is written in several partial files, one per group of children; a file adds its
    /// children as get-only auto-properties with an initializer, which the constructor adds.
    /// Running state (the active context, readings, status) is added with AddTransient, or kept
    /// outside the tree: it is not written to the project.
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
            CurrentContextRecord = AddTransient(new CustomKind<MeasurementContextKind>("CurrentContextRecord"));
            UnitReferences = AddTransient(new CustomKind<ReferencedValues>("UnitReferences", ReferencedValues.Empty));
            AddDeclaredChildren();
        }

        /// <summary>Whether the project is locked against edits (production test).</summary>
        public BoolKind ProjectLocked { get; }

        public SignalPathCollectionKind SignalPaths { get; }

        public SequencerKind Sequencer { get; }

        /// <summary>The measurement whose settings and results are shown.</summary>
        public CustomKind<MeasurementContextKind> CurrentContextRecord { get; }

        /// <summary>The reference values of the active signal path.</summary>
        public CustomKind<ReferencedValues> UnitReferences { get; }
    }
}
