namespace DalleVex.API
{
	///	<summary>
	///	Monitor window showing the received status bits and user bytes.
	///	</summary>
	public interface IStatusBitsMonitor : ISignalMonitorWindow, IDockableWindow, IDockableWindowBase
	{
		///	<summary>
		///	Returns the received user bytes.
		///	</summary>
		byte[] UserBytes { get; }

		///	<summary>
		///	Returns the received Status Bits A values.
		///	</summary>
		IStatusBitsValues StatusBitsA { get; }

		///	<summary>
		///	Returns the received Status Bits B values.
		///	</summary>
		IStatusBitsValues StatusBitsB { get; }

		///	<summary>
		///	Returns the channel status validity of subframe A.
		///	</summary>
		ChannelStatusValidity ValidityA { get; }

		///	<summary>
		///	Returns the channel status validity of subframe B.
		///	</summary>
		ChannelStatusValidity ValidityB { get; }
	}

	///	<summary>
	///	Decoded status bits values.
	///	</summary>
	public interface IStatusBitsValues
	{
		///	<summary>
		///	Returns the status bits application.
		///	</summary>
		StatusBitsApplication Application { get; }

		///	<summary>
		///	Returns the raw status bytes.
		///	</summary>
		byte[] StatusBytes { get; }

		///	<summary>
		///	Returns the consumer status bits values.
		///	</summary>
		IConsumerStatusBitsValues ConsumerValues { get; }

		///	<summary>
		///	Returns the professional status bits values.
		///	</summary>
		IProfessionalStatusBitsValues ProfessionalValues { get; }
	}
}
