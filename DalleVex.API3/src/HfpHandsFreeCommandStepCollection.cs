/*
 * Presents an API collection of command steps to COM clients. Each indexer read, Add call or
 * enumeration step creates a fresh HfpHandsFreeCommandStep around the API step, and storage stays
 * in the wrapped collection.
 */
using System.Collections;
using System.Collections.Generic;
using API = DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class HfpHandsFreeCommandStepCollection : IEnumerable
	{
		internal API.IHfpHandsFreeCommandStepCollection Instance { get; private set; }
		internal HfpHandsFreeCommandStepCollection(API.IHfpHandsFreeCommandStepCollection instance)
		{
			Instance = instance;
		}

		public int Count
		{
			get { return Instance.Count; }
		}
		public HfpHandsFreeCommandStep this[int index]
		{
			get { return new HfpHandsFreeCommandStep(Instance[index]); }
		}
		/// <summary>
		/// Creating the step is left to the wrapped collection, and the caller gets back a wrapper
		/// around whatever it returns.
		/// </summary>
		public HfpHandsFreeCommandStep Add()
		{
			return new HfpHandsFreeCommandStep(Instance.Add());
		}
		public IEnumerator GetEnumerator()
		{
			// Enumeration yields HfpHandsFreeCommandStep wrappers, as the indexer does.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
