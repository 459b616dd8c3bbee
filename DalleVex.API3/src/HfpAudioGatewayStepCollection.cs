/*
 * Exposes an API step collection to COM clients by wrapping each API step in a new
 * HfpAudioGatewayStep. The wrapped collection holds every item, and this class keeps no state
 * beyond it.
 */
using System.Collections;
using System.Collections.Generic;
using API = DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class HfpAudioGatewayStepCollection : IEnumerable
	{
		internal API.IHfpAudioGatewayStepCollection Instance { get; private set; }
		internal HfpAudioGatewayStepCollection(API.IHfpAudioGatewayStepCollection instance)
		{
			Instance = instance;
		}

		public int Count
		{
			get { return Instance.Count; }
		}
		public HfpAudioGatewayStep this[int index]
		{
			get { return new HfpAudioGatewayStep(Instance[index]); }
		}
		public HfpAudioGatewayStep Add()
		{
			return new HfpAudioGatewayStep(Instance.Add());
		}
		/// <summary>
		/// Count is read again on every pass rather than cached, so the loop follows the wrapped
		/// collection's current size.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// Enumeration yields HfpAudioGatewayStep wrappers, as the indexer does.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
