/*
 * Wraps an API collection of AT command steps for COM clients. Every step it returns is a new
 * HfpAudioGatewayATCommandStep around the API step, and all items and counts stay in the wrapped
 * collection.
 */
using System.Collections;
using System.Collections.Generic;
using API = DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class HfpAudioGatewayATCommandStepCollection : IEnumerable
	{
		internal API.IHfpAudioGatewayATCommandStepCollection Instance { get; private set; }
		internal HfpAudioGatewayATCommandStepCollection(API.IHfpAudioGatewayATCommandStepCollection instance)
		{
			Instance = instance;
		}

		public int Count
		{
			get { return Instance.Count; }
		}
		public HfpAudioGatewayATCommandStep this[int index]
		{
			// Two reads of the same index give two different wrapper objects over one API step, so
			// comparing them by reference fails.
			get { return new HfpAudioGatewayATCommandStep(Instance[index]); }
		}
		public HfpAudioGatewayATCommandStep Add()
		{
			return new HfpAudioGatewayATCommandStep(Instance.Add());
		}
		public IEnumerator GetEnumerator()
		{
			// Enumeration yields HfpAudioGatewayATCommandStep wrappers, as the indexer does.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
