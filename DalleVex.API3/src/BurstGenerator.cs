using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Access to Burst Generator.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BurstGenerator
	{
		/// <summary>
		/// The wrapper forwards everything to the burst generator interface.
		/// </summary>
		internal BurstGenerator(IBurstGenerator instance)
		{
			Instance = instance;
		}

		internal IBurstGenerator Instance { get; }

		/// <summary>
		/// Gets or sets the burst signal type.
		/// </summary>
		public BurstSignalType SignalType
		{
			get { return (BurstSignalType)Instance.SignalType; }
			set { Instance.SignalType = (DalleVex.API.BurstSignalType)value; }
		}
		/// <summary>
		/// Gets the signal levels for all channels.
		/// </summary>
		public GeneratorLevels Levels => new GeneratorLevels(Instance.Levels);
		/// <summary>
		/// Sets the channel enabled state.
		/// </summary>
		/// <param name="ch">Channel index to set.</param>
		/// <param name="enabled">If true, the channel is enabled, otherwise disabled.</param>
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
		{
			Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
		}
		/// <summary>
		/// Sets the channel enabled state.
		/// </summary>
		/// <param name="ch">Channel index to set (0=monitor, 1=analog, 2=digital).</param>
		/// <param name="enabled">If true, the channel is enabled, otherwise disabled.</param>
		public void SetChannelEnabled(int ch, bool enabled)
		{
			Instance.SetChannelEnabled(ch, enabled);
		}
		/// <summary>
		/// Gets the channel enabled state.
		/// </summary>
		/// <param name="ch">Channel index to retrieve.</param>
		/// <returns>
		/// The current enabled state of the requested channel. If <see langword="true"/>, the channel is currently enabled.
		/// </returns>
		public bool GetChannelEnabled(OutputChannelIndex ch)
		{
			return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
		}
		/// <summary>
		/// Gets the channel enabled state.
		/// </summary>
		/// <param name="ch">Channel index to retrieve (0=monitor, 1=analog, 2=digital).</param>
		/// <returns>The current enabled state of the requested channel. If <see langword="true"/>, the channel is currently enabled.</returns>
		public bool GetChannelEnabled(int ch)
		{
			return Instance.GetChannelEnabled(ch);
		}
	}
}
