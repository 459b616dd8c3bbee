/*
 * Groups a sequence's steps by step kind, one sealed collection class per kind. Each class pairs a
 * step kind with its step interface and its collection interface. It does nothing but pass the
 * whole step collection it is built from to the generic base SequenceStepTypeCollection. Adding a
 * step kind means adding one more class of the same shape, with its kind and interfaces.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>The steps of <see cref="PromptStepKind"/>.</summary>
    internal sealed class PromptStepCollection : SequenceStepTypeCollection<PromptStepKind, IPromptStep>, IPromptStepCollection
    {
        /// <summary>
        /// Receives the whole step collection, not just prompt steps. The kind given as the first
        /// type argument of the base is what ties this class to prompt steps.
        /// </summary>
        public PromptStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="ShellStepKind"/>.</summary>
    internal sealed class ProgramStepCollection : SequenceStepTypeCollection<ShellStepKind, IProgramStep>, IProgramStepCollection
    {
        /// <summary>
        /// The class name says Program but the kind is ShellStepKind and the interfaces are
        /// IProgramStep and IProgramStepCollection, so any search has to use both names.
        /// </summary>
        public ProgramStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="DelayStepKind"/>.</summary>
    internal sealed class DelayStepCollection : SequenceStepTypeCollection<DelayStepKind, IDelayStep>, IDelayStepCollection
    {
        public DelayStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetAuxControlOutputStepKind"/>.</summary>
    internal sealed class SetAuxControlOutputStepCollection : SequenceStepTypeCollection<SetAuxControlOutputStepKind, ISetAuxControlOutputStep>, ISetAuxControlOutputStepCollection
    {
        public SetAuxControlOutputStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetWindowsOutputDeviceVolumeStepKind"/>.</summary>
    internal sealed class SetWindowsOutputDeviceVolumeStepCollection : SequenceStepTypeCollection<SetWindowsOutputDeviceVolumeStepKind, ISetWindowsOutputDeviceVolumeStep>, ISetWindowsOutputDeviceVolumeStepCollection
    {
        public SetWindowsOutputDeviceVolumeStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }

    /// <summary>The steps of <see cref="SetWindowsInputDeviceVolumeStepKind"/>.</summary>
    internal sealed class SetWindowsInputDeviceVolumeStepCollection : SequenceStepTypeCollection<SetWindowsInputDeviceVolumeStepKind, ISetWindowsInputDeviceVolumeStep>, ISetWindowsInputDeviceVolumeStepCollection
    {
        public SetWindowsInputDeviceVolumeStepCollection(SequenceStepCollectionKind steps)
            : base(steps)
        {
        }
    }
}
