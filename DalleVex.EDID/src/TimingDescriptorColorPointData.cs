/*
 * Holds a descriptor's pair of white points and converts them between raw descriptor bytes and
 * editable text properties. Each point has an index, 10-bit x and y chromaticity values, and an
 * encoded gamma byte. The constructor decodes a supplied byte array, or a default one when given
 * null, directly into the private fields. The string properties validate edits before storing them
 * in those fields. FillBytes packs the fields back into the EDID buffer at a block offset, using
 * the same bit layout the constructor reads.
 */
using System;
using System.ComponentModel;

namespace DalleVex.EDID
{
    class TimingDescriptorColorPointData : TimingDescriptorBase
    {
        #region Fields
        /// <summary>
        /// These hold encoded numbers rather than displayed ones. The X and Y fields are 10-bit
        /// integers, and the gamma fields hold the stored byte, which is gamma × 100 − 100.
        /// </summary>
        int whiteIndex0;
        int white0X;
        int white0Y;
        int white0Gamma;

        int whiteIndex1;
        int white1X;
        int white1Y;
        int white1Gamma;

        #endregion

        #region Init

        public TimingDescriptorColorPointData(byte[] data, DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate, IReplaceableDTDParent replaceParent, IMoveableItemCollection<TimingDescriptorBase> parentCollection, IEdidValidator validator)
            : base(TimingDescriptorBlockType.ColorPointData, deleteMeDelegate, replaceParent, parentCollection, validator)
        {

            // Null input gets a fresh array filled with default values, which is then decoded like
            // real data. Supplied input first has its properties reset to defaults, and the decode
            // below then overwrites the fields.
            if (data == null)
            {
                data = new byte[TimingDescriptorBase.Length];
                InitializeDataArrayWithDefaultValue(data);
            }
            else
            {
                EdidDataInitializer.SetPropertiesToDefaults(this);
            }

            whiteIndex0 = data[5];

            // X is 10 bits wide: byte 7 supplies the high eight and bits 3-2 of byte 6 the low
            // two. For example, byte 7 = 0x50 and byte 6 = 0x08 give (80 << 2) + 2 = 322.
            white0X = data[7];
            white0X <<= 2;
            white0X += (data[6] & 0x0C) >> 2;
            
            // Y takes its high bits from byte 8 and its low two from bits 1-0 of byte 6, so byte 6
            // carries the low bits of both coordinates.
            white0Y = data[8];
            white0Y <<= 2;
            white0Y += (data[6] & 0x03);

            white0Gamma = data[9];

            // The second white point repeats the layout five bytes later: index in 10, shared low
            // bits in 11, X and Y high bits in 12 and 13, gamma in 14.
            whiteIndex1 = data[10];

            white1X = data[12];
            white1X <<= 2;
            white1X += (data[11] & 0x0C) >> 2;
            
            white1Y = data[13];
            white1Y <<= 2;
            white1Y += (data[11] & 0x03);

            white1Gamma = data[14];
        }
        #endregion

        #region Public Properties


        [DisplayName("White point index #1 (0-255)")]
        [DefaultValue("1")]
        [EdidPropertyOrder(0)]
        public string WhiteIndex0
        {
            get
            {
                return this.whiteIndex0.ToString();
            }
            set
            {
                // When the check fails the field keeps its old value, but the notification below
                // is raised whether or not the value was accepted.
                if (validator.ValidateMinMaxInt(value, 0, 255))
                {
                    this.whiteIndex0 = Int32.Parse(value);
                }

                FirePropertyChanged("WhiteIndex0");
            }
        }

