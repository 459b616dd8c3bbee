using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceStatisticsCollection : IEnumerable
	{
		internal readonly ISequenceStatisticsCollection Instance;
		internal SequenceStatisticsCollection(ISequenceStatisticsCollection instance) { Instance = instance; }
		public Int32 Count
		{
			get { return Instance.Count; }
		}
		public SequenceStatistic this[Int32 index]
		{
			get { return new SequenceStatistic(Instance[index]); }
		}
		public SequenceStatistic this[SequenceStatisticType index]
		{
			get { return new SequenceStatistic(Instance[index]); }
		}
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
