using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceResultCollection : IEnumerable
	{
		internal readonly ISequenceResultCollection Instance;
		internal SequenceResultCollection(ISequenceResultCollection instance) { Instance = instance; }
		public Int32 Count
		{
			get { return Instance.Count; }
		}
		public SequenceResult this[Int32 index]
		{
			get { return new SequenceResult(Instance[index]); }
		}
		public String SignalPathName
		{
			get { return Instance.SignalPathName; }
		}
		public String MeasurementName
		{
			get { return Instance.MeasurementName; }
		}
		public SequenceResult this[MeasurementResultType index]
		{
			get { return new SequenceResult(Instance[index]); }
		}
		public SequenceResult this[String index]
		{
			get { return new SequenceResult(Instance[index]); }
		}
		public Boolean PassedLimitChecks
		{
			get { return Instance.PassedLimitChecks; }
		}
		public Boolean HasErrors
		{
			get { return Instance.HasErrors; }
		}
		public String ErrorMessage
		{
			get { return Instance.ErrorMessage; }
		}
		public Boolean ContainsResult(MeasurementResultType resultType)
		{
			return Instance.ContainsResult(resultType);
		}
		public Boolean ContainsResult(String resultName)
		{
			return Instance.ContainsResult(resultName);
		}
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
