/*
 * Represents a descriptor block that carries six standard timing entries. Each entry is a
 * StandardTimingIdentification built from one byte pair, at block offsets 5–6 through 15–16. The
 * constructor creates default bytes when none are given, otherwise it resets properties to
 * defaults. It then wraps each pair and subscribes to that entry's PropertyChanged, so edits
 * inside an entry are re-raised on this block. FillBytes writes the header and a zero at offset 4,
 * then has each entry write its pair back at the offsets it was read from. Dispose removes the six
 * subscriptions.
 */
using System.ComponentModel;

namespace DalleVex.EDID
{
    internal class TimingDescriptorStandardTimingIdentifiers : TimingDescriptorBase
    {
        /// <summary>
        /// The entries are readonly and exposed only through getters, so they are never replaced
        /// after construction. Changes happen inside each entry and reach listeners through the
        /// forwarding handler.
        /// </summary>
        private readonly StandardTimingIdentification standardTimingIdentification9;
        private readonly StandardTimingIdentification standardTimingIdentification10;
        private readonly StandardTimingIdentification standardTimingIdentification11;
        private readonly StandardTimingIdentification standardTimingIdentification12;
        private readonly StandardTimingIdentification standardTimingIdentification13;
        private readonly StandardTimingIdentification standardTimingIdentification14;

        public TimingDescriptorStandardTimingIdentifiers(byte[] data, DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate, IReplaceableDTDParent replaceParent, IMoveableItemCollection<TimingDescriptorBase> parentCollection, IEdidValidator validator) : base(TimingDescriptorBlockType.StandardTimingData, deleteMeDelegate, replaceParent, parentCollection, validator)
        {
            // Without input bytes, InitializeDataBlock fills a new array of the block's Length so
            // offsets 5 to 16 can be read below. With input, the data is used as given after
            // properties are reset.
            if (data == null)
            {
                data = new byte[Length];
                StandardTimingIdentification.InitializeDataBlock(data, validator);
            }
            else
            {
                EdidDataInitializer.SetPropertiesToDefaults(this);
            }
            // Entry N reads offsets 5 + 2*(N - 9) and 6 + 2*(N - 9); for example, entry 12 reads
            // bytes 11 and 12. FillBytes uses the same pairs, so the two places must change
            // together.
            this.standardTimingIdentification9 = new StandardTimingIdentification(data[5], data[6], validator);
            this.standardTimingIdentification9.PropertyChanged += standardTimingIdentification_PropertyChanged;
            this.standardTimingIdentification10 = new StandardTimingIdentification(data[7], data[8], validator);
            this.standardTimingIdentification10.PropertyChanged += standardTimingIdentification_PropertyChanged;
            this.standardTimingIdentification11 = new StandardTimingIdentification(data[9], data[10], validator);
            this.standardTimingIdentification11.PropertyChanged += standardTimingIdentification_PropertyChanged;
            this.standardTimingIdentification12 = new StandardTimingIdentification(data[11], data[12], validator);
            this.standardTimingIdentification12.PropertyChanged += standardTimingIdentification_PropertyChanged;
            this.standardTimingIdentification13 = new StandardTimingIdentification(data[13], data[14], validator);
            this.standardTimingIdentification13.PropertyChanged += standardTimingIdentification_PropertyChanged;
            this.standardTimingIdentification14 = new StandardTimingIdentification(data[15], data[16], validator);
            this.standardTimingIdentification14.PropertyChanged += standardTimingIdentification_PropertyChanged;


        }

        /// <summary>
        /// Re-raises a child's change under the child's own property name. The notification
        /// therefore carries no indication of which of the six entries changed.
        /// </summary>
        private void standardTimingIdentification_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            FirePropertyChanged(e.PropertyName);
        }

        [DisplayName("Standard Timing Indentification 9")]
        [EdidPropertyOrder(0)]
        public StandardTimingIdentification StandardTimingIdentification9
        {
            get { return standardTimingIdentification9; }
        }

        [DisplayName("Standard Timing Indentification 10")]
        [EdidPropertyOrder(1)]
        public StandardTimingIdentification StandardTimingIdentification10
        {
            get { return standardTimingIdentification10; }
        }

        [DisplayName("Standard Timing Indentification 11")]
        [EdidPropertyOrder(2)]
        public StandardTimingIdentification StandardTimingIdentification11
        {
            get { return standardTimingIdentification11; }
        }

        [DisplayName("Standard Timing Indentification 12")]
        [EdidPropertyOrder(3)]
        public StandardTimingIdentification StandardTimingIdentification12
        {
            get { return standardTimingIdentification12; }
        }

        [DisplayName("Standard Timing Indentification 13")]
        [EdidPropertyOrder(4)]
        public StandardTimingIdentification StandardTimingIdentification13
        {
            get { return standardTimingIdentification13; }
        }

        [DisplayName("Standard Timing Indentification 14")]
        [EdidPropertyOrder(5)]
        public StandardTimingIdentification StandardTimingIdentification14
        {
            get { return standardTimingIdentification14; }
        }

        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            // Each entry writes its first byte at the lower offset of its pair and its second byte
            // at the higher one, matching the constructor's reads. This method does not write
            // offset 17.
            WriteHeaderData(base.BlockType, data, blockStartIndex);
            data[blockStartIndex + 4] = 0x00;

            standardTimingIdentification9.FillBytes(data, blockStartIndex + 5, blockStartIndex + 6);
            standardTimingIdentification10.FillBytes(data, blockStartIndex + 7, blockStartIndex + 8);
            standardTimingIdentification11.FillBytes(data, blockStartIndex + 9, blockStartIndex + 10);
            standardTimingIdentification12.FillBytes(data, blockStartIndex + 11, blockStartIndex + 12);
            standardTimingIdentification13.FillBytes(data, blockStartIndex + 13, blockStartIndex + 14);
            standardTimingIdentification14.FillBytes(data, blockStartIndex + 15, blockStartIndex + 16);
        }

        /// <summary>
        /// The entries are reachable through public getters and may outlive this block. Removing
        /// the handlers here stops them from keeping a reference back to this block. Base disposal
        /// runs after the handlers are removed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                standardTimingIdentification9.PropertyChanged -= standardTimingIdentification_PropertyChanged;
                standardTimingIdentification10.PropertyChanged -= standardTimingIdentification_PropertyChanged;
                standardTimingIdentification11.PropertyChanged -= standardTimingIdentification_PropertyChanged;
                standardTimingIdentification12.PropertyChanged -= standardTimingIdentification_PropertyChanged;
                standardTimingIdentification13.PropertyChanged -= standardTimingIdentification_PropertyChanged;
                standardTimingIdentification14.PropertyChanged -= standardTimingIdentification_PropertyChanged;
            }
            base.Dispose(disposing);
        }

        public override string ToString()
        {
            return "";
        }
    }
}
