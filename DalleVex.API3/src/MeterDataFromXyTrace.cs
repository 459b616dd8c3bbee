/*
 * Wraps an IMeterDataFromXyTrace for COM. Channel selection goes to the inner object directly,
 * while the name and deletion go through its IDerivedDataTrace interface.
 */
using DalleVex.API;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeterDataFromXyTrace
    {
        internal IMeterDataFromXyTrace Instance { get; }
        internal MeterDataFromXyTrace(IMeterDataFromXyTrace instance)
        {
            Instance = instance;
        }

        public bool AllChannels { get { return Instance.AllChannels; } set { Instance.AllChannels = value; } }

        /// <summary>
        /// The enum overload converts the channel by numeric value. The int overload below passes a
        /// plain channel number through unchanged.
        /// </summary>
        public void SelectChannel(InputChannelIndex ch, bool selected) { Instance.SelectChannel((DalleVex.API.InputChannelIndex)ch, selected); }

        public void SelectChannel(int ch, bool selected) { Instance.SelectChannel(ch, selected); }

        public bool IsChannelSelected(InputChannelIndex ch) { return Instance.IsChannelSelected((DalleVex.API.InputChannelIndex)ch); }

        public bool IsChannelSelected(int ch) { return Instance.IsChannelSelected(ch); }

        public string Name { get { return ((IDerivedDataTrace)Instance).Name; } set { ((IDerivedDataTrace)Instance).Name = value; } }

        public void Delete() { ((IDerivedDataTrace)Instance).Delete(); }
    }

}
