namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DisconnectBluetoothDeviceStepCollection
		:System.Collections.IEnumerable
	{
		internal readonly IDisconnectBluetoothDeviceStepCollection Instance;

		internal DisconnectBluetoothDeviceStepCollection(IDisconnectBluetoothDeviceStepCollection instance)
		{
			this.Instance = instance;
		}

		public int Count
		{
			get { return Instance.Count;}
		}

		public DisconnectBluetoothDeviceStep this
			[int index]
		{
			get { return new DisconnectBluetoothDeviceStep(Instance[index]);}
		}

		public DisconnectBluetoothDeviceStep Add()
		{
			return new DisconnectBluetoothDeviceStep(Instance.Add());
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
