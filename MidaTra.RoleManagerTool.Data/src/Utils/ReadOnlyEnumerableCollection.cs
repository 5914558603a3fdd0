using System;
using System.Collections.Generic;
using System.Linq;

namespace MidaTra.RoleManagerTool.Data.Utils {
    // exposes a read-only collection from a possibly transient enumerable.
    // every time one of the manipulators is called, the underlying enumerable is 
    // regenerated, so don't be expecting the same instance each time you call
    // something.
    // Note that we cannot regenerate the original enumerable until we run theough our first
    // one until the end, so if we are looking for throughput and we only need to 
    // enumerate once, always use the original.
    internal class ReadOnlyEnumerableCollection<T> : ICollection<T> {
        public IEnumerable<T> TheEnumerable { get; set; }
        
        // there are two use cases here - (a) we are delaring the thing readonly (e.g. ReadOnlyGroup), in which
        // case there really isn't a definitive enumerable to be put here, and we just want a read-only collection 
        // based on dynamically computed enumerables, but (b) we are hoping to make better use of available 
        // index infrastructure in the ReadOnlyStuff classes 
        public ReadOnlyEnumerableCollection(IEnumerable<T> enumerable = null) {
            // Null is allowed here, but every read member dereferences TheEnumerable, so it must
            // be assigned before use.
            TheEnumerable = enumerable;
        }
        /// <summary>
        /// Add, Clear and Remove always throw, which matches IsReadOnly returning true.
        /// </summary>
        public void Add(T item) { throw new InvalidOperationException("Collection is read-only"); }
        public void Clear() { throw new InvalidOperationException("Collection is read-only"); }
        public bool Contains(T item) { return TheEnumerable.Contains(item); }
        public void CopyTo(T[] array, int arrayIndex) {
            TheEnumerable.ToArray().CopyTo(array, arrayIndex);
        }
        public int Count { get { return TheEnumerable.Count(); } }
        public bool IsReadOnly { get { return true; } }
        public bool Remove(T item) { throw new InvalidOperationException("Collection is read-only"); }
        public IEnumerator<T> GetEnumerator() { return TheEnumerable.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
