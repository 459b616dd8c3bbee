/*
 * Wraps an API step collection for COM clients and hands out each API step as a new
 * HfpHandsFreeStep.
 */
using System.Collections;
using System.Collections.Generic;
using API = DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class HfpHandsFreeStepCollection : IEnumerable
	{
		internal API.IHfpHandsFreeStepCollection Instance { get; private set; }
		internal HfpHandsFreeStepCollection(API.IHfpHandsFreeStepCollection instance)
		{
			Instance = instance;
		}

		public int Count
		{
			get { return Instance.Count; }
		}
		public HfpHandsFreeStep this[int index]
		{
			get { return new HfpHandsFreeStep(Instance[index]); }
		}
		public HfpHandsFreeStep Add()
		{
			return new HfpHandsFreeStep(Instance.Add());
		}
		/// <summary>
		/// This loop reads the wrapped collection directly instead of going through Count and the
		/// indexer. Each step still gets a new wrapper, and the size is read again on every pass.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			// Enumeration returns HfpHandsFreeStep wrappers, as the indexer does.
			for (int i = 0; i < Instance.Count; i++)
				yield return new HfpHandsFreeStep(Instance[i]);
		}
	}
}
