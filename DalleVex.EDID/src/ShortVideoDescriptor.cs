/*
 * Holds one code of a video data block as an item that can be edited, deleted and moved within its
 * parent collection. The constructor splits the byte, and FillBytes packs it back at the given
 * index. For example, 0x90 becomes code 16 with Native set and is written back as 0x90.
 */
using System.ComponentModel;
using DalleVex.Core;

namespace DalleVex.EDID
{
    /// <summary>
    /// One byte of a video data block: the video code in bits 6-0 and the native flag in bit 7.
    /// </summary>
    [TypeConverter(typeof(EdidSortedExpandableObjectConverter))]
    public class ShortVideoDescriptor : INotifyPropertyChanged, IDeletable, IMoveable
    {
        private readonly DeleteMeDelegate<ShortVideoDescriptor> deleteMeDelegate;
        private readonly IEdidValidator validator;
        private readonly EnumerableCollection<ShortVideoDescriptor> parentCollection;
        private StandardVideoTimings videoTiming;
        private bool native;

        public ShortVideoDescriptor(byte data, DeleteMeDelegate<ShortVideoDescriptor> deleteMeDelegate, IEdidValidator validator,
            EnumerableCollection<ShortVideoDescriptor> parentCollection)
        {
            this.deleteMeDelegate = deleteMeDelegate;
            this.validator = validator;
            this.parentCollection = parentCollection;
            // The mask yields 0 to 127. A code with no enum member fails the check, so videoTiming
            // keeps its default and the validator's Error is set.
            VideoTiming = (StandardVideoTimings)(data & 0x7F);
            Native = (data & 0x80) != 0;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [DisplayName("Video Timing")]
        [EdidPropertyOrder(0)]
        public StandardVideoTimings VideoTiming
        {
            get { return videoTiming; }
            set
            {
                if (validator.ValidateIsValidEnum((int)value, typeof(StandardVideoTimings)))
                {
                    videoTiming = value;
                }
                // Fires even when the value was refused, so listeners re-read the value that was
                // kept.
                FirePropertyChanged("VideoTiming");
            }
        }

        [DisplayName("Native")]
        [EdidPropertyOrder(1)]
        public bool Native
        {
            get { return native; }
            set
            {
                native = value;
                FirePropertyChanged("Native");
            }
        }

        /// <summary>A video data block keeps at least one code.</summary>
        [Browsable(false)]
        public bool CanDelete => deleteMeDelegate != null && parentCollection.Count > 1;

        public void Delete() => deleteMeDelegate(this);

        [Browsable(false)]
        public bool CanMoveUp => parentCollection.CanItemMoveUp(this);

        [Browsable(false)]
        public bool CanMoveDown => parentCollection.CanItemMoveDown(this);

        public void MoveUp()
        {
            parentCollection.MoveItemUp(this);
            // Reports the move under the name MoveUp, which is not a property, so listeners
            // watching for it must match this name.
            FirePropertyChanged("MoveUp");
        }

        public void MoveDown()
        {
            parentCollection.MoveItemDown(this);
            FirePropertyChanged("MoveDown");
        }

        internal void FillBytes(EdidBytes data, int index)
        {
            // Bit 7 carries Native and bits 6-0 the code; for example, code 4 with Native off
            // gives 0x04.
            data[index] = (byte)((int)videoTiming | (native ? 0x80 : 0));
        }

        public override string ToString()
        {
            return ResourceService.GetString(videoTiming) + (native ? " (native)" : string.Empty);
        }

        private void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
