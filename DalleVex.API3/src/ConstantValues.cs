/*
 * Wraps an internal per-channel constant-value store for COM clients, forwarding the
 * TrackFirstChannel flag, the count, and per-channel get and set calls.
 */
namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class ConstantValues
    {
        internal DalleVex.API.IConstantValues Instance { get; private set; }
        internal ConstantValues(DalleVex.API.IConstantValues instance) { this.Instance = instance; }
        public bool TrackFirstChannel { get { return this.Instance.TrackFirstChannel; } set { this.Instance.TrackFirstChannel = value; } }
        public int Count { get { return this.Instance.Count; } }
        /// <summary>
        /// The channel enum is cast to the API enum by numeric value. Any range check on the
        /// channel or on constantValue happens in the wrapped object, not here.
        /// </summary>
        public void SetValue(OutputChannelIndex ch, int constantValue) { this.Instance.SetValue((DalleVex.API.OutputChannelIndex)ch, constantValue); }
        public int GetValue(OutputChannelIndex ch) { return this.Instance.GetValue((DalleVex.API.OutputChannelIndex)ch); }
    }
}
