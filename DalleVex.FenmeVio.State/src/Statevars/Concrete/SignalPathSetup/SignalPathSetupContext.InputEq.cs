using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>Chooses the EQ curve of an input channel (null for none) and reads its table.</summary>
        public void SelectInputEqTable(BlobHandle handle, InputEqKind eq)
        {
            eq.SelectEqTable(handle, UnitReferences.Value);
        }

        /// <summary>Loads an EQ file into the project and chooses it for an input channel.</summary>
        public void LoadInputEqFile(string fileName, InputEqKind eq, bool replaceIfExists, bool invertData, bool renameIfInverted, bool fromApi)
        {
            SelectInputEqTable(EqCurveFiles.Load(fileName, replaceIfExists, invertData, renameIfInverted, UnitReferences.Value), eq);
        }
    }
}
