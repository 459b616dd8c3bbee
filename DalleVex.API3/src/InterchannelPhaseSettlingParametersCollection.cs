/*
 * Gives COM clients the settling parameters of an interchannel phase measurement, which cover
 * phase only.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InterchannelPhaseSettlingParametersCollection
	{
		#region Internal
		internal API.IInterchannelPhaseSettlingParametersCollection Instance { get; private set; }
		internal InterchannelPhaseSettlingParametersCollection(API.IInterchannelPhaseSettlingParametersCollection instance)
		{
			Instance = instance;
		}
		#endregion
		#region Properties
		/// <summary>
		/// Each read returns a new SettlingParameters wrapper over the underlying phase settling.
		/// </summary>
		public SettlingParameters Phase { get { return new SettlingParameters(Instance.Phase); } }
		#endregion
	}
}
