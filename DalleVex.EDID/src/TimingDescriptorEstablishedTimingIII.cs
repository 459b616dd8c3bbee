/*
 * Maps each bit of bytes 6 to 11 of a timing descriptor block to a boolean property labeled with a
 * resolution and refresh-rate display name, and writes those flags back. The constructor reads the
 * bits once through the property setters, from either a supplied array or a fresh
 * default-initialized one; after that, only the boolean fields hold the state. FillBytes rebuilds
 * the header, packs each group of flags into a byte using the same bit positions the constructor
 * read, and zeroes the trailing bytes. Changes are reported under the display name, not the
 * property name.
 */
#region Using directives

using System.Collections;
using System.ComponentModel;

#endregion

namespace DalleVex.EDID
{
    /// <summary>
    /// Byte N, bit B of the block is exposed as TimingN_B. Bytes 6 to 10 supply all eight bits each
    /// and byte 11 only bits 7 to 4, giving 44 flags whose EdidPropertyOrder runs 0 to 43 from the
    /// highest bit of byte 6 downward.
    /// </summary>
    internal class TimingDescriptorEstablishedTimingIII : TimingDescriptorBase
    {
        #region Constructors

        /// <summary>
        /// A null data array makes a new block of Length bytes. A non-null one is read at offsets 6
        /// to 11, so it must be at least 12 bytes long. This constructor keeps no reference to
        /// either array.
        /// </summary>
        public TimingDescriptorEstablishedTimingIII(byte[] data, DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate, IReplaceableDTDParent replaceParent,
            IMoveableItemCollection<TimingDescriptorBase> parentCollection, IEdidValidator validator)
            : base(TimingDescriptorBlockType.EstablishedTimingIII, deleteMeDelegate, replaceParent, parentCollection, validator)
        {
            if (data == null)
            {
                data = new byte[Length];
                // Whatever bits this call leaves in bytes 6 to 11 become the starting flags,
                // because the bit reads below run on both branches.
                InitializeDataArrayWithDefaultValue(data);
            }
            else
            {
                // Every TimingN_B property set by this call is overwritten by the bit reads that
                // follow, so these defaults last only for members those reads do not assign.
                EdidDataInitializer.SetPropertiesToDefaults(this);
            }

            // BitArray index 0 is the least significant bit of the byte, so index 7 is the 0x80
            // bit. Example: data[6] = 0xA0 sets indexes 7 and 5, making 640x350@85Hz and
            // 720x400@85Hz true and the other six flags of this byte false.
            BitArray bitArray = new BitArray(new byte[] { data[6] });
            // Assigning through the properties rather than the fields raises a property-change
            // notification for every flag during construction, including flags that stay false.
            Timing6_7 = bitArray[7];
            Timing6_6 = bitArray[6];
            Timing6_5 = bitArray[5];
            Timing6_4 = bitArray[4];
            Timing6_3 = bitArray[3];
            Timing6_2 = bitArray[2];
            Timing6_1 = bitArray[1];
            Timing6_0 = bitArray[0];

            // Same pattern for byte 7: an input of 0x81 turns on 1280x768@60Hz(RB) through
            // Timing7_7 and 1280x1024@85Hz through Timing7_0.
            bitArray = new BitArray(new byte[] { data[7] });
            Timing7_7 = bitArray[7];
            Timing7_6 = bitArray[6];
            Timing7_5 = bitArray[5];
            Timing7_4 = bitArray[4];
            Timing7_3 = bitArray[3];
            Timing7_2 = bitArray[2];
            Timing7_1 = bitArray[1];
            Timing7_0 = bitArray[0];

            // Byte 8 continues the sequence; for example, 0x40 sets only Timing8_6, which is
            // 1440x900@60Hz(RB).
            bitArray = new BitArray(new byte[] { data[8] });
            Timing8_7 = bitArray[7];
            Timing8_6 = bitArray[6];
            Timing8_5 = bitArray[5];
            Timing8_4 = bitArray[4];
            Timing8_3 = bitArray[3];
            Timing8_2 = bitArray[2];
            Timing8_1 = bitArray[1];
            Timing8_0 = bitArray[0];

            // Byte 9: 0x01 sets only Timing9_0, which is 1600x1200@70Hz.
            bitArray = new BitArray(new byte[] { data[9] });
            Timing9_7 = bitArray[7];
            Timing9_6 = bitArray[6];
            Timing9_5 = bitArray[5];
            Timing9_4 = bitArray[4];
            Timing9_3 = bitArray[3];
            Timing9_2 = bitArray[2];
            Timing9_1 = bitArray[1];
            Timing9_0 = bitArray[0];

            // Byte 10 is the last byte read in full; 0xFF sets all eight flags from 1600x1200@75Hz
            // to 1920x1200@60Hz.
            bitArray = new BitArray(new byte[] { data[10] });
            Timing10_7 = bitArray[7];
            Timing10_6 = bitArray[6];
            Timing10_5 = bitArray[5];
            Timing10_4 = bitArray[4];
            Timing10_3 = bitArray[3];
            Timing10_2 = bitArray[2];
            Timing10_1 = bitArray[1];
            Timing10_0 = bitArray[0];

            // Only the upper four bits of byte 11 are read. Bits 3 to 0 have no property, so their
            // input values are dropped, and FillBytes writes them as zero. Example: 0x9F yields
            // true for Timing11_7 and Timing11_4 only.
            bitArray = new BitArray(new byte[] { data[11] });
            Timing11_7 = bitArray[7];
            Timing11_6 = bitArray[6];
            Timing11_5 = bitArray[5];
            Timing11_4 = bitArray[4];
        }

