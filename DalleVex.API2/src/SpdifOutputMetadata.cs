using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SpdifOutputMetadata
    {
        internal readonly ISpdifOutputMetadata Instance;
        
        internal SpdifOutputMetadata(ISpdifOutputMetadata instance)
        {
            this.Instance = instance;
        }
        public bool AutoStatusBits
        {
            get { return Instance.AutoStatusBits; }
            set { Instance.AutoStatusBits = value; }
        }
        public bool StatusBitsBSameAsSubframeA
        {
            get { return Instance.StatusBitsBSameAsSubframeA; }
            set { Instance.StatusBitsBSameAsSubframeA = value; }
        }
        public DigitalOutputStatusBitsSettings StatusBitsA
        {
            get { return new DigitalOutputStatusBitsSettings(Instance.StatusBitsA); }
        }
        public DigitalOutputStatusBitsSettings StatusBitsB
        {
            get { return new DigitalOutputStatusBitsSettings(Instance.StatusBitsB); }
        }
        public byte[] UserBytes
        {
            get { return Instance.UserBytes; }
            set { Instance.UserBytes = value; }
        }
    }
}
