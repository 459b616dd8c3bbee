using DalleVex.API;
using DalleVex.Om;
using DalleVex.Core;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using System.Linq;

namespace DalleVex.FenmeVio.UserModel
{
	/// <summary>
	/// Model for SetWindowsDeviceVolume sequence step
	/// </summary>
	abstract class SetWindowsDeviceVolumeStep : BaseSequenceStep<SetWindowsDeviceVolumeStepKind>, ISetWindowsDeviceVolumeStep
	{
		private SetWindowsDeviceVolumeStepKind _stepkind;

		/// <summary>
		/// Create a new instance of the model
		/// </summary>
		/// <param name="stepkind">Xml State</param>
		/// <param name="stepCollection">Parent step collection</param>
		public SetWindowsDeviceVolumeStep(SetWindowsDeviceVolumeStepKind stepkind, SequenceStepCollectionKind stepCollection)
			: base(stepkind, stepCollection)
		{
			_stepkind = stepkind;
			// A step with no stored volumes is given two channels, so a new step reads back a
			// two-entry array instead of an empty one.
			if (_stepkind.GetVolumes().Count == 0)
			{
				_stepkind.SetNumChannels(2);
			}
		}

		/// <summary>
		/// Gets channel volumes.
		/// </summary>
		/// <returns>A double array containing channel volumes in Percentage.</returns>
		public double[] GetVolume()
		{
			// Both reads and writes of the step state run through InvokeServices.DoInvoke rather
			// than on the caller's thread.
			return InvokeServices.DoInvoke(() =>
				{
					return
					_stepkind.GetVolumes().Select(sv => UnitServices.GetDouble(ReferencedValues.Empty, sv.Value, sv.Unit, Unit.Percent)).ToArray();
				});
		}

		/// <summary>
		/// Sets Channel Volumes
		/// </summary>
		/// <param name="channelVolumes">double array containing volumes to be set.</param>
		public void SetVolume(double[] channelVolumes)
		{
			InvokeServices.DoInvoke(() =>
				{
					// Input is taken as percentages and stored as ratios; GetVolume converts back,
					// so values round-trip in percent. An empty array stores no volumes.
					_stepkind.SetVolumes(channelVolumes.Select(val => UnitServices.GetDouble(ReferencedValues.Empty, val, Unit.Percent, Unit.Ratio)).ToArray());
				});
		}
	}
}
