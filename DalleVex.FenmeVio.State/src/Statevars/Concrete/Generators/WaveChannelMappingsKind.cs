using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Which channel of a multichannel waveform file each generator output channel plays. By
    /// default output channel n plays file channel n. <see cref="Active"/> holds while a file with
    /// more than one channel is loaded.
    /// </summary>
    public class WaveChannelMappingsKind : ContainerKind, IArrayLookupKind<IEnumKind_ReadWrite<WaveMultiChannelAssignment>>
    {
        private readonly EnumKind<WaveMultiChannelAssignment>[] _channels;

        public WaveChannelMappingsKind(string name = "WaveChannelMappings", int channelCount = GeneratorKind.MaxChannels)
            : base(name)
        {
            _channels = Enumerable.Range(0, channelCount)
                .Select(ch => Add(new EnumKind<WaveMultiChannelAssignment>("Ch" + (ch + 1), (WaveMultiChannelAssignment)ch)))
                .ToArray();
            Active = AddTransient(new BoolKind("Active"));
            foreach (EnumKind<WaveMultiChannelAssignment> channel in _channels)
                channel.ValueChanged += (s, e) => MappingsChanged?.Invoke(this, EventArgs.Empty);
        }

        public BoolKind Active { get; }

        public int Length
        {
            get { return _channels.Length; }
        }

        public EnumKind<WaveMultiChannelAssignment> this[int index]
        {
            get { return _channels[index]; }
        }

        IEnumKind_ReadWrite<WaveMultiChannelAssignment> IArrayLookupKind<IEnumKind_ReadWrite<WaveMultiChannelAssignment>>.this[int index]
        {
            get { return _channels[index]; }
        }

        public event EventHandler MappingsChanged;

        /// <summary>
        /// Assigns every output channel a channel of a file with <paramref name="waveChannels"/>
        /// channels: Default (and any other setting) plays file channel n on output n (wrapping round), AllChN plays file
        /// channel N on every output.
        /// </summary>
        public void ResetChannelAssignments(WaveformChannelAssignments setting, int waveChannels)
        {
            if (waveChannels < 1)
                throw new ArgumentOutOfRangeException(nameof(waveChannels));
            ChangeBatch.Commit(_channels.Select((c, ch) => (StatebaseChange)new ScalarChange(c, Assignment(setting, ch, waveChannels))).ToArray());
        }

        private static WaveMultiChannelAssignment Assignment(WaveformChannelAssignments setting, int ch, int waveChannels)
        {
            if (setting < WaveformChannelAssignments.AllCh1 || setting > WaveformChannelAssignments.AllCh16)
                return (WaveMultiChannelAssignment)(ch % waveChannels);
            int fileChannel = setting - WaveformChannelAssignments.AllCh1;
            return (WaveMultiChannelAssignment)Math.Min(fileChannel, waveChannels - 1);
        }
    }
}
