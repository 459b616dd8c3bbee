/*
 * Exposes a measurement step's data-set note settings to the user model. Each of the three
 * properties reads or writes one variable of _step.NoteSettings inside InvokeServices.DoInvoke,
 * which gives the same note behavior as the appended measurement step.
 */
using System.Diagnostics.CodeAnalysis;

using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel
{
    internal class MeasurementStep : BaseSequenceStep<MeasurementStepKind>, IMeasurementStep
    {
        /// <summary>
        /// Holds the same kind object passed to the base constructor, and every note property works
        /// through it.
        /// </summary>
        private readonly MeasurementStepKind _step;

        public MeasurementStep(MeasurementStepKind step, SequenceStepCollectionKind stepCollection)
            : base(step, stepCollection)
        {
            _step = step;
        }

        #region IMeasurementStep

        /// <summary>
        /// The note type read here is the stored enum value, with no mapping applied.
        /// </summary>
        public DataNoteType DataSetNoteType
        {
            get => InvokeServices.DoInvoke(() => _step.NoteSettings.NoteType.Value);
            set => InvokeServices.DoInvoke(() => _step.NoteSettings.NoteType.Value = value);
        }

        public string DataSetNotePrompt
        {
            get => InvokeServices.DoInvoke(() => _step.NoteSettings.PromptText.Value);
            set => InvokeServices.DoInvoke(() => _step.NoteSettings.PromptText.Value = value);
        }

        public string DataSetNoteCustomText
        {
            get => InvokeServices.DoInvoke(() => _step.NoteSettings.CustomText.Value);
            set => InvokeServices.DoInvoke(() => _step.NoteSettings.CustomText.Value = value);
        }

        #endregion
    }
}
