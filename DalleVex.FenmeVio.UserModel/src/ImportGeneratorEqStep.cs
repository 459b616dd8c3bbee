/*
 * Maps the API interface for importing a generator EQ curve onto an ImportGeneratorEqStepKind
 * step. Each property reads or writes one step value inside InvokeServices.DoInvoke: the file
 * path, the invert flag, the EQ table type, and the result name and input channel used for
 * absolute EQ. The class declares no fields, so all of its state lives in the step.
 */
using API = DalleVex.API;

using DalleVex.Common;

using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    internal class ImportGeneratorEqStep :

        BaseSequenceStep<ImportGeneratorEqStepKind>,
        API.IImportGeneratorEqCurveStep
    {
        public ImportGeneratorEqStep(ImportGeneratorEqStepKind stepKind, SequenceStepCollectionKind stepCollection) :
            base(stepKind, stepCollection) { }
        // Start of custom code region

        // API wrappers

        public string Filename
        {
            get => InvokeServices.DoInvoke(() => Step.FilePath.Value);
            set => InvokeServices.DoInvoke(() => Step.FilePath.Value = value);
        }

        public bool Invert
        {
            get => InvokeServices.DoInvoke(() => Step.Invert.Value);
            set => InvokeServices.DoInvoke(() => Step.Invert.Value = value);
        }

        public API.EQType EQTableType
        {
            get => InvokeServices.DoInvoke(() => Step.EqType.Value);
            set => InvokeServices.DoInvoke(() => Step.EqType.Value = value);
        }

        public string ResultNameForAbsoluteEq
        {
            get => InvokeServices.DoInvoke(() => Step.ResultNameForAbsoluteEq.Value);
            set => InvokeServices.DoInvoke(() => Step.ResultNameForAbsoluteEq.Value = value);
        }

        /// <summary>
        /// The step stores the channel as an int. It is cast to the enum on read and back to int on
        /// write, and a C# enum cast does not check for a defined member, so the stored int is
        /// returned as it is.
        /// </summary>
        public API.InputChannelIndex ChannelForAbsoluteEq
        {
            get => InvokeServices.DoInvoke(() => (API.InputChannelIndex)Step.InputChannelForAbsoluteEq.Value);
            set => InvokeServices.DoInvoke(() => Step.InputChannelForAbsoluteEq.Value = (int)value);
        }

        // End of custom code region
    }
}
