using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceResultGraphCollection : IEnumerable
	{
		internal readonly ISequenceResultGraphCollection Instance;
		internal SequenceResultGraphCollection(ISequenceResultGraphCollection instance) { Instance = instance; }
		public Int32 Count
		{
			get { return Instance.Count; }
		}
		public SequenceResultGraph this[Int32 index]
		{
			get { return new SequenceResultGraph(Instance[index]); }
		}
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
