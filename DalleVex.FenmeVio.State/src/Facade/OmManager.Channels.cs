using System.Globalization;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.State.Facade
{
    public sealed partial class OmManager
    {
        /// <summary>The most channels a trace (an input) has.</summary>
        public static int MaxTraceChannelCount
        {
            get { return SignalPathInputConnectorSettingsKind.MaxChannels; }
        }

        /// <summary>The name of a channel of an input of the active signal path ("Ch3" past its channels).</summary>
        public string GetInputChannelName(int inputIndex, int channel)
        {
            string[] names = Statebase.Inputs(inputIndex)?.ChannelNames;
            return names != null && channel >= 0 && channel < names.Length ? names[channel] : DefaultChannelName(channel);
        }

        /// <summary>The name of a channel of the first input of the active signal path.</summary>
        public string GetInputChannelName(int channel)
        {
            return GetInputChannelName(0, channel);
        }

        /// <summary>The name of an output channel of the generator.</summary>
        public string GetOutputChannelName(int channel)
        {
            return DefaultChannelName(channel);
        }

        private static string DefaultChannelName(int channel)
        {
            return "Ch" + (channel + 1).ToString(CultureInfo.CurrentCulture);
        }
    }
}
