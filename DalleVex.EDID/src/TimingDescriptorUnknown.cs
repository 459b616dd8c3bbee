/*
 * Keeps a timing descriptor block of unrecognized type as raw bytes and writes them back verbatim.
 * The constructor wraps either the given array or a new zeroed array of Length bytes in a
 * ByteArrayWrapper with the requested read-only flag. That wrapper is exposed for display, and
 * FillBytes copies its first Length bytes out.
 */
#region Using directives

using System;
using System.ComponentModel;
using DalleVex.Core;

#endregion

namespace DalleVex.EDID
{
    [TypeConverter(typeof(EdidSortedExpandableObjectConverter))]
    internal class TimingDescriptorUnknown : TimingDescriptorBase
    {
        #region Constructors
        public TimingDescriptorUnknown(byte[] data, bool readOnly, DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate, 
            IReplaceableDTDParent replaceParent, IMoveableItemCollection<TimingDescriptorBase> parentCollection, IEdidValidator validator)
            : base(TimingDescriptorBlockType.Unknown, deleteMeDelegate, replaceParent, parentCollection, validator)
        {
            // A null data array gives a zeroed block of Length bytes; a supplied array is wrapped
            // as passed, with no size adjustment.
            if (data == null)
            {
                dataBlock = new ByteArrayWrapper(new byte[Length], readOnly);
            }
            else
            {
                dataBlock = new ByteArrayWrapper(data, readOnly);
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// No header is regenerated here: all Length bytes, including the header offsets, are
        /// copied as held, so a block of unknown layout is reproduced byte for byte.
        /// </summary>
        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            for (int i = 0; i < Length; i++)
                data[blockStartIndex + i] = dataBlock.Bytes[i];
        }
        #endregion

        #region Properties
        [DisplayName("Data Block Of Unknown Type")]
        [EdidPropertyOrder(0)]
        public ByteArrayWrapper DataBlock
        {
            get { return dataBlock; }
        }
        #endregion

        #region Overrides
        public override string ToString() { return ""; }
        #endregion

        #region Private Fields

        private readonly ByteArrayWrapper dataBlock;

        #endregion
    }
}
