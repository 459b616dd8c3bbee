using DalleVex.API.Attributes;
using System.Linq;

namespace DalleVex.API
{
	/// <summary>
	/// Contains settings used to run an interchannel phase measurement on an <see cref="IApplication"/>.
	/// </summary>
	/// <seealso cref="IMeasurement"/>
	/// <remarks>
	/// An interchannel phase measurement measures the phase angle repeatedly as the sine stimulus is continously measured.
	/// The generator must not be sweeping during a phase measurement.
	/// An interchannel phase measurement has one analyzer running by default. The readings on each analyzer are allowed to
	/// and expected to overlap and the measurement is run continously until aborted. The first analyzer will wait until
	/// previous measurement has settled according to it's criteria. The other analyzer will return valid samples right away
	/// (assuming that generator doesn't change and you are achiving settling more than there is gap between readings) which means that
	/// sample from 2nd analyzer will likely be a partial sample belonging to the previous reading. This can be usefull if you need to stick to
	/// a specific sampling rate, but it may might introduce error in indivitual readings due to overlap. Because the readings will
	/// overlap by default the pseudosine method for phase calculation will be used.
	/// </remarks>
    public interface IInterchannelPhaseMeasurement : IMeasurement
	{


		/// <summary>
		/// Analog input ranges used for a measurement.
		/// </summary>
		IAnalogInputRanges AnalogInputRanges { get; }

		/// <summary>
		/// Interchannel phase signal generator.
		/// </summary>
		IInterchannelPhaseGenerator Generator { get; }

		/// <summary>
		/// Utilized reference channel for the interchannel phase measurement.
		/// </summary>
		InputChannelIndex ReferenceChannel { get; set; }

		/// <summary>
		/// Processed results of the interchannel phase measurement.
		/// </summary>
		IMeterGraph Phase { get; }

		/// <summary>
		/// Settling parameters for the interchannel phase measurement.
		/// </summary>
		IInterchannelPhaseSettlingParametersCollection Settling { get; }

		/// <summary>
		/// Measurement range to be used for the interchannel phase measurement.
		/// </summary>
		PhaseMeterRange MeterRange { get; set; }
	}
}
