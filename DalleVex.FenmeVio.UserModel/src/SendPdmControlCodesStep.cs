/*
 * Edits an ordered list of PDM control codes, each a byte value with a short repetition count,
 * held as an array in Step.ControlCodes, together with bit order and edge settings. Every change
 * builds a new array and assigns it to the state variable instead of altering the stored array in
 * place. Each index-based member first checks the index against the current length with
 * UserModelUtils.CheckRange.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using System.Collections.Generic;
	using System.Linq;
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

	internal sealed class SendPdmControlCodesStep : BaseSequenceStep<SendPdmControlCodesStepKind>, ISendPdmControlCodesStep
	{
		/// <exclude />
		public SendPdmControlCodesStep (SendPdmControlCodesStepKind stepKind, SequenceStepCollectionKind stepCollection) : base (stepKind, stepCollection)
		{
		}

		/// <inheritdoc />
		public int Count
		{
			get
			{
				return Common.InvokeServices.DoInvoke (() => Step.ControlCodes.Value.Length);
			}
		}

		/// <inheritdoc />
		public void Add (byte code, short repetitions)
		{
			Common.InvokeServices.DoInvoke (() =>
			{
				List<PdmControlCode> codes = new List<PdmControlCode> (Step.ControlCodes.Value);
				codes.Add (new PdmControlCode () { Value = code, Count = repetitions });
				// The new code goes at the end. For example, with two codes stored, it lands at
				// index 2 and Count becomes 3.
				Step.ControlCodes.Value = codes.ToArray ();
			});
		}

		/// <inheritdoc />
		public void Delete (int index)
		{
			Common.InvokeServices.DoInvoke (() =>
			{
				UserModelUtils.CheckRange (index, Step.ControlCodes.Value.Length);
				List<PdmControlCode> codes = new List<PdmControlCode> (Step.ControlCodes.Value);
				// RemoveAt shifts the later entries down by one, so after deleting index 0 of
				// three codes, the old index 2 becomes index 1.
				codes.RemoveAt (index);
				Step.ControlCodes.Value = codes.ToArray ();
			});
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
		public byte GetCode (int index)
		{
			return Common.InvokeServices.DoInvoke (() =>
			{
				UserModelUtils.CheckRange (index, Step.ControlCodes.Value.Length);
				return Step.ControlCodes.Value[index].Value;
			});
		}

		/// <inheritdoc />
		public short GetRepetitions (int index)
		{
			return Common.InvokeServices.DoInvoke (() =>
			{
				UserModelUtils.CheckRange (index, Step.ControlCodes.Value.Length);
				return Step.ControlCodes.Value[index].Count;
			});
		}

		/// <inheritdoc />
		public void SetCode (int index, byte code)
		{
			Common.InvokeServices.DoInvoke (() =>
			{
				UserModelUtils.CheckRange (index, Step.ControlCodes.Value.Length);
				// The array is cloned so the stored array is not mutated, and the entry is
				// replaced whole, keeping its Count.
				var clone = (PdmControlCode[]) Step.ControlCodes.Value.Clone ();
				clone[index] = new PdmControlCode () { Value = code, Count = clone[index].Count };
				Step.ControlCodes.Value = clone;
			});
		}

		/// <inheritdoc />
		public void SetRepetitions (int index, short count)
		{
			Common.InvokeServices.DoInvoke (() =>
			{
				UserModelUtils.CheckRange (index, Step.ControlCodes.Value.Length);
				var clone = (PdmControlCode[]) Step.ControlCodes.Value.Clone ();
				// Same clone-and-replace pattern as SetCode, keeping the entry's Value.
				clone[index] = new PdmControlCode () { Value = clone[index].Value, Count = count };
				Step.ControlCodes.Value = clone;
			});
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
