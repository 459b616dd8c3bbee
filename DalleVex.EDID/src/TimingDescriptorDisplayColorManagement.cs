/*
 * Holds six 16-bit color-management coefficients, two each for red, green and blue, as integers.
 * They are read little-endian from block bytes 6 to 17 and written back to the same positions by
 * FillBytes. The constructor either builds a default byte array or resets properties to defaults,
 * then passes every parsed value through the string properties. Construction and user edits
 * therefore share the same range check, and each property shows its integer as a string for an
 * editor.
 */
using System.ComponentModel;

namespace DalleVex.EDID
{
    internal class TimingDescriptorDisplayColorManagement : TimingDescriptorBase
    {
        /// <summary>
        /// The setters only assign after a 0..65535 check, so each backing field stays in that
        /// range. This lets FillBytes store a field in two bytes without loss.
        /// </summary>
        private int red3 = 0;
        private int red2 = 0;

        private int green3 = 0;
        private int green2 = 0;

        private int blue3 = 0;
        private int blue2 = 0;

        public TimingDescriptorDisplayColorManagement(byte[] data, DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate, IReplaceableDTDParent replaceParent, IMoveableItemCollection<TimingDescriptorBase> parentCollection, IEdidValidator validator) : base(TimingDescriptorBlockType.DisplayColorManagement, deleteMeDelegate, replaceParent, parentCollection, validator)
        {
            // With no input bytes, an array of the block's Length is created and filled with
            // defaults, so the reads below have offsets 6 to 17 to read. With input bytes,
            // properties are reset to defaults first and then overwritten from the data.
            if (data == null)
            {
                data = new byte[Length];
                InitializeDataArrayWithDefaultValue(data);
            }
            else
            {
                EdidDataInitializer.SetPropertiesToDefaults(this);
            }
            
            // Each pair is little-endian, with the higher index as the high byte. For example,
            // data[6] = 0x34 and data[7] = 0x12 give 0x1234, which is 4660 and is stored as Red3.
            var value = (data[7] << 8) | data[6];
            // Assigning through the property rather than the field applies the same validation and
            // change notification as an edit.
            this.Red3 = value.ToString();

            value = (data[9] << 8) | data[8];
            this.Red2 = value.ToString();

            value = (data[11] << 8) | data[10];
            this.Green3 = value.ToString();

            value = (data[13] << 8) | data[12];
            this.Green2 = value.ToString();

            value = (data[15] << 8) | data[14];
            this.Blue3 = value.ToString();

            value = (data[17] << 8) | data[16];
            this.Blue2 = value.ToString();
        }

        [DisplayName("Red a3")]
        [DefaultValue("0")]
        [EdidPropertyOrder(0)]
        public string Red3
        {
            get { return this.red3.ToString(); }
            set
            {
                // A value that fails the check leaves red3 unchanged, but the change notification
                // is raised either way. The other five setters follow the same pattern.
                if (validator.ValidateMinMaxInt(value, 0, 65535))
                    this.red3 = int.Parse(value);
                FirePropertyChanged("Red3");
            }
        }

        [DisplayName("Red a2")]
        [DefaultValue("0")]
        [EdidPropertyOrder(1)]
        public string Red2
        {
            get { return this.red2.ToString(); }
            set
            {
                if (validator.ValidateMinMaxInt(value, 0, 65535))
                    this.red2 = int.Parse(value);
                FirePropertyChanged("Red2");
            }
        }

        [DisplayName("Green a3")]
        [DefaultValue("0")]
        [EdidPropertyOrder(2)]
        public string Green3
        {
            get { return this.green3.ToString(); }
            set
            {
                if (validator.ValidateMinMaxInt(value, 0, 65535))
                    this.green3 = int.Parse(value);
                FirePropertyChanged("Green3");
            }
        }

        [DisplayName("Green a2")]
        [DefaultValue("0")]
        [EdidPropertyOrder(3)]
        public string Green2
        {
            get { return this.green2.ToString(); }
            set
            {
                if (validator.ValidateMinMaxInt(value, 0, 65535))
                    this.green2 = int.Parse(value);
                FirePropertyChanged("Green2");
            }
        }

        [DisplayName("Blue a3")]
        [DefaultValue("0")]
        [EdidPropertyOrder(4)]
        public string Blue3
        {
            get { return this.blue3.ToString(); }
            set
            {
                if (validator.ValidateMinMaxInt(value, 0, 65535))
                    this.blue3 = int.Parse(value);
                FirePropertyChanged("Blue3");
            }
        }

        [DisplayName("Blue a2")]
        [DefaultValue("0")]
        [EdidPropertyOrder(5)]
        public string Blue2
        {
            get { return this.blue2.ToString(); }
            set
            {
                if (validator.ValidateMinMaxInt(value, 0, 65535))
                    this.blue2 = int.Parse(value);
                FirePropertyChanged("Blue2");
            }
        }

        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            // Offset 4 is written as zero and offset 5 as the constant 0x03, followed by the
            // coefficients. Offsets 6 to 17 mirror the constructor's layout, low byte first, so
            // parsing the output yields the same values.
            WriteHeaderData(base.BlockType, data, blockStartIndex);
            data[blockStartIndex + 4] = 0x00;
            data[blockStartIndex + 5] = 0x03;

            // For example, red3 = 4660 (0x1234) writes 0x34 at offset 6 and 0x12 at offset 7. The
            // mask on the shifted value keeps only the high byte.
            data[blockStartIndex + 6] = (byte)(this.red3 & 0xff);
            data[blockStartIndex + 7] = (byte)((this.red3 >> 8) & 0xff);
            data[blockStartIndex + 8] = (byte)(this.red2 & 0xff);
            data[blockStartIndex + 9] = (byte)((this.red2 >> 8) & 0xff);
            data[blockStartIndex + 10] = (byte)(this.green3 & 0xff);
            data[blockStartIndex + 11] = (byte)((this.green3 >> 8) & 0xff);
            data[blockStartIndex + 12] = (byte)(this.green2 & 0xff);
            data[blockStartIndex + 13] = (byte)((this.green2 >> 8) & 0xff);
            data[blockStartIndex + 14] = (byte)(this.blue3 & 0xff);
            data[blockStartIndex + 15] = (byte)((this.blue3 >> 8) & 0xff);
            data[blockStartIndex + 16] = (byte)(this.blue2 & 0xff);
            data[blockStartIndex + 17] = (byte)((this.blue2 >> 8) & 0xff);
        }

        public override string ToString()
        {
            return "";
        }
    }
}
