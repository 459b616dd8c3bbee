/*
 * Forwards channel selection, naming and deletion of one statistics-meter data trace to a wrapped
 * API.IStatisticsMeterDataTrace, holding no state of its own.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class StatisticsMeterDataTrace
    {
        internal StatisticsMeterDataTrace(API.IStatisticsMeterDataTrace instance) => Instance = instance;
        internal API.IStatisticsMeterDataTrace Instance { get; }
        public bool AllChannels
        {
            get => Instance.AllChannels;
            set => Instance.AllChannels = value;
        }

        /// <summary>
        /// The enum overloads cast by numeric value into the API's InputChannelIndex, while the int
        /// overloads pass the index unchanged to the API's int overloads.
        /// </summary>
        public void SelectChannel(InputChannelIndex ch, bool selected) => Instance.SelectChannel((DalleVex.API.InputChannelIndex)ch, selected);

        public void SelectChannel(int ch, bool selected) => Instance.SelectChannel(ch, selected);

        public bool IsChannelSelected(InputChannelIndex ch) => Instance.IsChannelSelected((DalleVex.API.InputChannelIndex)ch);

        public bool IsChannelSelected(int ch) => Instance.IsChannelSelected(ch);

        public string Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }

        public void Delete() => Instance.Delete();
    }
}
