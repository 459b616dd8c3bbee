using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A step that applies an EQ curve: one of the project (<see cref="EqHandle"/>) or one read
    /// from a file when the step runs (<see cref="FilePath"/>, inverted when asked), as
    /// <see cref="Selection"/> says.
    /// </summary>
    public abstract class InputOutputEqStepKindBase : SequenceStepKind
    {
        protected InputOutputEqStepKindBase()
        {
            Selection = Add(new EnumKind<EqStepSelection>("Selection", EqStepSelection.FromProject));
            EqHandle = Add(new CustomKind<BlobHandle>("EqHandle"));
            FilePath = Add(new StringKind("FilePath"));
            Invert = Add(new BoolKind("Invert"));
        }

        public EnumKind<EqStepSelection> Selection { get; }

        /// <summary>The project's curve the step applies, or null for none (EQ off).</summary>
        public CustomKind<BlobHandle> EqHandle { get; }

        /// <summary>The file read when the step runs.</summary>
        public StringKind FilePath { get; }

        public BoolKind Invert { get; }

        /// <summary>Chooses a curve of the project (null: EQ off); the curve is read to check it is one.</summary>
        public void SelectEqTable(BlobHandle handle, ReferencedValues unitRefs)
        {
            EqCurveFiles.Read(handle, unitRefs);
            ChangeBatch.Commit(new ScalarChange(Selection, EqStepSelection.FromProject), new ScalarChange(EqHandle, handle));
        }

        /// <summary>Loads an EQ file into the project and chooses it.</summary>
        public void LoadEqFile(string fileName, bool replaceIfExists, bool invertData, bool renameIfInverted, bool fromApi, ReferencedValues unitRefs)
        {
            SelectEqTable(EqCurveFiles.Load(fileName, replaceIfExists, invertData, renameIfInverted, unitRefs), unitRefs);
        }
    }
}
