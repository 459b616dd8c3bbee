/*
 * Represents a timing descriptor block that holds four CVT timing codes at offsets 6, 9, 12 and
 * 15, shown as Priority #1 to #4. The constructor either builds a fresh block with a fixed header
 * or takes the given bytes. It then passes that same array and an offset to each
 * TimingCVT3ByteCode and subscribes to each code's changes, so edits are re-raised by this
 * descriptor. FillBytes writes the header and has each code serialize itself at the same offsets.
 * Dispose removes the four subscriptions.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;

#endregion

namespace DalleVex.EDID
{
    internal class TimingDescriptorCVT3ByteCode : TimingDescriptorBase
    {
        #region Constructors

        /// <summary>
        /// The code offsets 6, 9, 12 and 15 are three bytes apart and must match those used in
        /// FillBytes, or values would be written to a different place than they were read from.
        /// </summary>
        public TimingDescriptorCVT3ByteCode(byte[] data, DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate, IReplaceableDTDParent replaceParent,
            IMoveableItemCollection<TimingDescriptorBase> parentCollection, IEdidValidator validator)
            : base(TimingDescriptorBlockType.CVT3ByteTimingCodes, deleteMeDelegate, replaceParent, parentCollection, validator)
        {
            if (data == null)
            {
                data = new byte[Length];
                // A new array gets the header and zeroed content, so all four codes below start
                // from zero bytes.
                InitializeDataBlock(TimingDescriptorBlockType.CVT3ByteTimingCodes, data);
            }
            else
            {
                EdidDataInitializer.SetPropertiesToDefaults(this);
            }

            // All four codes read from the same array, each at its own offset; only the first gets
            // true as its third argument.
            timingCvt3ByteCode1 = new TimingCVT3ByteCode(data, 6, true, validator);
            timingCvt3ByteCode1.PropertyChanged +=
                new PropertyChangedEventHandler(TimingIdentificationCVT_PropertyChanged);

            timingCvt3ByteCode2 = new TimingCVT3ByteCode(data, 9, false, validator);
            timingCvt3ByteCode2.PropertyChanged +=
                new PropertyChangedEventHandler(TimingIdentificationCVT_PropertyChanged);

            timingCvt3ByteCode3 = new TimingCVT3ByteCode(data, 12, false, validator);
            timingCvt3ByteCode3.PropertyChanged +=
                new PropertyChangedEventHandler(TimingIdentificationCVT_PropertyChanged);

            timingCvt3ByteCode4 = new TimingCVT3ByteCode(data, 15, false, validator);
            timingCvt3ByteCode4.PropertyChanged +=
                new PropertyChangedEventHandler(TimingIdentificationCVT_PropertyChanged);
        }

        /// <summary>
        /// Forwards property changes of the contained timing codes to this descriptor's handlers.
        /// </summary>
        private void TimingIdentificationCVT_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name passes through unchanged, so listeners on this descriptor cannot
            // tell which of the four codes changed.
            FirePropertyChanged(e.PropertyName);
        }

        #endregion

        #region Properties

        [DisplayName("Priority #1")]
        [EdidPropertyOrder(0)]
        public TimingCVT3ByteCode TimingCVT3ByteCode1
        {
            get { return timingCvt3ByteCode1; }
        }

        [DisplayName("Priority #2")]
        [EdidPropertyOrder(1)]
        public TimingCVT3ByteCode TimingCVT3ByteCode2
        {
            get { return timingCvt3ByteCode2; }
        }

        [DisplayName("Priority #3")]
        [EdidPropertyOrder(2)]
        public TimingCVT3ByteCode TimingCVT3ByteCode3
        {
            get { return timingCvt3ByteCode3; }
        }

        [DisplayName("Priority #4")]
        [EdidPropertyOrder(3)]
        public TimingCVT3ByteCode TimingCVT3ByteCode4
        {
            get { return timingCvt3ByteCode4; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// The constructor calls this when no data is supplied; it writes every index from 0 to
        /// Length - 1, so dataBlock must be at least Length bytes long.
        /// </summary>
        internal void InitializeDataBlock(TimingDescriptorBlockType blockType, byte[] dataBlock)
        {
            // first two bytes must be zero
            dataBlock[0] = 0x00;
            dataBlock[1] = 0x00;

            // third byte must be zero
            dataBlock[2] = 0x00;

            // fourth byte should be a tag indicating the data type contained in the remaining bytes
            dataBlock[3] = ((byte)blockType);

            // fifth byte is reserved
            dataBlock[4] = 0x00;

            // sixth byte should be revision number
            dataBlock[5] = 0x01;

            // remaining 12 bytes are data content based on tag in byte 4
            for (int i = 6; i < Length; i++)
                dataBlock[i] = 0x00;
        }

        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            // Offsets 4 and 5 receive the same 0x00 and 0x01 that InitializeDataBlock puts in a
            // new block, so a fresh descriptor serializes with matching bytes.
            WriteHeaderData(BlockType, data, blockStartIndex);
            data[blockStartIndex + 4] = 0x00;
            data[blockStartIndex + 5] = 0x01;

            // Each code writes at the same offset it was constructed with, keeping reading and
            // writing in step.
            TimingCVT3ByteCode1.FillBytes(data, blockStartIndex + 6);

            TimingCVT3ByteCode2.FillBytes(data, blockStartIndex + 9);

            TimingCVT3ByteCode3.FillBytes(data, blockStartIndex + 12);

            TimingCVT3ByteCode4.FillBytes(data, blockStartIndex + 15);
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // Removing a newly created delegate works because delegate equality compares
                // target and method, so each line undoes the matching subscription from the
                // constructor.
                timingCvt3ByteCode1.PropertyChanged -= 
                    new PropertyChangedEventHandler(TimingIdentificationCVT_PropertyChanged);

                timingCvt3ByteCode2.PropertyChanged -= 
                    new PropertyChangedEventHandler(TimingIdentificationCVT_PropertyChanged);

                timingCvt3ByteCode3.PropertyChanged -= 
                    new PropertyChangedEventHandler(TimingIdentificationCVT_PropertyChanged);

                timingCvt3ByteCode4.PropertyChanged -= 
                    new PropertyChangedEventHandler(TimingIdentificationCVT_PropertyChanged);
            }

            // The base dispose runs after the unsubscriptions, whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Any string formatting of this descriptor yields empty text.
        /// </summary>
        public override string ToString() { return ""; }

        #endregion

        #region Private Fields

        /// <summary>
        /// Readonly and set once in the constructor, so the subscriptions made there stay attached
        /// to the same objects until Dispose removes them.
        /// </summary>
        private readonly TimingCVT3ByteCode timingCvt3ByteCode1;
        private readonly TimingCVT3ByteCode timingCvt3ByteCode2;
        private readonly TimingCVT3ByteCode timingCvt3ByteCode3;
        private readonly TimingCVT3ByteCode timingCvt3ByteCode4;

        #endregion
    }
}
