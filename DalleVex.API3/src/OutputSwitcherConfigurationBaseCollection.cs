/*
 * Exposes a channel-A and channel-B routing table, looked up by switcher address, plus loading and
 * saving it from a file, to COM clients. Every call is forwarded to a wrapped DalleVex.API object.
 * Each public enum is cast to and from its DalleVex.API counterpart by numeric value, so both enum
 * sets must keep matching values.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual gives COM a dual class interface built from member order, so early-bound clients
    /// see a vtable that shifts if public members are reordered or inserted.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class OutputSwitcherConfigurationBaseCollection
    {
        /// <summary>
        /// Kept internal so code in this assembly can unwrap it; with the constructor also
        /// internal, COM clients only receive instances handed out by other members.
        /// </summary>
        internal DalleVex.API.IOutputSwitcherConfigurationBaseCollection Instance { get; }

        internal OutputSwitcherConfigurationBaseCollection(DalleVex.API.IOutputSwitcherConfigurationBaseCollection instance)
        {
            Instance = instance;
        }

        public SwitcherChannelSelection GetChannelA(SwitcherAddress address)
        {
            return (SwitcherChannelSelection)Instance.GetChannelA((DalleVex.API.SwitcherAddress)address);
        }

        public void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection)
        {
            Instance.SetChannelA((DalleVex.API.SwitcherAddress)address, (DalleVex.API.SwitcherChannelSelection)channelSelection);
        }

        public OutputSwitcherChannelBSelection GetChannelB(SwitcherAddress address)
        {
            return (OutputSwitcherChannelBSelection)Instance.GetChannelB((DalleVex.API.SwitcherAddress)address);
        }

        public void SetChannelB(SwitcherAddress address, OutputSwitcherChannelBSelection channelSelection)
        {
            Instance.SetChannelB((DalleVex.API.SwitcherAddress)address, (DalleVex.API.OutputSwitcherChannelBSelection)channelSelection);
        }

        public void Open(string fileName)
        {
            Instance.Open(fileName);
        }

        public void Save(string fileName)
        {
            Instance.Save(fileName);
        }
    }
}
