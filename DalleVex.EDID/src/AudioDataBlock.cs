/*
 * Edits the audio data block of an EDID timing extension, an ordered list of short audio
 * descriptors. Each descriptor is parsed from 3 bytes into validated, editable properties, and
 * FillBytes writes it back. The block subscribes to every descriptor's PropertyChanged and
 * re-raises it, so listeners on the block hear of any descriptor edit, move or delete. Descriptors
 * delete themselves through a delegate the block hands them and move through the shared
 * collection, whose order is the byte order written out.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DalleVex.Core;

namespace DalleVex.EDID
{
    /// <summary>
    /// Audio data block: a header byte and one 3-byte short audio descriptor per supported format.
    /// </summary>
    [TypeConverter(typeof(EnumerableCollectionConverter))]
    internal class AudioDataBlock : DataBlock, IAddShortAudioDescriptor, INamedItemCollection, IMoveableItemCollection<ShortAudioDescriptor>
    {
        /// <summary>
        /// Asked whether bytes remain free before a descriptor is added.
        /// </summary>
        private readonly TimingExtensionBlock parentBlock;
        private readonly IEdidValidator validator;
        /// <summary>
        /// Shared with every descriptor, which reads it for CanDelete and for the move checks.
        /// </summary>
        private readonly EnumerableCollection<ShortAudioDescriptor> shortAudioDescriptors;

        /// <param name="data">The payload, 3 bytes per descriptor; null for a new block with one
        /// descriptor.</param>
        public AudioDataBlock(byte[] data, TimingExtensionBlock parent, IEdidValidator validator)
            : base(DataBlockType.Audio, parent.DeleteDataBlock, parent.DataBlocks)
        {
            parentBlock = parent;
            this.validator = validator;
            shortAudioDescriptors = new EnumerableCollection<ShortAudioDescriptor>("Short audio descriptors");
            // The default descriptor parses as format code 1, 2 channels, sample-rate bits 0-2
            // (32, 44.1 and 48 kHz) and a byte 2 of 7.
            if (data == null)
            {
                AddDescriptor(new byte[] { 0x09, 0x07, 0x07 });
            }
            else
            {
                // Only whole triples are read: 7 bytes give descriptors at 0 and 3, and byte 6 is
                // dropped.
                for (int i = 0; i + 2 < data.Length; i += 3)
                {
                    AddDescriptor(new[] { data[i], data[i + 1], data[i + 2] });
                }
            }
        }

        private void AddDescriptor(byte[] data)
        {
            var sad = new ShortAudioDescriptor(data, DeleteShortAudioDescriptor, validator, shortAudioDescriptors);
            shortAudioDescriptors.Add(sad);
            // Each subscription made here is removed in DeleteShortAudioDescriptor or Dispose.
            sad.PropertyChanged += sad_PropertyChanged;
        }

        void sad_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises the descriptor's change under the same property name.
            FirePropertyChanged(e.PropertyName);
        }

        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            // The header byte comes first, then each descriptor's 3 bytes in list order, so 2
            // descriptors fill 7 bytes from blockStartIndex.
            data[blockStartIndex++] = GetBlockInfoByte();
            foreach (ShortAudioDescriptor sad in shortAudioDescriptors)
            {
                sad.FillBytes(data, blockStartIndex);
                blockStartIndex += 3;
            }
        }

        /// <summary>
        /// Counts the payload only, without the header byte: 2 descriptors give 6.
        /// </summary>
        public override byte Length => (byte)(shortAudioDescriptors.Count * 3);

        /// <summary>
        /// Through INamedItemCollection the block is named as its descriptor list, while the public
        /// ItemName below names the block by its type.
        /// </summary>
        string INamedItemCollection.ItemName => shortAudioDescriptors.ItemName;

        public override string ItemName => ResourceService.GetString(BlockType);

        public override string ToString() => string.Empty;

        public IEnumerator<ShortAudioDescriptor> GetEnumerator() => shortAudioDescriptors.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>A block holds at most 10 descriptors (30 bytes) and each needs 3 free bytes.</summary>
        public bool CanAddShortAudioDescriptor => shortAudioDescriptors.Count < 10 && parentBlock.AreBytesAvailable(3);

        /// <summary>
        /// Adds the same default descriptor a new block gets, then tells listeners.
        /// </summary>
        public void AddShortAudioDescriptor()
        {
            AddDescriptor(new byte[] { 0x09, 0x07, 0x07 });
            FirePropertyChanged("AddShortAudioDescriptor");
        }

        private void DeleteShortAudioDescriptor(ShortAudioDescriptor sad)
        {
            // Unsubscribing first keeps a removed descriptor's later changes from reaching the
            // block; the descriptor reaches this method through its Delete.
            sad.PropertyChanged -= sad_PropertyChanged;
            shortAudioDescriptors.Remove(sad);
            FirePropertyChanged("DeleteShortAudioDescriptor");
        }

        public bool CanItemMoveUp(ShortAudioDescriptor item) => shortAudioDescriptors.CanItemMoveUp(item);

        public bool CanItemMoveDown(ShortAudioDescriptor item) => shortAudioDescriptors.CanItemMoveDown(item);

        public void MoveItemUp(ShortAudioDescriptor item) => shortAudioDescriptors.MoveItemUp(item);

        public void MoveItemDown(ShortAudioDescriptor item) => shortAudioDescriptors.MoveItemDown(item);

        /// <summary>
        /// Drops the forwarding from every descriptor before the base disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            foreach (ShortAudioDescriptor sad in shortAudioDescriptors)
            {
                sad.PropertyChanged -= sad_PropertyChanged;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// One audio format: byte 0 holds the format code in bits 6-3 and the channel count - 1 in bits
    /// 2-0, byte 1 the supported sample rates (bit 0 = 32 kHz ... bit 6 = 192 kHz), byte 2 depends on
    /// the format (for linear PCM the bit depths 16, 20, 24 in bits 0-2).
    /// </summary>
    [TypeConverter(typeof(EdidSortedExpandableObjectConverter))]
    public class ShortAudioDescriptor : INotifyPropertyChanged, IDeletable, IMoveable
    {
        private static readonly string[] RateNames = { "32 kHz", "44.1 kHz", "48 kHz", "88.2 kHz", "96 kHz", "176.4 kHz", "192 kHz" };

        private readonly DeleteMeDelegate<ShortAudioDescriptor> deleteMeDelegate;
        private readonly IEdidValidator validator;
        private readonly EnumerableCollection<ShortAudioDescriptor> parentCollection;
        private AudioFormat format;
        private int maxChannels;
        private byte sampleRates;
        private int formatDependentValue;

        public ShortAudioDescriptor(byte[] data, DeleteMeDelegate<ShortAudioDescriptor> deleteMeDelegate, IEdidValidator validator,
            EnumerableCollection<ShortAudioDescriptor> parentCollection)
        {
            this.deleteMeDelegate = deleteMeDelegate;
            this.validator = validator;
            this.parentCollection = parentCollection;
            // Bits 6-3 of byte 0 give the format, e.g. 0x09 >> 3 = 1; setting values through the
            // properties runs the validator on each one.
            Format = (AudioFormat)((data[0] >> 3) & 0x0F);
            // Bits 2-0 hold the channel count minus 1, so 0x09 & 7 = 1 gives 2 channels; the
            // result is always 1 to 8.
            MaxChannels = ((data[0] & 0x07) + 1).ToString();
            // Bit 7 is masked off; bits 0-6 are the seven rates.
            sampleRates = (byte)(data[1] & 0x7F);
            FormatDependentValue = data[2].ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [DisplayName("Audio Format")]
        [EdidPropertyOrder(0)]
        public AudioFormat Format
        {
            get { return format; }
            set
            {
                // An invalid code leaves the old format in place, yet the change event still
                // fires.
                if (validator.ValidateIsValidEnum((int)value, typeof(AudioFormat)))
                {
                    format = value;
                }
                FirePropertyChanged("Format");
            }
        }

        [DisplayName("Max Channels (1-8)")]
        [EdidPropertyOrder(1)]
        public string MaxChannels
        {
            get { return maxChannels.ToString(); }
            set
            {
                // Text that is not a whole number from 1 to 8 keeps the previous value; the event
                // fires either way.
                if (validator.ValidateMinMaxInt(value, 1, 8))
                {
                    maxChannels = int.Parse(value);
                }
                FirePropertyChanged("MaxChannels");
            }
        }

        [DisplayName("32 kHz")]
        [EdidPropertyOrder(2)]
        public bool Supports32kHz { get { return GetRate(0); } set { SetRate(0, value); } }

        [DisplayName("44.1 kHz")]
        [EdidPropertyOrder(3)]
        public bool Supports44kHz { get { return GetRate(1); } set { SetRate(1, value); } }

        [DisplayName("48 kHz")]
        [EdidPropertyOrder(4)]
        public bool Supports48kHz { get { return GetRate(2); } set { SetRate(2, value); } }

        [DisplayName("88.2 kHz")]
        [EdidPropertyOrder(5)]
        public bool Supports88kHz { get { return GetRate(3); } set { SetRate(3, value); } }

        [DisplayName("96 kHz")]
        [EdidPropertyOrder(6)]
        public bool Supports96kHz { get { return GetRate(4); } set { SetRate(4, value); } }

        [DisplayName("176.4 kHz")]
        [EdidPropertyOrder(7)]
        public bool Supports176kHz { get { return GetRate(5); } set { SetRate(5, value); } }

        [DisplayName("192 kHz")]
        [EdidPropertyOrder(8)]
        public bool Supports192kHz { get { return GetRate(6); } set { SetRate(6, value); } }

        [DisplayName("Byte 3 (LPCM: bit 0 = 16, bit 1 = 20, bit 2 = 24 bits; others: max bit rate / 8 kHz or format specific)")]
        [EdidPropertyOrder(9)]
        public string FormatDependentValue
        {
            get { return formatDependentValue.ToString(); }
            set
            {
                if (validator.ValidateMinMaxInt(value, 0, 255))
                {
                    // Any text that parses as 0 to 255 is stored as it is, and its meaning depends
                    // on the format.
                    formatDependentValue = int.Parse(value);
                }
                FirePropertyChanged("FormatDependentValue");
            }
        }

        /// <summary>
        /// e.g. sampleRates 0x07 and bit 2 (48 kHz) give 0x07 &amp; 4 = 4, so the result is true.
        /// </summary>
        private bool GetRate(int bit) => (sampleRates & (1 << bit)) != 0;

        private void SetRate(int bit, bool supported)
        {
            // Sets or clears one bit and leaves the others; the event names the rate by its
            // display text from RateNames, e.g. 48 kHz for bit 2.
            sampleRates = (byte)(supported ? sampleRates | (1 << bit) : sampleRates & ~(1 << bit));
            FirePropertyChanged(RateNames[bit]);
        }

        /// <summary>An audio data block keeps at least one descriptor.</summary>
        [Browsable(false)]
        public bool CanDelete => parentCollection.Count > 1;

        public void Delete() => deleteMeDelegate(this);

        [Browsable(false)]
        public bool CanMoveUp => parentCollection.CanItemMoveUp(this);

        [Browsable(false)]
        public bool CanMoveDown => parentCollection.CanItemMoveDown(this);

        public void MoveUp()
        {
            // Moving reorders the shared collection, and with it the bytes the block writes.
            parentCollection.MoveItemUp(this);
            FirePropertyChanged("MoveUp");
        }

        public void MoveDown()
        {
            parentCollection.MoveItemDown(this);
            FirePropertyChanged("MoveDown");
        }

        internal void FillBytes(EdidBytes data, int index)
        {
            // The inverse of the constructor's parsing: format 1 with 2 channels gives (1 << 3) |
            // 1 = 0x09.
            data[index] = (byte)(((int)format << 3) | (maxChannels - 1));
            data[index + 1] = sampleRates;
            data[index + 2] = (byte)formatDependentValue;
        }

        public override string ToString()
        {
            // Shows the format's resource text and the channel count, e.g. ending in 2 ch.
            return string.Format("{0}, {1} ch", ResourceService.GetString(format), maxChannels);
        }

        private void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
