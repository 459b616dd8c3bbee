/*
 * Wraps a named output-switcher configuration for COM clients, adding a Name property to the
 * channel routing and file members of OutputSwitcherConfigurationBaseCollection. The channel and
 * file members cast Instance to IOutputSwitcherConfigurationBaseCollection on every call and
 * forward through that interface. Because the cast is checked at each call rather than at
 * construction, an object lacking that interface would only fail, with InvalidCastException, when
 * one of those members is used.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class OutputSwitcherConfigurationCollection
    {
        internal DalleVex.API.IOutputSwitcherConfigurationCollection Instance { get; }

        internal OutputSwitcherConfigurationCollection(DalleVex.API.IOutputSwitcherConfigurationCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Name is the only member that goes straight to IOutputSwitcherConfigurationCollection
        /// without a cast.
        /// </summary>
        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }

        public SwitcherChannelSelection GetChannelA(SwitcherAddress address)
        {
            // The enum casts work by value, as in the base wrapper, so an address or selection
            // with no matching member on the other side still passes through unchanged as a
            // number.
            return (SwitcherChannelSelection)((DalleVex.API.IOutputSwitcherConfigurationBaseCollection)Instance).GetChannelA((DalleVex.API.SwitcherAddress)address);
        }

        public void SetChannelA(SwitcherAddress address, SwitcherChannelSelection channelSelection)
        {
            ((DalleVex.API.IOutputSwitcherConfigurationBaseCollection)Instance).SetChannelA((DalleVex.API.SwitcherAddress)address, (DalleVex.API.SwitcherChannelSelection)channelSelection);
        }

        public OutputSwitcherChannelBSelection GetChannelB(SwitcherAddress address)
        {
            return (OutputSwitcherChannelBSelection)((DalleVex.API.IOutputSwitcherConfigurationBaseCollection)Instance).GetChannelB((DalleVex.API.SwitcherAddress)address);
        }

        public void SetChannelB(SwitcherAddress address, OutputSwitcherChannelBSelection channelSelection)
        {
            ((DalleVex.API.IOutputSwitcherConfigurationBaseCollection)Instance).SetChannelB((DalleVex.API.SwitcherAddress)address, (DalleVex.API.OutputSwitcherChannelBSelection)channelSelection);
        }

        public void Open(string fileName)
        {
            ((DalleVex.API.IOutputSwitcherConfigurationBaseCollection)Instance).Open(fileName);
        }

        public void Save(string fileName)
        {
            ((DalleVex.API.IOutputSwitcherConfigurationBaseCollection)Instance).Save(fileName);
        }
    }
}