        [DisplayName("White_X #1 (0.000 - 0.999)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(1)]
        public string White0X
        {
            get
            {
                return Edid.GetStringFromColorValue(this.white0X);
            }
            set
            {
                // The value is passed by reference, so the validator may rewrite the text before
                // it is converted to the 10-bit stored number.
                if (validator.ValidateMinMaxDouble(ref value, 0, 0.999, "F4"))
                {
                    this.white0X = Edid.GetValueFromColorString(value);
                }

                FirePropertyChanged("White0X");
            }
        }

        [DisplayName("White_Y #1 (0.000 - 0.999)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(2)]
        public string White0Y
        {
            get
            {
                return Edid.GetStringFromColorValue(this.white0Y);
            }
            set
            {
                if (validator.ValidateMinMaxDouble(ref value, 0, 0.999, "F4"))
                {
                    this.white0Y = Edid.GetValueFromColorString(value);
                }

                FirePropertyChanged("White0Y");
            }
        }

        [DisplayName("Gamma #1 (1.0-3.54)")]
        [DefaultValue("2.2")]
        [EdidPropertyOrder(3)]
        public string White0Gamma
        {
            get
            {
                // This decodes the stored byte: 120 gives (120 + 100) / 100.0 = 2.2, shown as
                // "2.2000".
                return (((this.white0Gamma + 100) / 100.0).ToString("F4"));
            }
            set
            {
                if (validator.ValidateMinMaxDouble(ref value, 1, 3.54, 1, 3.55, "F4"))
                {
                    // This is the inverse of the getter: "2.2" gives Math.Round(220) − 100 = 120,
                    // and 3.54 gives 254, so accepted gammas fit the single byte FillBytes writes.
                    this.white0Gamma = ((int)Math.Round(100 * double.Parse(value)));
                    this.white0Gamma -= 100;
                }

                FirePropertyChanged("White0Gamma");
            }
        }

        [DisplayName("White point index #2 (0-255)")]
        [DefaultValue("2")]
        [EdidPropertyOrder(4)]
        public string WhiteIndex1
        {
            get
            {
                return this.whiteIndex1.ToString();
            }
            set
            {
                // Indexes are written as one byte, which is why only 0-255 is accepted.
                if (validator.ValidateMinMaxInt(value, 0, 255))
                {
                    this.whiteIndex1 = Int32.Parse(value);
                }

                FirePropertyChanged("WhiteIndex1");
            }
        }

        [DisplayName("White_X #2 (0.000 - 0.999)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(5)]
        public string White1X
        {
            get
            {
                return Edid.GetStringFromColorValue(this.white1X);
            }
            set
            {
                if (validator.ValidateMinMaxDouble(ref value, 0, 0.999, "F4"))
                {
                    this.white1X = Edid.GetValueFromColorString(value);
                }

                FirePropertyChanged("White1X");
            }
        }

        [DisplayName("White_Y #2 (0.000 - 0.999)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(6)]
        public string White1Y
        {
            get
            {
                return Edid.GetStringFromColorValue(this.white1Y);
            }
            set
            {
                if (validator.ValidateMinMaxDouble(ref value, 0, 0.999, "F4"))
                {
                    this.white1Y = Edid.GetValueFromColorString(value);
                }

                FirePropertyChanged("White1Y");
            }
        }

        [DisplayName("Gamma #2 (1.0-3.54)")]
        [DefaultValue("2.2")]
        [EdidPropertyOrder(7)]
        public string White1Gamma
        {
            get
            {
                return (((this.white1Gamma + 100) / 100.0).ToString("F4"));
            }
            set
            {
                if (validator.ValidateMinMaxDouble(ref value, 1, 3.54, 1, 3.55, "F4"))
                {
                    this.white1Gamma = ((int)Math.Round(100 * double.Parse(value)));
                    this.white1Gamma -= 100;
                }

                FirePropertyChanged("White1Gamma");
            }
        }
        #endregion

        #region Public Methods
        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            // Header bytes go first, and the fields below fill the block from offset 4 on.
            WriteHeaderData(BlockType, data, blockStartIndex);               //[0-4]

            data[blockStartIndex + 4] = 0;

            data[blockStartIndex + 5] = (byte)whiteIndex0;
            // This splits X and Y back into the constructor's layout. X = 322 puts (322 & 3) << 2
            // = 8 into byte 6 and 322 >> 2 = 80 into byte 7.
            data[blockStartIndex + 6] = (byte)(((this.white0X & 0x3) << 2) | (this.white0Y & 0x3));
            data[blockStartIndex + 7] = (byte)(this.white0X >> 2);
            data[blockStartIndex + 8] = (byte)(this.white0Y >> 2);
            // The stored gamma byte is written as is, for example 120 for a gamma of 2.2.
            data[blockStartIndex + 9] = (byte)(this.white0Gamma);

            data[blockStartIndex + 10] = (byte)this.whiteIndex1;
            data[blockStartIndex + 11] = (byte)(((this.white1X & 0x3) << 2) | (this.white1Y & 0x3));
            data[blockStartIndex + 12] = (byte)(this.white1X >> 2);
            data[blockStartIndex + 13] = (byte)(this.white1Y >> 2);
            data[blockStartIndex + 14] = (byte)(this.white1Gamma);

            // The block ends with a line feed followed by two spaces.
            data[blockStartIndex + 15] = 10;
            data[blockStartIndex + 16] = 32;
            data[blockStartIndex + 17] = 32;

        }

        public override string ToString()
        {
            // This returns an empty string rather than a description of the white points.
            return "";
        }
        #endregion
    }
}
