/*
 * Wraps an IGenerator for COM clients, forwarding the channel enable state and wrapping its
 * levels.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class Generator {
		internal IGenerator Instance { get; }
		internal Generator(IGenerator instance) => Instance = instance;
		
		/// <summary>
		/// Each read builds a new GeneratorLevels wrapper, so two reads give distinct objects over
		/// the same source.
		/// </summary>
		public GeneratorLevels Levels => new GeneratorLevels(Instance.Levels);
		public void SetChannelEnabled(OutputChannelIndex ch, bool enabled) => Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
		/// <summary>
		/// This int overload skips the enum cast and passes the raw channel number.
		/// </summary>
		public void SetChannelEnabled(int ch, bool enabled) => Instance.SetChannelEnabled(ch, enabled);
		public bool GetChannelEnabled(OutputChannelIndex ch) => Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
		public bool GetChannelEnabled(int ch) => Instance.GetChannelEnabled(ch);
	}
}