        #endregion

        #region Properties

        /// <summary>
        /// DisplayName is the label a property grid shows and also the string the setter reports.
        /// EdidPropertyOrder follows bit order, and DefaultValue(false) matches a cleared bit.
        /// </summary>
        [DisplayName("640x350@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(0)]
        public bool Timing6_7
        {
            get { return timing6_7; }
            set
            {
                timing6_7 = value;
                // The notification carries the display name text, not the name Timing6_7, so
                // renaming a DisplayName also needs the matching string changed in its setter. The
                // setter fires even when the value is unchanged.
                FirePropertyChanged("640x350@85Hz");
            }
        }

        [DisplayName("640x400@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(1)]
        public bool Timing6_6
        {
            get { return timing6_6; }
            set
            {
                timing6_6 = value;
                FirePropertyChanged("640x400@85Hz");
            }
        }

        [DisplayName("720x400@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(2)]
        public bool Timing6_5
        {
            get { return timing6_5; }
            set
            {
                timing6_5 = value;
                FirePropertyChanged("720x400@85Hz");
            }
        }

        [DisplayName("640x480@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(3)]
        public bool Timing6_4
        {
            get { return timing6_4; }
            set
            {
                timing6_4 = value;
                FirePropertyChanged("640x480@85Hz");
            }
        }

        [DisplayName("848x480@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(4)]
        public bool Timing6_3
        {
            get { return timing6_3; }
            set
            {
                timing6_3 = value;
                FirePropertyChanged("848x480@60Hz");
            }
        }

        [DisplayName("800x600@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(5)]
        public bool Timing6_2
        {
            get { return timing6_2; }
            set
            {
                timing6_2 = value;
                FirePropertyChanged("800x600@85Hz");
            }
        }

        [DisplayName("1024x768@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(6)]
        public bool Timing6_1
        {
            get { return timing6_1; }
            set
            {
                timing6_1 = value;
                FirePropertyChanged("1024x768@85Hz");
            }
        }

        [DisplayName("1152x864@75Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(7)]
        public bool Timing6_0
        {
            get { return timing6_0; }
            set
            {
                timing6_0 = value;
                FirePropertyChanged("1152x864@75Hz");
            }
        }

        /// <summary>
        /// Timing7_7 through Timing7_0 map byte 7 from bit 7 down to bit 0 and take orders 8 to 15.
        /// </summary>
        [DisplayName("1280x768@60Hz(RB)")]
        [DefaultValue(false)]
        [EdidPropertyOrder(8)]
        public bool Timing7_7
        {
            get { return timing7_7; }
            set
            {
                timing7_7 = value;
                FirePropertyChanged("1280x768@60Hz(RB)");
            }
        }

        [DisplayName("1280x768@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(9)]
        public bool Timing7_6
        {
            get { return timing7_6; }
            set
            {
                timing7_6 = value;
                FirePropertyChanged("1280x768@60Hz");
            }
        }

        [DisplayName("1280x768@75Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(10)]
        public bool Timing7_5
        {
            get { return timing7_5; }
            set
            {
                timing7_5 = value;
                FirePropertyChanged("1280x768@75Hz");
            }
        }

        [DisplayName("1280x768@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(11)]
        public bool Timing7_4
        {
            get { return timing7_4; }
            set
            {
                timing7_4 = value;
                FirePropertyChanged("1280x768@85Hz");
            }
        }

        [DisplayName("1280x960@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(12)]
        public bool Timing7_3
        {
            get { return timing7_3; }
            set
            {
                timing7_3 = value;
                FirePropertyChanged("1280x960@60Hz");
            }
        }

        [DisplayName("1280x960@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(13)]
        public bool Timing7_2
        {
            get { return timing7_2; }
            set
            {
                timing7_2 = value;
                FirePropertyChanged("1280x960@85Hz");
            }
        }

        [DisplayName("1280x1024@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(14)]
        public bool Timing7_1
        {
            get { return timing7_1; }
            set
            {
                timing7_1 = value;
                FirePropertyChanged("1280x1024@60Hz");
            }
        }

        [DisplayName("1280x1024@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(15)]
        public bool Timing7_0
        {
            get { return timing7_0; }
            set
            {
                timing7_0 = value;
                FirePropertyChanged("1280x1024@85Hz");
            }
        }

        /// <summary>
        /// Timing8_7 through Timing8_0 map byte 8 and take orders 16 to 23.
        /// </summary>
        [DisplayName("1360x768@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(16)]
        public bool Timing8_7
        {
            get { return timing8_7; }
            set
            {
                timing8_7 = value;
                FirePropertyChanged("1360x768@60Hz");
            }
        }

        /// <summary>
        /// Bits 6 to 3 of byte 8 are all 1440x900 variants, so when editing, pick the property by
        /// its bit position rather than by resolution.
        /// </summary>
        [DisplayName("1440x900@60Hz(RB)")]
        [DefaultValue(false)]
        [EdidPropertyOrder(17)]
        public bool Timing8_6
        {
            get { return timing8_6; }
            set
            {
                timing8_6 = value;
                FirePropertyChanged("1440x900@60Hz(RB)");
            }
        }

        [DisplayName("1440x900@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(18)]
        public bool Timing8_5
        {
            get { return timing8_5; }
            set
            {
                timing8_5 = value;
                FirePropertyChanged("1440x900@60Hz");
            }
        }

        [DisplayName("1440x900@75Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(19)]
        public bool Timing8_4
        {
            get { return timing8_4; }
            set
            {
                timing8_4 = value;
                FirePropertyChanged("1440x900@75Hz");
            }
        }

        [DisplayName("1440x900@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(20)]
        public bool Timing8_3
        {
            get { return timing8_3; }
            set
            {
                timing8_3 = value;
                FirePropertyChanged("1440x900@85Hz");
            }
        }

        [DisplayName("1400x1050@60Hz(RB)")]
        [DefaultValue(false)]
        [EdidPropertyOrder(21)]
        public bool Timing8_2
        {
            get { return timing8_2; }
            set
            {
                timing8_2 = value;
                FirePropertyChanged("1400x1050@60Hz(RB)");
            }
        }

        [DisplayName("1400x1050@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(22)]
        public bool Timing8_1
        {
            get { return timing8_1; }
            set
            {
                timing8_1 = value;
                FirePropertyChanged("1400x1050@60Hz");
            }
        }

        [DisplayName("1400x1050@75Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(23)]
        public bool Timing8_0
        {
            get { return timing8_0; }
            set
            {
                timing8_0 = value;
                FirePropertyChanged("1400x1050@75Hz");
            }
        }

        /// <summary>
        /// Timing9_7 through Timing9_0 map byte 9 and take orders 24 to 31. A resolution group can
        /// cross a byte boundary: Timing8_1, Timing8_0 and Timing9_7 are all 1400x1050.
        /// </summary>
        [DisplayName("1400x1050@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(24)]
        public bool Timing9_7
        {
            get { return timing9_7; }
            set
            {
                timing9_7 = value;
                FirePropertyChanged("1400x1050@85Hz");
            }
        }

        [DisplayName("1680x1050@60Hz(RB)")]
        [DefaultValue(false)]
        [EdidPropertyOrder(25)]
        public bool Timing9_6
        {
            get { return timing9_6; }
            set
            {
                timing9_6 = value;
                FirePropertyChanged("1680x1050@60Hz(RB)");
            }
        }

        [DisplayName("1680x1050@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(26)]
        public bool Timing9_5
        {
            get { return timing9_5; }
            set
            {
                timing9_5 = value;
                FirePropertyChanged("1680x1050@60Hz");
            }
        }

        [DisplayName("1680x1050@75Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(27)]
        public bool Timing9_4
        {
            get { return timing9_4; }
            set
            {
                timing9_4 = value;
                FirePropertyChanged("1680x1050@75Hz");
            }
        }

        [DisplayName("1680x1050@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(28)]
        public bool Timing9_3
        {
            get { return timing9_3; }
            set
            {
                timing9_3 = value;
                FirePropertyChanged("1680x1050@85Hz");
            }
        }

        [DisplayName("1600x1200@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(29)]
        public bool Timing9_2
        {
            get { return timing9_2; }
            set
            {
                timing9_2 = value;
                FirePropertyChanged("1600x1200@60Hz");
            }
        }

        [DisplayName("1600x1200@65Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(30)]
        public bool Timing9_1
        {
            get { return timing9_1; }
            set
            {
                timing9_1 = value;
                FirePropertyChanged("1600x1200@65Hz");
            }
        }

        [DisplayName("1600x1200@70Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(31)]
        public bool Timing9_0
        {
            get { return timing9_0; }
            set
            {
                timing9_0 = value;
                FirePropertyChanged("1600x1200@70Hz");
            }
        }

        /// <summary>
        /// Timing10_7 through Timing10_0 map byte 10 and take orders 32 to 39.
        /// </summary>
        [DisplayName("1600x1200@75Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(32)]
        public bool Timing10_7
        {
            get { return timing10_7; }
            set
            {
                timing10_7 = value;
                FirePropertyChanged("1600x1200@75Hz");
            }
        }

        [DisplayName("1600x1200@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(33)]
        public bool Timing10_6
        {
            get { return timing10_6; }
            set
            {
                timing10_6 = value;
                FirePropertyChanged("1600x1200@85Hz");
            }
        }

        [DisplayName("1792x1344@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(34)]
        public bool Timing10_5
        {
            get { return timing10_5; }
            set
            {
                timing10_5 = value;
                FirePropertyChanged("1792x1344@60Hz");
            }
        }

        [DisplayName("1792x1344@75Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(35)]
        public bool Timing10_4
        {
            get { return timing10_4; }
            set
            {
                timing10_4 = value;
                FirePropertyChanged("1792x1344@75Hz");
            }
        }

        [DisplayName("1856x1392@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(36)]
        public bool Timing10_3
        {
            get { return timing10_3; }
            set
            {
                timing10_3 = value;
                FirePropertyChanged("1856x1392@60Hz");
            }
        }

        [DisplayName("1856x1392@75Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(37)]
        public bool Timing10_2
        {
            get { return timing10_2; }
            set
            {
                timing10_2 = value;
                FirePropertyChanged("1856x1392@75Hz");
            }
        }

        [DisplayName("1920x1200@60Hz(RB)")]
        [DefaultValue(false)]
        [EdidPropertyOrder(38)]
        public bool Timing10_1
        {
            get { return timing10_1; }
            set
            {
                timing10_1 = value;
                FirePropertyChanged("1920x1200@60Hz(RB)");
            }
        }

        [DisplayName("1920x1200@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(39)]
        public bool Timing10_0
        {
            get { return timing10_0; }
            set
            {
                timing10_0 = value;
                FirePropertyChanged("1920x1200@60Hz");
            }
        }

        /// <summary>
        /// Timing11_7 through Timing11_4 map only the upper half of byte 11 and take orders 40 to
        /// 43, the last flags of the block.
        /// </summary>
        [DisplayName("1920x1200@75Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(40)]
        public bool Timing11_7
        {
            get { return timing11_7; }
            set
            {
                timing11_7 = value;
                FirePropertyChanged("1920x1200@75Hz");
            }
        }

        [DisplayName("1920x1200@85Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(41)]
        public bool Timing11_6
        {
            get { return timing11_6; }
            set
            {
                timing11_6 = value;
                FirePropertyChanged("1920x1200@85Hz");
            }
        }

        [DisplayName("1920x1440@60Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(42)]
        public bool Timing11_5
        {
            get { return timing11_5; }
            set
            {
                timing11_5 = value;
                FirePropertyChanged("1920x1440@60Hz");
            }
        }

        [DisplayName("1920x1440@75Hz")]
        [DefaultValue(false)]
        [EdidPropertyOrder(43)]
        public bool Timing11_4
        {
            get { return timing11_4; }
            set
            {
                timing11_4 = value;
                FirePropertyChanged("1920x1440@75Hz");
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Serializes the current flags at blockStartIndex and writes every offset from 4 to 17
        /// here, after the header. The output depends only on the flags, not on the bytes given to
        /// the constructor. Round trip: an unedited block comes back with bytes 6 to 10 unchanged
        /// and the low four bits of byte 11 cleared.
        /// </summary>
        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            // WriteHeaderData gets the block type passed to the base constructor,
            // EstablishedTimingIII, and fixed values follow at offsets 4 and 5.
            WriteHeaderData(BlockType, data, blockStartIndex);
            data[blockStartIndex + 4] = 0x00;
            // Offset 5 receives 0x0A here, whereas the CVT 3-byte descriptor writes 0x01 at the
            // same offset.
            data[blockStartIndex + 5] = 0x0A;

            // Each byte starts at zero so false flags leave their bits clear. Property TimingX_N
            // sets bit N, mirroring the BitArray index read in the constructor. Example: with only
            // Timing6_4 and Timing6_0 true, offset 6 gets 0x10 | 0x01 = 0x11.
            byte timingBuffer = 0;
            if (Timing6_7)
                timingBuffer |= (1 << 7);
            if (Timing6_6)
                timingBuffer |= (1 << 6);
            if (Timing6_5)
                timingBuffer |= (1 << 5);
            if (Timing6_4)
                timingBuffer |= (1 << 4);
            if (Timing6_3)
                timingBuffer |= (1 << 3);
            if (Timing6_2)
                timingBuffer |= (1 << 2);
            if (Timing6_1)
                timingBuffer |= (1 << 1);
            if (Timing6_0)
                timingBuffer |= 1;
            // Stored only after all eight flags are merged; the buffer is reset before the next
            // byte.
            data[blockStartIndex + 6] = timingBuffer;

            timingBuffer = 0;
            // Byte 7 packing mirrors its read: Timing7_7 and Timing7_0 true reproduce the 0x81
            // input from the constructor example.
            if (Timing7_7)
                timingBuffer |= (1 << 7);
            if (Timing7_6)
                timingBuffer |= (1 << 6);
            if (Timing7_5)
                timingBuffer |= (1 << 5);
            if (Timing7_4)
                timingBuffer |= (1 << 4);
            if (Timing7_3)
                timingBuffer |= (1 << 3);
            if (Timing7_2)
                timingBuffer |= (1 << 2);
            if (Timing7_1)
                timingBuffer |= (1 << 1);
            if (Timing7_0)
                timingBuffer |= 1;
            data[blockStartIndex + 7] = timingBuffer;

            // Byte 8 follows the same scheme; for example, Timing8_6 alone gives 0x40.
            timingBuffer = 0;
            if (Timing8_7)
                timingBuffer |= (1 << 7);
            if (Timing8_6)
                timingBuffer |= (1 << 6);
            if (Timing8_5)
                timingBuffer |= (1 << 5);
            if (Timing8_4)
                timingBuffer |= (1 << 4);
            if (Timing8_3)
                timingBuffer |= (1 << 3);
            if (Timing8_2)
                timingBuffer |= (1 << 2);
            if (Timing8_1)
                timingBuffer |= (1 << 1);
            if (Timing8_0)
                timingBuffer |= 1;
            data[blockStartIndex + 8] = timingBuffer;

            // Byte 9: Timing9_7 and Timing9_0 together give 0x80 | 0x01 = 0x81.
            timingBuffer = 0;
            if (Timing9_7)
                timingBuffer |= (1 << 7);
            if (Timing9_6)
                timingBuffer |= (1 << 6);
            if (Timing9_5)
                timingBuffer |= (1 << 5);
            if (Timing9_4)
                timingBuffer |= (1 << 4);
            if (Timing9_3)
                timingBuffer |= (1 << 3);
            if (Timing9_2)
                timingBuffer |= (1 << 2);
            if (Timing9_1)
                timingBuffer |= (1 << 1);
            if (Timing9_0)
                timingBuffer |= 1;
            data[blockStartIndex + 9] = timingBuffer;

            // Byte 10: all eight flags true give 0xFF.
            timingBuffer = 0;
            if (Timing10_7)
                timingBuffer |= (1 << 7);
            if (Timing10_6)
                timingBuffer |= (1 << 6);
            if (Timing10_5)
                timingBuffer |= (1 << 5);
            if (Timing10_4)
                timingBuffer |= (1 << 4);
            if (Timing10_3)
                timingBuffer |= (1 << 3);
            if (Timing10_2)
                timingBuffer |= (1 << 2);
            if (Timing10_1)
                timingBuffer |= (1 << 1);
            if (Timing10_0)
                timingBuffer |= 1;
            data[blockStartIndex + 10] = timingBuffer;

            // Byte 11 has flags only for bits 7 to 4, so its low nibble is always written as zero;
            // all four flags true give 0xF0.
            timingBuffer = 0;
            if (Timing11_7)
                timingBuffer |= (1 << 7);
            if (Timing11_6)
                timingBuffer |= (1 << 6);
            if (Timing11_5)
                timingBuffer |= (1 << 5);
            if (Timing11_4)
                timingBuffer |= (1 << 4);
            data[blockStartIndex + 11] = timingBuffer;

            // bytes 12-17 are reserved
            data[blockStartIndex + 12] = 0x00;
            // These writes replace whatever the target held at these offsets, so bytes left from
            // earlier contents do not carry into the output.
            data[blockStartIndex + 13] = 0x00;
            data[blockStartIndex + 14] = 0x00;
            data[blockStartIndex + 15] = 0x00;
            data[blockStartIndex + 16] = 0x00;
            data[blockStartIndex + 17] = 0x00;
        }

        /// <summary>
        /// Any string formatting of this descriptor yields empty text.
        /// </summary>
        public override string ToString() { return ""; }

        #endregion

        #region Private Fields

        /// <summary>
        /// Each field is assigned only by its property setter, so every change goes through
        /// FirePropertyChanged. After construction, these fields are the only copy of the flag
        /// state.
        /// </summary>
        private bool timing6_7;
        private bool timing6_6;
        private bool timing6_5;
        private bool timing6_4;
        private bool timing6_3;
        private bool timing6_2;
        private bool timing6_1;
        private bool timing6_0;

        private bool timing7_7;
        private bool timing7_6;
        private bool timing7_5;
        private bool timing7_4;
        private bool timing7_3;
        private bool timing7_2;
        private bool timing7_1;
        private bool timing7_0;

        private bool timing8_7;
        private bool timing8_6;
        private bool timing8_5;
        private bool timing8_4;
        private bool timing8_3;
        private bool timing8_2;
        private bool timing8_1;
        private bool timing8_0;

        private bool timing9_7;
        private bool timing9_6;
        private bool timing9_5;
        private bool timing9_4;
        private bool timing9_3;
        private bool timing9_2;
        private bool timing9_1;
        private bool timing9_0;

        private bool timing10_7;
        private bool timing10_6;
        private bool timing10_5;
        private bool timing10_4;
        private bool timing10_3;
        private bool timing10_2;
        private bool timing10_1;
        private bool timing10_0;

        /// <summary>
        /// Byte 11 has just four fields, matching the four bits the constructor reads and FillBytes
        /// packs.
        /// </summary>
        private bool timing11_7;
        private bool timing11_6;
        private bool timing11_5;
        private bool timing11_4;

        #endregion
    }
}
