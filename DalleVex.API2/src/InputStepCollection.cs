using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class InputStepCollection : IEnumerable
	{
		internal readonly IInputStepCollection Instance;
		internal InputStepCollection(IInputStepCollection instance)
		{
			Instance = instance;
		}
		public int Count
		{
			get { return Instance.Count; }
		}
		public InputStep this[int index]
		{
			get { return new InputStep(Instance[index]); }
		}
		public InputStep Add()
		{
			return new InputStep(Instance.Add());
		}
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
