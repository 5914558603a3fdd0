/*
 * Wraps a HashSet<T> as a full ISet<T> and keeps a hash code of its contents that does not depend
 * on element order, so two sets holding the same elements compare equal and hash equally. The hash
 * is the XOR of the element hash codes. Single adds fold one element in, while Remove and the bulk
 * set operations refold the whole set. Equality means set equality with either another
 * ExtendedHashSet<T> or a plain HashSet<T>, and ordering follows strict subset and superset
 * relations.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MidaTra.RoleManagerTool
{
    public class ExtendedHashSet<T> : ISet<T>, IEquatable<ExtendedHashSet<T>>, IEquatable<HashSet<T>>, IComparable<ExtendedHashSet<T>>
    {
        ///<summary>
        /// PIMPLed set object
        ///</summary>
        private HashSet<T> _set;

        /// <summary>
        /// Pre-computed hash code, this hash code is not required for this particular class
        /// (which already provides specialized version for HashSet<T>), but maybe useful for
        /// derived classes that provide different comparers. It's still better to compute hash
        /// code here, because we don't know how many times derived class will read our object
        /// hash code.
        /// </summary>
        private int _hashCode;

        public ExtendedHashSet(IEnumerable<T> coll)
        {
            _set = new HashSet<T>();
            // Only elements that were actually added are folded in, so duplicates in the input do
            // not cancel out: the sequence a, a yields hash(a), not 0.
            coll.ForEach(e => { if (_set.Add(e)) _hashCode ^= e.GetHashCode(); });
        }

        public bool Equals(ExtendedHashSet<T> other)
        {
            return SetEquals(other);
        }

        public bool Equals(HashSet<T> other)
        {
            return SetEquals(other);
        }

        public override bool Equals(object obj)
        {
            // The ExtendedHashSet<T> check comes first so such objects use their own overload; any
            // object that is neither type is unequal.
            if (obj is ExtendedHashSet<T>) return Equals(obj as ExtendedHashSet<T>);
            if (!(obj is HashSet<T>)) return false;
            else return Equals(obj as HashSet<T>);
        }

        public override int GetHashCode()
        {
            return _hashCode;
        }

        public bool Add(T item)
        {
            if (!_set.Add(item)) return false;
            _hashCode ^= item.GetHashCode();
            return true;
        }

        public void ExceptWith(IEnumerable<T> other)
        {
            _set.ExceptWith(other);
            // The wrapped set does not report which elements left, so the hash is rebuilt by
            // XOR-folding every remaining element, starting from 0 for an empty set.
            _hashCode = _set.Aggregate(0, (r, e) => r ^ e.GetHashCode());
        }

        public void IntersectWith(IEnumerable<T> other)
        {
            _set.IntersectWith(other);
            // The hash is rebuilt from the surviving elements for the same reason as in
            // ExceptWith.
            _hashCode = _set.Aggregate(0, (r, e) => r ^ e.GetHashCode());
        }

        public bool IsProperSubsetOf(IEnumerable<T> other)
        {
            return _set.IsProperSubsetOf(other);            
        }

        public bool IsProperSupersetOf(IEnumerable<T> other)
        {
            return _set.IsProperSupersetOf(other);
        }

        public bool IsSubsetOf(IEnumerable<T> other)
        {
            return _set.IsSubsetOf(other);
        }

        public bool IsSupersetOf(IEnumerable<T> other)
        {
            return _set.IsSupersetOf(other);
        }

        public bool Overlaps(IEnumerable<T> other)
        {
            return _set.Overlaps(other);
        }

        public bool SetEquals(IEnumerable<T> other)
        {
            // A null argument gives false here instead of reaching HashSet.SetEquals, which throws
            // on null.
            return other != null && _set.SetEquals(other);
        }

        public void SymmetricExceptWith(IEnumerable<T> other)
        {
            _set.SymmetricExceptWith(other);
            // Elements may be both added and removed, so the hash is refolded over the whole
            // result.
            _hashCode = _set.Aggregate(0, (r, e) => r ^ e.GetHashCode());
        }

        public void UnionWith(IEnumerable<T> other)
        {
            _set.UnionWith(other);
            _hashCode = _set.Aggregate(0, (r, e) => r ^ e.GetHashCode());
        }

        /// <summary>
        /// Routing the interface call through Add keeps _hashCode in step with the contents.
        /// </summary>
        void ICollection<T>.Add(T item)
        {
            Add(item);
        }

        public void Clear()
        {
            _set.Clear();
            // An XOR over no elements is 0, which matches a freshly built empty set.
            _hashCode = 0;
        }

        public bool Contains(T item)
        {
            return _set.Contains(item);

        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _set.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _set.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(T item)
        {
            var res = _set.Remove(item);
            // The hash is refolded even when nothing was removed, and in that case the value stays
            // the same.
            _hashCode = _set.Aggregate(0, (r, e) => r ^ e.GetHashCode());
            return res;            
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _set.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _set.GetEnumerator();
        }

        public int CompareTo(ExtendedHashSet<T> other)
        {
            // Equal sets return 0, and so do sets that overlap without one containing the other,
            // such as {1,2} and {2,3}.
            if (IsProperSubsetOf(other)) 
                return -1;
            else if (IsProperSupersetOf(other))
                return +1;
            else return 0;
        }
    }
}
