namespace DalleVex.API
{
	/// <summary>
	/// Represents a Bluetooth HFP HandsFree command step.
	/// </summary>
	public interface IHfpHandsFreeCommandStep : ISequenceStep
	{
		/// <summary>
		/// Step is only run when Enabled is set.
		/// </summary>
		bool Enabled { get; set; }

		/// <summary>
		/// Command the HandsFree side sends.
		/// </summary>
		BluetoothHfpHfCommand Command { get; set; }
	}
}
