namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DigitalSyncDelayStepCollection
		:System.Collections.IEnumerable
	{
		internal readonly IDigitalSyncDelayStepCollection Instance;

		internal DigitalSyncDelayStepCollection(IDigitalSyncDelayStepCollection instance)
		{
			this.Instance = instance;
		}

		public int Count
		{
			get { return Instance.Count;}
		}

		public DigitalSyncDelayStep this
			[int index]
		{
			get { return new DigitalSyncDelayStep(Instance[index]);}
		}

		public DigitalSyncDelayStep Add()
		{
			return new DigitalSyncDelayStep(Instance.Add());
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
