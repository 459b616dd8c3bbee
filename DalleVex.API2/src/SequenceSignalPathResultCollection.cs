using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceSignalPathResultCollection : IEnumerable
	{
		internal readonly ISequenceSignalPathResultCollection Instance;
		internal SequenceSignalPathResultCollection(ISequenceSignalPathResultCollection instance) { Instance = instance; }
		public Int32 Count
		{
			get { return Instance.Count; }
		}
		public SequenceResult this[Int32 index]
		{
			get { return new SequenceResult(Instance[index]); }
		}
		public SequenceResultCollection GetResults(Int32 signalPathIndex, Int32 measurementIndex)
		{
			return new SequenceResultCollection(Instance.GetResults(signalPathIndex, measurementIndex));
		}
		public SequenceResultCollection GetResults(Int32 signalPathIndex, String measurementName)
		{
			return new SequenceResultCollection(Instance.GetResults(signalPathIndex, measurementName));
		}
		public SequenceResultCollection GetResults(String signalPathName, Int32 measurementIndex)
		{
			return new SequenceResultCollection(Instance.GetResults(signalPathName, measurementIndex));
		}
		public SequenceResultCollection GetResults(String signalPathName, String measurementName)
		{
			return new SequenceResultCollection(Instance.GetResults(signalPathName, measurementName));
		}
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
