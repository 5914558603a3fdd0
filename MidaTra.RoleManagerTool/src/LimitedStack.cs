using System;
using System.Collections.Generic;

namespace MidaTra.RoleManagerTool
{
    /// <summary>
    /// Stack with size constraint; after reaching a constraint, the new element will displace the
    /// deepest element in the stack, and raise the event notifying the object about dropped element.
    /// </summary>
    /// <typeparam name="T">Type of elements the stack stores</typeparam>
    public class LimitedStack<T> : Stack<T>
    {
        /// <summary>
        /// Zero or less means no limit. Each Push drops at most one element, so lowering MaxSize
        /// below Count does not shrink the stack at once.
        /// </summary>
        public int MaxSize { get; set; }

        /// <summary>
        /// Raised with the deepest element when it is displaced by a new element.
        /// </summary>
        public event Action<Object, T> ElementDropped;

        protected void RaiseElementDropped(T el) { if (ElementDropped != null) ElementDropped(this, el); }

        /// <summary>
        /// If maxSize is specified (non-negative, non-zero), stack will have
        /// size constraint; if maxSize is omitted, negative or zero, stack
        /// won't have maximum size constraint.
        /// </summary>
        /// <param name="maxSize">Maximum size of the stack, if omitted, stack
        /// won't have size constraint</param>
        public LimitedStack(int maxSize = -1)
            : base((maxSize > 0) ? maxSize : 1)
        {
            // The base capacity of 1 is only an initial allocation. The stack still grows without
            // a limit.
            if (maxSize > 0) MaxSize = maxSize;
        }

        /// <summary>
        /// Push is hidden with new rather than overridden, so calls made through a Stack&lt;T&gt;
        /// reference skip the size check.
        /// </summary>
        public new void Push(T e)
        {
            // The temporary stack reverses the order twice, which restores the original order. The
            // re-pushes go through this method, but Count stays below MaxSize during them, so they
            // never drop again.
            if (this.MaxSize > 0 && this.Count >= this.MaxSize)
            {
                // preserve all but the deepest element on the stack
                Stack<T> q = new Stack<T>(Count);
                while (Count > 1) q.Push(Pop());
                // raise the event with the deepest element here
                RaiseElementDropped(Pop());
                while (q.Count > 0) Push(q.Pop());
            }

            // base class does the rest
            base.Push(e);
        }
    }
}
