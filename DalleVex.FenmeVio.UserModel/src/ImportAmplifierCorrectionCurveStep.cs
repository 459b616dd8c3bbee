/*
 * Wraps the amplifier correction curve import step so that its Filename property reads and writes
 * the step kind's FilePath state variable through DoInvoke. It does no checking of the path
 * itself.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om.Services;
using static DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel
{
    internal class ImportAmplifierCorrectionCurveStep : BaseSequenceStep<ImportAmplifierCorrectionCurveStepKind>, IImportAmplifierCorrectionCurveStep
    {
        public ImportAmplifierCorrectionCurveStep(ImportAmplifierCorrectionCurveStepKind stepKind, SequenceStepCollectionKind stepCollection)
            : base(stepKind, stepCollection)
        {
        }

        public string Filename 
        {
            get => DoInvoke(() => Step.FilePath.Value);
            set => DoInvoke(() => Step.FilePath.Value = value);
        }
    }
}
