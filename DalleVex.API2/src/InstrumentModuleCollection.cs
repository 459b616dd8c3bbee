using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class InstrumentModuleCollection : IEnumerable
	{
		internal readonly IInstrumentModuleCollection Instance;
		internal InstrumentModuleCollection(IInstrumentModuleCollection instance)
		{
			Instance = instance;
		}
		public int Count
		{
			get { return Instance.Count; }
		}
		public InstrumentModule this[int index]
		{
			get { return new InstrumentModule(Instance[index]); }
		}
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
