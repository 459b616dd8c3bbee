/*
 * Keeps one saved A/B assignment per output channel and a transient Active flag that the owning
 * generator sets. DefaultAssignment supplies the assignments both when the channels are built and
 * when ResetChannelAssignments rewrites them. A change to any channel raises MappingsChanged.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The signal (A or B) of each generator output channel. By default odd channels (Ch1, Ch3 ...)
    /// play A and even ones B. <see cref="Active"/> is set by the generator that owns the mappings.
    /// </summary>
    public class OutputChannelMappingsKind : ContainerKind, IOutputChannelMappingsKind
    {
        /// <summary>
        /// One kind per channel, indexed from 0 (index 0 is Ch1); the count is fixed once
        /// constructed.
        /// </summary>
        private readonly EnumKind<OutputChannelAssignment>[] _channels;

        public OutputChannelMappingsKind(string name = "OutputChannelMappings", int channelCount = GeneratorKind.MaxChannels)
            : base(name)
        {
            // Each channel starts with its Default-pattern assignment; a channelCount of 0 gives
            // an empty array.
            _channels = Enumerable.Range(0, channelCount)
                .Select(ch => Add(new EnumKind<OutputChannelAssignment>("Ch" + (ch + 1), DefaultAssignment(OutputChannelAssignments.Default, ch))))
                .ToArray();
            // Transient, so it is not saved with the channel assignments.
            ActiveKind = AddTransient(new BoolKind("Active"));
            // Each channel's change raises MappingsChanged separately.
            foreach (EnumKind<OutputChannelAssignment> channel in _channels)
                channel.ValueChanged += (s, e) => MappingsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Whether the assignments are used; the owning generator keeps it.</summary>
        public BoolKind ActiveKind { get; }

        public IBoolKind_ReadOnly Active
        {
            get { return ActiveKind; }
        }

        public int Length
        {
            get { return _channels.Length; }
        }

        public EnumKind<OutputChannelAssignment> this[int index]
        {
            get { return _channels[index]; }
        }

        /// <summary>
        /// Gives interface callers the same element; an index outside 0 to Length - 1 throws as the
        /// array does.
        /// </summary>
        IEnumKind_ReadWrite<OutputChannelAssignment> IArrayLookupKind<IEnumKind_ReadWrite<OutputChannelAssignment>>.this[int index]
        {
            get { return _channels[index]; }
        }

        public event EventHandler MappingsChanged;

        public void ResetChannelAssignments(OutputChannelAssignments setting)
        {
            // All channels' changes are committed together as one batch.
            ChangeBatch.Commit(_channels.Select((c, ch) => (StatebaseChange)new ScalarChange(c, DefaultAssignment(setting, ch))).ToArray());
        }

        /// <summary>The assignment of channel <paramref name="ch"/> (0 = Ch1) under <paramref name="setting"/>.</summary>
        public static OutputChannelAssignment DefaultAssignment(OutputChannelAssignments setting, int ch)
        {
            switch (setting)
            {
                case OutputChannelAssignments.AllChA:
                    return OutputChannelAssignment.Left;
                case OutputChannelAssignments.AllChB:
                    return OutputChannelAssignment.Right;
                case OutputChannelAssignments.InverseDefault:
                    // Example: for InverseDefault, ch 2 (Ch3) gives 2 % 2 == 0, so Ch3 plays Right
                    // (B).
                    return ch % 2 == 0 ? OutputChannelAssignment.Right : OutputChannelAssignment.Left;
                default:
                    // For Default and any setting not named above, ch 0 (Ch1) plays Left (A) and
                    // ch 1 (Ch2) plays Right (B).
                    return ch % 2 == 0 ? OutputChannelAssignment.Left : OutputChannelAssignment.Right;
            }
        }
    }
}
