/*
 * Wraps an API.ISpdifOutputMetadata for COM clients, forwarding the automatic status-bit flag, the
 * subframe B mirroring flag and the user bytes straight to the underlying object. The per-subframe
 * status bits come back as new DigitalOutputStatusBitsSettings wrappers on each read.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class SpdifOutputMetadata
    {
        /// <summary>
        /// This property allows access to any non.NET wrapped methods and properties.  Should only be used when
        /// non-wrapped methods and properties are needed
        /// </summary> 
        internal API.ISpdifOutputMetadata Instance { get; }

        internal SpdifOutputMetadata(API.ISpdifOutputMetadata instance)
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
            // Each read creates a new wrapper around whatever object Instance.StatusBitsA returns
            // at that moment.
            get { return new DigitalOutputStatusBitsSettings(Instance.StatusBitsA); }
        }

        public DigitalOutputStatusBitsSettings StatusBitsB
        {
            get { return new DigitalOutputStatusBitsSettings(Instance.StatusBitsB); }
        }

        public byte[] UserBytes
        {
            // The array passes through unchanged in both directions, with no length check made
            // here.
            get { return Instance.UserBytes; }
            set { Instance.UserBytes = value; }
        }
    }
}
