using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>The EQ curve applied to the generator's output, or null for none.</summary>
        public CustomKind<BlobHandle> OutputEqHandle { get; } = new CustomKind<BlobHandle>("OutputEqHandle");

        /// <summary>The curve of <see cref="OutputEqHandle"/> (Hz, ratio), as read from the project; null without one.</summary>
        [RunningState]
        public CustomKind<OmDataArray> OutputEqTable { get; } = new CustomKind<OmDataArray>("OutputEqTable");

        /// <summary>Whether the output has more channels than an output EQ can be applied to; the instrument's part sets it.</summary>
        [RunningState]
        public BoolKind OutputEqChannelsExceeded { get; } = new BoolKind("OutputEqChannelsExceeded");

        /// <summary>Whether the output EQ curve can be edited: one is chosen.</summary>
        [RunningState]
        public BoolKind OutputEqEditEnabled { get; } = new BoolKind("OutputEqEditEnabled");

        /// <summary>The graph the output EQ curve is edited on.</summary>
        public EqGraphKind OutputEqGraph { get; } = new EqGraphKind("OutputEqGraph");

        /// <summary>Sets how the program reads EQ files.</summary>
        public static void SetParseEqFileFunction(ParseEqFileFunction parse)
        {
            EqCurveFiles.ParseEqFile = parse;
        }

        /// <summary>Sets how the program writes an EQ curve to a temporary file.</summary>
        public static void SetSaveTempEqFileFunction(SaveTempEqFileFunction save)
        {
            EqCurveFiles.SaveTempEqFile = save;
        }

        /// <summary>Refuses EQ frequencies that are not above 0 or do not increase.</summary>
        public static void CheckEqXValues(double[] xValues, IReferencedValues unitRefs, Unit xUnit)
        {
            EqCurveFiles.CheckXValues(xValues, unitRefs, xUnit);
        }

        /// <summary>Refuses EQ levels outside ±100 dB.</summary>
        public static void CheckEqYValues(double[] yValues, IReferencedValues unitRefs)
        {
            EqCurveFiles.CheckYValues(yValues, unitRefs);
        }

        /// <summary>Chooses the output EQ curve (null for none) and reads its table, in one transaction.</summary>
        public void SelectOutputEqTable(BlobHandle handle)
        {
            OmDataArray table = EqCurveFiles.Read(handle, UnitReferences.Value);
            ChangeBatch.Commit(
                new ScalarChange(OutputEqHandle, handle),
                new ScalarChange(OutputEqTable, table),
                new ScalarChange(OutputEqEditEnabled, handle != null));
        }

        /// <summary>Loads an EQ file into the project and chooses it for the output.</summary>
        public void LoadOutputEqFile(string fileName, bool replaceIfExists, bool invertData, bool renameIfInverted, bool fromApi)
        {
            SelectOutputEqTable(EqCurveFiles.Load(fileName, replaceIfExists, invertData, renameIfInverted, UnitReferences.Value));
        }
    }
}
