/*
 * Exposes a step that sets the auxiliary control outputs: a delay, a message, per-pin states and
 * the same outputs as one byte. All access runs inside InvokeServices.DoInvoke. Pin reads and
 * writes pass the pin to UserModelUtils.CheckRange before indexing AuxControl.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel
{
	internal class SetAuxControlOutputStep : BaseSequenceStep<SetAuxControlOutputStepKind>, ISetAuxControlOutputStep
	{
		public SetAuxControlOutputStep(SetAuxControlOutputStepKind stepKind, SequenceStepCollectionKind stepCollection) :
			base(stepKind, stepCollection) { }

		#region ISetAuxControlOutputStep

		public double Delay
		{
			// Delay is read through a cast of Step to DelayStepKind, so the step kind object must
			// be a DelayStepKind or the cast throws.
			get => InvokeServices.DoInvoke(() => ((DelayStepKind)Step).Delay.Value);
			set => InvokeServices.DoInvoke(() => ((DelayStepKind)Step).Delay.Value = value);
		}

		public string Message
		{
			get => InvokeServices.DoInvoke(() => Step.Message.Value);
			set => InvokeServices.DoInvoke(() => Step.Message.Value = value);
		}

		public AuxControlState GetPinState(int pin)
		{
			return InvokeServices.DoInvoke(() =>
			{
				// Checks the pin against the bounds 0 and 7 before AuxControl is indexed.
				UserModelUtils.CheckRange(pin, 0, 7);

				return Step.AuxControl[pin].Value;
			});
		}

		public void SetPinState(int pin, AuxControlState pinState)
		{
			InvokeServices.DoInvoke(() =>
			{
				UserModelUtils.CheckRange(pin, 0, 7);

				Step.AuxControl[pin].Value = pinState;
			});
		}

		public byte ByteValue
		{
			// The HexValue variable is read inside DoInvoke, and the result is narrowed to byte
			// afterwards.
			get => (byte)InvokeServices.DoInvoke(() => Step.AuxControl.HexValue.Value);
			set => InvokeServices.DoInvoke(() => Step.AuxControl.HexValue.Value = value);
		}

		#endregion
	}
}
