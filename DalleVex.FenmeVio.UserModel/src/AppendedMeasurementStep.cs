/*
 * Exposes an appended measurement step to the user model. Each property reads or writes one of the
 * step's state variables inside InvokeServices.DoInvoke. Waveform works by name: the getter
 * reports the name of the waveform the step's handle points to, and the setter hands the name to
 * Step.SetWaveform. The three note properties read and write the step's NoteSettings through
 * _step.
 */
using System.Diagnostics.CodeAnalysis;

using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;

namespace DalleVex.FenmeVio.UserModel
{
	internal class AppendedMeasurementStep : BaseSequenceStep<AppendedMeasurementStepKind>, IAppendedMeasurementStep
	{
		/// <summary>
		/// Holds the same kind object that is passed to the base constructor. The note settings are
		/// reached through it.
		/// </summary>
		private readonly AppendedMeasurementStepKind _step;

		public AppendedMeasurementStep(AppendedMeasurementStepKind step, SequenceStepCollectionKind stepCollection)
			: base(step, stepCollection)
		{
			_step = step;
		}

		#region IAppendedMeasurementStep

		public string Waveform
		{
			get => InvokeServices.DoInvoke(() =>
			{
				var waveform = Step.WfmHandle.Value;
				// If the handle holds no waveform, the getter returns the localized no-waveform
				// text instead of null.
				return waveform != null ? waveform.Name : ResourceService.GetString(ResourceString.No_Waveform);
			});
			set => InvokeServices.DoInvoke(() => Step.SetWaveform(value));
		}

		/// <summary>
		/// Each read asks Step.GetWaveforms for the array again.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Should change")]
		public string[] Waveforms => InvokeServices.DoInvoke(() => Step.GetWaveforms());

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
