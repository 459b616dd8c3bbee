using System;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// A node of the state tree: a scalar value or a collection of kinds.
    /// </summary>
    public interface IKind
    {
        /// <summary>The kind's name within its parent; it names the kind's element in the project XML.</summary>
        string Name { get; }
    }

    /// <summary>
    /// A state variable holding one value. ValueChanged is raised once after each committed change
    /// that altered the value; ActiveChanged when the result of its active rules changes.
    /// </summary>
    public interface IScalarKind : IKind
    {
        event EventHandler ValueChanged;

        event EventHandler ActiveChanged;

        bool IsActive(ActiveRuleType rule);
    }

    public interface IBoolKind_ReadOnly : IScalarKind
    {
        bool Value { get; }
    }

    public interface IBoolKind_ReadWrite : IBoolKind_ReadOnly
    {
        new bool Value { get; set; }
    }

    public interface IIntKind_ReadOnly : IScalarKind
    {
        int Value { get; }
    }

    public interface IIntKind_ReadWrite : IIntKind_ReadOnly
    {
        new int Value { get; set; }

        /// <summary>The smallest value allowed, or null when there is none.</summary>
        int? Min { get; }

        /// <summary>The largest value allowed, or null when there is none.</summary>
        int? Max { get; }

        /// <summary>What the number means (e.g. "Channel"), or empty.</summary>
        string FieldType { get; }
    }

    public interface IStringKind_ReadOnly : IScalarKind
    {
        string Value { get; }
    }

    public interface IStringKind_ReadWrite : IStringKind_ReadOnly
    {
        new string Value { get; set; }

        /// <summary>The values offered for choice, or null when any text is allowed.</summary>
        string[] Values { get; }

        /// <summary>The file dialog filter when the value is a file path, else null.</summary>
        string FileFilter { get; }
    }

    public interface IEnumKind_ReadOnly<T> : IScalarKind
    {
        T Value { get; }

        Type EnumType { get; }
    }

    public interface IEnumKind_ReadWrite<T> : IEnumKind_ReadOnly<T>
    {
        new T Value { get; set; }
    }

    /// <summary>An enum kind seen without its enum type.</summary>
    public interface IGenericEnumKind_ReadWrite : IScalarKind
    {
        Enum Value { get; set; }

        Type EnumType { get; }
    }

    /// <summary>A kind holding a value of any other type (a blob handle, references, an array).</summary>
    public interface ICustomKind_ReadOnly<T> : IScalarKind
    {
        T Value { get; }
    }

    public interface ICustomKind_ReadWrite<T> : ICustomKind_ReadOnly<T>
    {
        new T Value { get; set; }
    }

    /// <summary>A fixed-length array of kinds, looked up by position.</summary>
    public interface IArrayLookupKind<T> : IKind
    {
        int Length { get; }

        T this[int index] { get; }
    }

    /// <summary>An array of kinds looked up by a key.</summary>
    public interface IArrayLookupKindK<K, T> : IKind
    {
        int Length { get; }

        T this[K key] { get; }
    }
}
