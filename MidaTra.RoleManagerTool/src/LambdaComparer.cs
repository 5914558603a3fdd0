using System;
using System.Collections.Generic;

namespace MidaTra.RoleManagerTool
{
    /// <summary>
    /// Generic comparer based on provided lambda
    /// </summary>
    /// <typeparam name="T">Type for which to provide comparison</typeparam>
    public class LambdaComparer<T> : IComparer<T>
    {
        private Func<T, T, int> _comp;

        /// <summary>
        /// Constructs a new comparison based on provided lambda
        /// </summary>
        /// <param name="comp">Lambda that performs comparison</param>
        public LambdaComparer(Func<T, T, int> comp)
        {
            _comp = comp;
        }
        
        /// <summary>
        /// Compares objects x and y
        /// </summary>
        /// <param name="x">Object 1</param>
        /// <param name="y">Object 2</param>
        /// <returns>Result of the provided lambda</returns>
        public int Compare(T x, T y)
        {
            // The sign of the result follows the IComparer convention: negative when x sorts
            // before y, zero when they are equal, positive when x sorts after y.
            return _comp(x, y);
        }
    }

    /// <summary>
    /// Generic equality comparer based on provided lambda
    /// </summary>
    /// <typeparam name="T">Type for which to provide comparison</typeparam>
    public class LambdaEqualityComparer<T> : IEqualityComparer<T>
    {
        private Func<T, T, bool> _comparer;

        /// <summary>
        /// Constructs a new comparer based on provided equality predicate
        /// </summary>
        /// <param name="comparer"></param>
        public LambdaEqualityComparer(Func<T, T, bool> comparer)
        {
            _comparer = comparer;
        }

        /// <summary>
        /// Case-insensitive comparer for strings
        /// </summary>
        public static LambdaEqualityComparer<string> NoCaseComp
        {
            // Each get builds a new instance. A null left operand throws, while a null right
            // operand compares unequal.
            get { return new LambdaEqualityComparer<string>((l, r) => l.Equals(r, StringComparison.CurrentCultureIgnoreCase)); }
        }

        /// <summary>
        /// Provides equality comparison
        /// </summary>
        /// <param name="x">Left-hand operand</param>
        /// <param name="y">Right-hand operand</param>
        /// <returns>true if x and y are equal, false otherwise</returns>
        public bool Equals(T x, T y)
        {
            // The predicate should be symmetric, because collections may call it with the operands
            // in either order.
            return _comparer(x, y);
        }
        public int GetHashCode(T obj)
        {
            // A constant hash puts every value in the same bucket. Hash-based collections then
            // decide by the predicate alone, so each lookup scans all entries.
            return 0;
        }
    }
}
