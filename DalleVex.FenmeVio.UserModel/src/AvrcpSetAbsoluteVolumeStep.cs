/*
 * Exposes the absolute volume of a set-volume sequence step, held in an
 * AvrcpSetAbsoluteVolumeStepKind state section. Reads and writes both go through
 * InvokeServices.DoInvoke.
 */
namespace DalleVex.FenmeVio.UserModel
{
	using AP = DalleVex;


	using TelviRixSection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.AvrcpSetAbsoluteVolumeStepKind;
	using TelviRixCollection = DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SequenceStepCollectionKind;
    using DalleVex.Common;
	using APApi = DalleVex.API;


	internal class AvrcpSetAbsoluteVolumeStep : BaseSequenceStep<TelviRixSection>, APApi.IAvrcpSetAbsoluteVolumeStep, APApi.ISequenceStep
	{
		public AvrcpSetAbsoluteVolumeStep(TelviRixSection stepKind, TelviRixCollection stepCollection)
			: base(stepKind, stepCollection)
		{
		}

		public int AbsoluteVolume
		{
			get
			{
				return InvokeServices.DoInvoke(() => 
				{
					return this.Step.AbsoluteVolume.Value;
				});
			}
			set
			{
				// No range check happens here: whatever int arrives, such as -1 or 500, is handed
				// to the state variable as is.
				InvokeServices.DoInvoke<int>(() => 
				{
					return this.Step.AbsoluteVolume.Value = value;
				});
			}
		}
	}
}
