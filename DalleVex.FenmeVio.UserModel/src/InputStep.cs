/*
 * Exposes an input prompt step to the user model: the user's response, the pass and fail button
 * labels, and the input mode. The step keeps the mode as the boolean AskUserForInput, and the
 * InputType property maps that flag to and from the InputStepType enum.
 */
using System;

using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel
{
	internal class InputStep : PromptStepBase<InputStepKind>, IInputStep
	{
		public InputStep(InputStepKind input, SequenceStepCollectionKind stepCollection)
			: base(input, stepCollection) { }

		#region IInputStep

		/// <summary>
		/// Read-only here; it reports whatever the step's Input variable currently holds.
		/// </summary>
		public string UserResponse => InvokeServices.DoInvoke(() => Step.Input.Value);

		public InputStepType InputType
		{
			// A true flag reads as UserResponseRequired and a false flag as OperatorButtons.
			get => InvokeServices.DoInvoke(() => Step.AskUserForInput.Value ? InputStepType.UserResponseRequired : InputStepType.OperatorButtons);
			set => InvokeServices.DoInvoke(() =>
			{
				switch (value)
				{
					case InputStepType.UserResponseRequired:
						Step.AskUserForInput.Value = true;
						break;
					case InputStepType.OperatorButtons:
						Step.AskUserForInput.Value = false;
						break;
					// Any other value, such as an integer cast to the enum, throws inside DoInvoke
					// and leaves AskUserForInput unchanged.
					default:
						throw new ArgumentOutOfRangeException(nameof(value));
				}
			});
		}

		public string PassButtonLabel
		{
			get => InvokeServices.DoInvoke(() => Step.PassLabel.Value);
			set => InvokeServices.DoInvoke(() => Step.PassLabel.Value = value);
		}

		public string FailButtonLabel
		{
			get => InvokeServices.DoInvoke(() => Step.FailLabel.Value);
			set => InvokeServices.DoInvoke(() => Step.FailLabel.Value = value);
		}

		#endregion
	}
}
