/*
 * Exposes the bit order, code value and edge of a step that sends one PDM control code
 * indefinitely. Each accessor reads or writes the matching state variable on Step through
 * Common.InvokeServices.DoInvoke.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

	internal sealed class SendPdmControlCodeIndefinitelyStep : BaseSequenceStep<SendIndefinitePdmControlStepKind>, ISendPdmControlCodeIndefinitelyStep
	{
		/// <exclude />
		public SendPdmControlCodeIndefinitelyStep (SendIndefinitePdmControlStepKind stepKind, SequenceStepCollectionKind stepCollection) : base (stepKind, stepCollection)
		{
		}

		/// <inheritdoc />
		public bool MsbFirst
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.ControlCodeMsbFirst.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.ControlCodeMsbFirst.Value = value);
			}
		}

		/// <inheritdoc />
		public byte CodeValue
		{
			get
			{
				// The stored value needs an explicit cast to byte on read, while the setter
				// assigns the byte directly.
				return Common.InvokeServices.DoInvoke (() => (byte) Step.CodeValue.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.CodeValue.Value = value);
			}
		}

		/// <inheritdoc />
		public PdmControlCodeEdge Edge
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.ControlCodeEdge.Value);
			}
			set
			{
				Common.InvokeServices.DoInvoke (() => Step.ControlCodeEdge.Value = value);
			}
		}
	}
}
