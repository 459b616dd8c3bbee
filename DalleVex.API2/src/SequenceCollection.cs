using System.CodeDom.Compiler;
using System.Collections;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceCollection : IEnumerable 
	{
		internal readonly ISequenceCollection Instance;
	
		internal SequenceCollection(ISequenceCollection instance)
		{
			Instance = instance;
		}
		
		public int Count
		{
			get { return Instance.Count; }
		}
		public SequenceSettings this[int index]
		{
			get { return new SequenceSettings(Instance[index]); }
		}
		public SequenceSettings this[string index]
		{
			get { return new SequenceSettings(Instance[index]); }
		}
		public SequenceSettings ActiveSequence
		{
			get { return new SequenceSettings(Instance.ActiveSequence); }
		}
		
		public void Activate(string sequenceName)
		{
			Instance.Activate(sequenceName);
		}
		public SequenceSettings Add(string name)
		{
			return new SequenceSettings(Instance.Add(name));
		}
		public void Delete(string sequenceName)
		{
			Instance.Delete(sequenceName);
		}
		public void Delete(int index)
		{
			Instance.Delete(index);
		}
		
		public IEnumerator GetEnumerator()
			{for (int i = 0; i < Count; i++) yield return this[i];}
	}
}
