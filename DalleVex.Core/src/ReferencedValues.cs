/*
 * Keeps a private copy of the given reference table, so later changes to the caller's dictionary
 * don't reach it, and looks references up by ID. Equality compares contents rather than instances.
 * The hash is built from the same contents in key order, so equal sets hash alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.Core
{
    /// <summary>
    /// An unchangeable set of references, each a value with its unit. Converting to a relative
    /// unit whose reference is not set gives NaN.
    /// </summary>
    public sealed class ReferencedValues : IReferencedValues, IEquatable<ReferencedValues>
    {
        /// <summary>No references: absolute units convert, relative units give NaN.</summary>
        public static readonly ReferencedValues Empty = new ReferencedValues(new Dictionary<ReferenceID, Tuple<double, Unit>>());

        private readonly Dictionary<ReferenceID, Tuple<double, Unit>> _references;

        public ReferencedValues(IDictionary<ReferenceID, Tuple<double, Unit>> references)
        {
            // A null table gives an empty set rather than an exception.
            _references = new Dictionary<ReferenceID, Tuple<double, Unit>>(references ?? new Dictionary<ReferenceID, Tuple<double, Unit>>());
        }

        public bool TryGetReference(ReferenceID id, out double value, out Unit unit)
        {
            Tuple<double, Unit> entry;
            if (_references.TryGetValue(id, out entry))
            {
                value = entry.Item1;
                unit = entry.Item2;
                return true;
            }
            // A missing reference reports NaN in no unit, so arithmetic on it stays NaN.
            value = double.NaN;
            unit = Unit.None;
            return false;
        }

        public bool Equals(ReferencedValues other)
        {
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            if (other == null || other._references.Count != _references.Count)
            {
                return false;
            }
            foreach (var pair in _references)
            {
                Tuple<double, Unit> o;
                // double.Equals treats NaN as equal to NaN, so two sets holding the same unset
                // value still compare equal.
                if (!other._references.TryGetValue(pair.Key, out o) || o.Item2 != pair.Value.Item2 || !o.Item1.Equals(pair.Value.Item1))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Equals(object obj) => Equals(obj as ReferencedValues);

        /// <summary>
        /// Sorting by key makes the hash independent of the dictionary's enumeration order.
        /// </summary>
        public override int GetHashCode() =>
            _references.OrderBy(p => p.Key).Aggregate(17, (h, p) => h * 31 + p.Key.GetHashCode() ^ p.Value.Item1.GetHashCode());
    }
}
