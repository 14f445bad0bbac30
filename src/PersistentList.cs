/*
 * Wraps an ImmutableList so Add and RemoveLast return a new list and leave the old one as it was.
 * Equality compares elements in order, and the hash is built from the elements, so equal lists
 * hash alike.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace PersistentCollections
{
    public class PersistentList<T> : IEnumerable<T>
    {
        public static readonly PersistentList<T> Empty = new PersistentList<T>(ImmutableList<T>.Empty);

        private readonly ImmutableList<T> items;

        private PersistentList(ImmutableList<T> items)
        {
            this.items = items;
        }

        /// <summary>
        /// With no arguments AddRange adds nothing, but a new wrapper is still returned.
        /// </summary>
        public PersistentList<T> Add(params T[] items)
        {
            return new PersistentList<T>(this.items.AddRange(items));
        }

        public PersistentList<T> RemoveLast()
        {
            // On an empty list the index is -1, so RemoveAt throws.
            return new PersistentList<T>(items.RemoveAt(items.Count - 1));
        }

        public static bool operator ==(PersistentList<T> a, PersistentList<T> b)
        {
            // Two nulls are equal, and null never equals a list.
            return ReferenceEquals(a, b) || (a is object && b is object && a.SequenceEqual(b));
        }

        public static bool operator !=(PersistentList<T> a, PersistentList<T> b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            // A non-list argument casts to null, so the result is false.
            return this == obj as PersistentList<T>;
        }

        public override int GetHashCode()
        {
            // Folds each element's hash in order, so lists equal under == get the same hash.
            return items.Aggregate(0, (hash, item) => HashCode.Combine(hash, item));
        }

        public override string ToString()
        {
            return "[" + string.Join(", ", items) + "]";
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
