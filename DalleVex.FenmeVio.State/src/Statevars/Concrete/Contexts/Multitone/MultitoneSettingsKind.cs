using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The multitone signal a generator plays and an analyzer expects: a built-in signal, or a
    /// signal file of the project (<see cref="SignalHandle"/>, with <see cref="Signal"/> BlobFile).
    /// <see cref="MultitoneSignal"/> holds the tones of that signal; it is running state, set again
    /// from the signal when the project loads.
    /// </summary>
    public class MultitoneSettingsKind : ContainerKind
    {
        public MultitoneSettingsKind(string name = "MultitoneSettings")
            : base(name)
        {
            Signal = Add(new EnumKind<MultitoneSignalType>("Signal", MultitoneSignalType.Multitone_32));
            SignalHandle = Add(new CustomKind<BlobHandle>("SignalHandle"));
            MultitoneSignal = AddTransient(new CustomKind<MultitoneSignal>("MultitoneSignal", ReadSignal()));
            MultitoneSignal.ValueChanged += (s, e) => SignalDefinitionChanged?.Invoke(this, EventArgs.Empty);
            Signal.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(MultitoneSignal, ReadSignal()));
            SignalHandle.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(MultitoneSignal, ReadSignal()));
        }

        /// <summary>
        /// The tones of the chosen signal: those of the signal file, or of the built-in signal; null where there are
        /// none (an unknown signal, or a file that holds no signal).
        /// </summary>
        private MultitoneSignal ReadSignal()
        {
            BlobHandle handle = SignalHandle.Value;
            if (handle == null)
                return MultitoneKnownSignalTable.IsKnown(Signal.Value) ? MultitoneKnownSignalTable.GetSignal(Signal.Value) : null;
            try
            {
                return Concrete.MultitoneSignal.ParseDefinitionInBlobHandle(handle, true);
            }
            catch (APException)
            {
                return null;
            }
        }

        /// <summary>The signal chosen: a built-in one, or BlobFile for a signal file.</summary>
        public EnumKind<MultitoneSignalType> Signal { get; }

        /// <summary>The signal file chosen (null for a built-in signal).</summary>
        public CustomKind<BlobHandle> SignalHandle { get; }

        /// <summary>The tones of the chosen signal.</summary>
        public CustomKind<MultitoneSignal> MultitoneSignal { get; }

        /// <summary>Raised when the tones of the chosen signal change.</summary>
        public event EventHandler SignalDefinitionChanged;

        /// <summary>Chooses a built-in signal (<paramref name="handle"/> null) or the signal file <paramref name="handle"/>.</summary>
        public void SelectSignal(MultitoneSignalType type, BlobHandle handle)
        {
            ChangeBatch.Commit(new ScalarChange(Signal, handle != null ? MultitoneSignalType.BlobFile : type), new ScalarChange(SignalHandle, handle));
        }
    }
}
