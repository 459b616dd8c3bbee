using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// An entry of a generator's waveform list: one of its signal types, a waveform file it has
    /// played (by blob), or the entries that browse for a file or make a new signal.
    /// </summary>
    public class GeneratorTypeItem
    {
        public enum ItemType
        {
            /// <summary>A signal type of the generator; <see cref="GeneratorType"/> holds its value.</summary>
            Type,

            /// <summary>A waveform file the generator has played; <see cref="BlobHandle"/> names it.</summary>
            History,

            /// <summary>Browse for a waveform file.</summary>
            UserFile,

            /// <summary>Make a new signal definition.</summary>
            UserNew,
        }

        public GeneratorTypeItem(ItemType type, string name, int generatorType = 0, BlobHandle blobHandle = null)
        {
            itemType = type;
            Name = name;
            GeneratorType = generatorType;
            BlobHandle = blobHandle;
        }

        public readonly ItemType itemType;

        public string Name { get; }

        /// <summary>The signal type's value (an enum of the generator) for a Type item.</summary>
        public int GeneratorType { get; }

        public BlobHandle BlobHandle { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
