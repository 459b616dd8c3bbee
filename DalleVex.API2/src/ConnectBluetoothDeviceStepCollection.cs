using System.Collections;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ConnectBluetoothDeviceStepCollection : IEnumerable
    {
        internal readonly IConnectBluetoothDeviceStepCollection Instance;
        internal ConnectBluetoothDeviceStepCollection(IConnectBluetoothDeviceStepCollection instance) { this.Instance = instance; }

        public int Count
        {
            get
            {
                return this.Instance.Count;
            }
        }

        public ConnectBluetoothDeviceStep this[int index]
        {
            get
            {
                return new ConnectBluetoothDeviceStep(this.Instance[index]);
            }
        }
        
        public ConnectBluetoothDeviceStep Add()
        {
            return new ConnectBluetoothDeviceStep(this.Instance.Add());
        }

        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
}
