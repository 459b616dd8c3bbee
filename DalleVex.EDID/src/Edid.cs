using System;
using System.ComponentModel;
using System.Globalization;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.EDID.Util;

namespace DalleVex.EDID
{
    /// <summary>
    /// An EDID as the editor shows it: the base block and its CEA timing extension blocks, read from
    /// bytes or a file and written back to bytes (with the extension count and checksums) or a file.
    /// Reading runs every value through the validator; what it finds is left in its warnings.
    /// </summary>
    public class Edid : INotifyPropertyChanged, IDisposable
    {
        /// <summary>The file formats, in the order of the save dialog's filters.</summary>
        public enum SaveFileType
        {
            /// <summary>The raw bytes.</summary>
            Binary,
            /// <summary>The bytes as hex text, 16 a line.</summary>
            Text
        }

        private readonly bool readOnly;
        private readonly IEdidValidator validator;

        public Edid(byte[] data, bool readOnly, IEdidValidator validator)
        {
            this.readOnly = readOnly;
            this.validator = validator;
            if (data == null)
            {
                throw APError.EdidCannotBeNull.MakeException();
            }
            if (data.Length == 0 || data.Length % EdidBytes.BlockLength != 0 || data.Length < EdidBytes.BlockLength * (1 + data[126]))
            {
                throw APError.EdidSizeError.MakeException();
            }

            TimingExtensionBlocks = new EnumerableCollection<TimingExtensionBlock>("Timing Extension Blocks");
            byte[] block = EdidBaseBlock.Slice(data, 0, EdidBytes.BlockLength);
            validator.ValidateChecksum(block, 0);
            Block0 = new EdidBaseBlock(block, this, readOnly, validator);
            Block0.PropertyChanged += Block_PropertyChanged;
            KeepErrorAsWarning(0);

            for (int i = 1; i <= data[126]; i++)
            {
                block = EdidBaseBlock.Slice(data, i * EdidBytes.BlockLength, EdidBytes.BlockLength);
                validator.ValidateChecksum(block, (byte)i);
                AddExtension(new TimingExtensionBlock(block, this, readOnly, validator));
                KeepErrorAsWarning(i);
            }
        }

        /// <summary>Reads the EDID from a binary or hex text file (see Save).</summary>
        public Edid(string fileName, IEdidValidator validator)
            : this(EdidFileUtil.Read(fileName), false, validator)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [DisplayName("Block 0")]
        public EdidBaseBlock Block0 { get; }

        [DisplayName("Timing Extension Blocks")]
        public EnumerableCollection<TimingExtensionBlock> TimingExtensionBlocks { get; }

        /// <summary>
        /// A value that failed its check while the block was read keeps its default; the failure is
        /// turned into a warning, so the EDID still opens.
        /// </summary>
        private void KeepErrorAsWarning(int blockIndex)
        {
            if (validator.Error != null)
            {
                validator.AddWarning(new EdidValidationWarning(string.Format(CultureInfo.CurrentCulture, "Block {0}", blockIndex), validator.Error.Message));
                validator.ClearErrors();
            }
        }

        private void AddExtension(TimingExtensionBlock extension)
        {
            TimingExtensionBlocks.Add(extension);
            extension.PropertyChanged += Block_PropertyChanged;
        }

        /// <summary>
        /// Adds an empty CEA timing extension; an EDID holds one, as no block map is written.
        /// </summary>
        public void AddTimingExtensionBlock()
        {
            if (readOnly || TimingExtensionBlocks.Count > 0)
            {
                throw APError.EdidTooLong.MakeException();
            }
            var block = new byte[EdidBytes.BlockLength];
            block[0] = TimingExtensionBlock.Tag;
            block[1] = 3;
            AddExtension(new TimingExtensionBlock(block, this, readOnly, validator));
            FirePropertyChanged("TimingExtensionBlocks");
        }

        /// <summary>The bytes of all blocks, each with its checksum.</summary>
        public byte[] GetBytes()
        {
            var bytes = new EdidBytes(EdidBytes.BlockLength * (1 + TimingExtensionBlocks.Count));
            Block0.FillBytes(bytes);
            int index = EdidBytes.BlockLength;
            foreach (TimingExtensionBlock extension in TimingExtensionBlocks)
            {
                extension.FillBytes(bytes, index);
                index += EdidBytes.BlockLength;
            }
            return bytes.ToArray();
        }

        public void Save(SaveFileType fileType, string fileName)
        {
            EdidFileUtil.Write(GetBytes(), fileType, fileName);
        }

        /// <summary>A 10-bit chromaticity coordinate as text: 655 gives "0.6396".</summary>
        public static string GetStringFromColorValue(int value)
        {
            return (value / 1024.0).ToString("F4");
        }

        /// <summary>The 10-bit value of a chromaticity coordinate: "0.64" gives 655.</summary>
        public static int GetValueFromColorString(string value)
        {
            return (int)Math.Round(double.Parse(value) * 1024);
        }

        private void Block_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            FirePropertyChanged(e.PropertyName);
        }

        private void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void Dispose()
        {
            Block0.Dispose();
            foreach (TimingExtensionBlock extension in TimingExtensionBlocks)
            {
                extension.Dispose();
            }
            PropertyChanged = null;
        }
    }
}
