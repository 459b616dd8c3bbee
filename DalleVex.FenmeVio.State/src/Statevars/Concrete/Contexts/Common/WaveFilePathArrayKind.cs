using System;
using System.Linq;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The waveform files a measurement analyses, one slot a channel (16 slots). An empty slot
    /// names no file; <see cref="Count"/> runs to the last slot that names one.
    /// </summary>
    public class WaveFilePathArrayKind : ArrayKind<StringKind>
    {
        public const int SlotCount = 16;

        public WaveFilePathArrayKind(string name = "WaveFilePaths")
            : base(name, SlotCount, (n, i) => new StringKind(n, string.Empty, null, "Wave files (*.wav)|*.wav"))
        {
            foreach (StringKind path in Elements)
                path.ValueChanged += (s, e) => PathsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The slots up to the last one that names a file.</summary>
        public int Count
        {
            get
            {
                for (int i = Length - 1; i >= 0; i--)
                {
                    if (!string.IsNullOrEmpty(this[i].Value))
                        return i + 1;
                }
                return 0;
            }
        }

        /// <summary>The files named, in slot order.</summary>
        public string[] FileNames
        {
            get { return Elements.Take(Count).Select(p => p.Value).ToArray(); }
        }

        /// <summary>Raised when a slot names another file.</summary>
        public event EventHandler PathsChanged;
    }
}
