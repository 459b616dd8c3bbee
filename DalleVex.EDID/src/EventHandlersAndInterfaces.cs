/*
 * Declares the delegate and interfaces through which EDID model objects reach their owners and a
 * validator. The data blocks in DataBlock.cs take a DeleteMeDelegate and an
 * IMoveableItemCollection at construction. IEdidValidator gates property setters;
 * VideoCapabilityDataBlock, for example, uses ValidateIsValidEnum. The remaining interfaces
 * describe capabilities an item or container can offer: naming, deleting, moving, replacing timing
 * descriptors, and adding blocks or descriptors.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.EDID
{
    /// <summary>
    /// T is the item to remove; the data block constructors shown take it as
    /// DeleteMeDelegate&lt;DataBlock&gt;.
    /// </summary>
    public delegate void DeleteMeDelegate<T>(T objToDelete);

    public interface IEdidValidator
    {
        bool ValidateString(string strVal, int minLength, int maxLength);
        bool ValidateAlphaString(string strVal, int minLength, int maxLength);
        bool ValidateHexString(string strVal, int minLength, int maxLength);
        bool ValidatePhysicalAddressString(string strValue);
        bool ValidateMinMaxInt(int val, int minLegal, int maxLegal);
        bool ValidateMinMaxInt(string val, int minLegal, int maxLegal);
        bool ValidateMinMaxInt(int val, int minLegal, int maxLegal, int absMin, int absMax);
        bool ValidateMinMaxInt(string val, int minLegal, int maxLegal, int absMin, int absMax);
        /// <summary>
        /// The value is passed by ref, so an implementation can hand back changed text to the
        /// caller.
        /// </summary>
        bool ValidateMinMaxDouble(ref string val, double min, double max, string numberFormat);
        bool ValidateMinMaxDouble(ref string val, double min, double max);
        bool ValidateMinMaxDouble(ref string val, double minLegal, double maxLegal, double absMin, double absMax, string numberFormat);
        bool ValidateMinMaxDouble(ref string val, double minLegal, double maxLegal, double absMin, double absMax);
        /// <summary>
        /// Returns whether val is a defined member of enumType; the video capability setters keep
        /// their old value when this returns false.
        /// </summary>
        bool ValidateIsValidEnum(int val, Type enumType);
        bool ValidateChecksum(byte[] blockData, byte blockIndex);
        bool ValidateDivisibeBy(int value, int divisor);
        void AddWarning(EdidValidationWarning ex);
        bool HasWarnings();
        void ClearWarnings();
        IEnumerable<EdidValidationWarning> Warnings{get;}
        void ClearErrors();
        APException Error{get;}
    }

    public interface INamedItem
    {
        string ItemName { get; }
    }

    public interface INamedItemCollection
    {
        string ItemName { get; }
    }
    
    public interface IDeletable
    {
        bool CanDelete { get; }
        void Delete();
    }

    public interface IReplaceableDTD
    {
        bool CanReplaceWith(TimingDescriptorBlockType blockType);
        void ReplaceWith(TimingDescriptorBlockType blockType);
    }

    public interface IReplaceableDTDParent
    {
        /// <summary>
        /// The descriptor to replace is passed in, so one parent can serve every descriptor it
        /// holds.
        /// </summary>
        bool CanReplaceWith(TimingDescriptorBase td, TimingDescriptorBlockType desiredBlockType);
        void ReplaceTimingDescriptor(TimingDescriptorBase timingDescriptorToReplace, TimingDescriptorBlockType desiredBlockType);
    }

    public interface IMoveable
    {
        bool CanMoveUp { get; }
        bool CanMoveDown { get; }
        void MoveUp();
        void MoveDown();
    }

    /// <summary>
    /// Extends IEnumerable&lt;T&gt;, so the collection can be enumerated as well as asked to move
    /// an item; the data block constructors take one as their parent collection.
    /// </summary>
    public interface IMoveableItemCollection<T>:IEnumerable<T>
    {
        bool CanItemMoveUp(T item);
        bool CanItemMoveDown(T item);
        void MoveItemUp(T item);
        void MoveItemDown(T item);
    }

    public interface IAddDataBlock
    {
        /// <summary>
        /// The extended tag only distinguishes block kinds when blockType is UseExtendedTag, since
        /// only the ExtendedDataBlock subclasses record one.
        /// </summary>
        bool CanAddDataBlock(DataBlockType blockType, ExtendedBlockTag extendedBlockTag);
        object AddDataBlock(DataBlockType blockType, ExtendedBlockTag extendedBlockTag);
    }

    public interface IAddShortVideoDescriptor
    {
        bool CanAddShortVideoDescriptor {get;}
        void AddShortVideoDescriptor();
    }

    public interface IAddShortAudioDescriptor
    {
        bool CanAddShortAudioDescriptor { get; }
        void AddShortAudioDescriptor();
    }

    public interface IAddTimingDescriptor
    {
        object AddTimingDescriptor(TimingDescriptorBlockType blockType);
    }
}
