using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using MidaTra.RoleManagerTool.BusinessLayer.Interfaces;
using MidaTra.RoleManagerTool;
using System.Collections;

namespace MidaTra.RoleManagerTool.BusinessLayer.Implementation
{
    // Holder for all undo/redo operations
    // This is NOT based on transactions, all operations are stored, but the
    // stack simply lumps them together by counting how many operations took
    // place on a undo push, hence you may lose the entire stack if one of the
    // entries is invalid
    // We don't make this interface only - this one needs additinal methods
    internal class UndoStack : IUndoStack
    {
        #region Private members
        // currently applied
        private LimitedStack<UndoRecord> _undoStack = new LimitedStack<UndoRecord>(-1);
        // currently undone, but still could be redone
        private Stack<UndoRecord> _redoStack = new Stack<UndoRecord>();
        // Keep track of actions - this is enough for my needs so far....
        private ActionRegisteredHandler arh;
        private ActionDisposedHandler adh;

        internal class UndoRecord
        {
            public object context;
            public PropertyInfo pInfo;
            public object target;

            #region Events
            private UndoneRedoneHandler urh;
            /// <summary>
            /// Raised whenever item requested is either undone or redone
            /// <in: parameters on whether it was redo (true) or undo (false)/>
            /// </summary>
            // We need to manage this guy the way WE want it to be managed,
            // for we need to minimize internal list exposure and wrap it all
            // in IUndoStack interface
            public event UndoneRedoneHandler UndoneRedone
            {
                add
                {
                    urh = (UndoneRedoneHandler)Delegate.Combine(urh, value);
                }
                remove
                {
                    urh = (UndoneRedoneHandler)Delegate.Remove(urh, value);
                }
            }

            public void RaiseUndone()
            {
                // The handler receives the record's context and false for undo, or true for redo.
                if (urh != null)
                    urh(context, false);
            }

            public void RaiseRedone()
            {
                if (urh != null)
                    urh(context, true);
            }
            #endregion

            #region Predefined Actions
            private static void Reverse(UndoRecord me)
            {
                me.pInfo.SetValue(me.target, me.oldValue, null);
            }

            private static void Forward(UndoRecord me)
            {
                me.pInfo.SetValue(me.target, me.newValue, null);
            }
            #endregion

            public Action<UndoRecord> reverse = Reverse;
            public Action<UndoRecord> forward = Forward;

            public object newValue;
            public object oldValue;
        }
        #endregion
        #region Lifecycle
        public UndoStack()
        {
            // A record that falls off the bottom of the size-limited undo stack is disposed and
            // reported like one that is cleared explicitly.
            _undoStack.ElementDropped += (o, r) => CleanupUndoRecord(r);
        }
        #endregion


        #region Private methods
        // We have to go through the type explicitly since properties are not bound to
        // interfaces and C++ naming identifier collision does not applu to C# properties
        // so we have to cycle through all the interfaces manually
        static private PropertyInfo LocateProperty(Type type, string prop)
        {
            // GetProperty on an interface type does not search inherited interfaces, so the
            // inherited ones are walked recursively. The first match wins, in the order
            // GetInterfaces returns them.
            PropertyInfo info = type.GetProperty(prop);
            if (info != null)
                return info;
            foreach (var i in type.GetInterfaces())
            {
                info = LocateProperty(i, prop);
                if (info != null)
                    return info;
            }
            return null;
        }

        private void ClearStack(Stack<UndoRecord> stack, int nActions)
        {
            // Unlike Undo and Redo, this rejects negative counts, because Clear converts its own
            // negative count to the whole stack before calling here.
            if (nActions < 0 || nActions > stack.Count)
                throw new ArgumentOutOfRangeException("nActions");
            while (nActions-- > 0)
            { 
                // We can close both Undo and Redo records - no-one will access disposed objects here
                CleanupUndoRecord(stack.Pop());
            }
        }

        // We need to clean up the UndoRecord - neither Redo nor Undo will do this for us,
        // but stack overflow will cause all the destinations and sources be raped
        private void CleanupUndoRecord(UndoRecord r)
        {
            // We can close them all here, but that may pose a problem to the caller
            // who would expect that an object, once given to us would
            // continue the lifetime after it is disposed
            if (r.oldValue != null && r.oldValue is IDisposable)
                ((IDisposable)r.oldValue).Dispose();
            // When oldValue and newValue are the same IDisposable instance, Dispose is called on
            // it twice.
            if (r.newValue != null && r.newValue is IDisposable)
                ((IDisposable)r.newValue).Dispose();
            // Raised once per record after its values are disposed, with the record's context.
            if (adh != null)
                adh(r.context);
        }

        protected void RaiseActionRegistered()
        {
            if (arh != null)
                arh(UndoContext);
        }
        #endregion
        #region IUndoStack Members

        // OK - this is going to be messy, but what the heck - we need a generic function
        // that would query and store values of whatever type given
        // while the initial value should correspond to the 'old' value
        // while D newValue should store the 'new' value
        // While this is supposedly not universal (object could contain instance objects which
        // will not go back and forth properly) it still be doing Undo(), Redo() will keep the
        // list of IDisposable() objects still around that we will be able to dispose at some point.
        // Ergo, newly created objects should not matter - they'll get trashed anyway

        public IUndoStack RegisterUpdate<T, D>(T t, string prop, D newValue, bool perform, object ctx)
        {
            if (t == null || prop.IsNothing())
                throw new ArgumentNullException("Type and property name must not be null/empty");
            
            PropertyInfo propInfo = LocateProperty(typeof(T), prop);
            if (propInfo == null)
                throw new ArgumentException(Utilities.FormatMe("Property {0} does not exist", prop));

            if (!typeof(D).IsAssignableFrom(propInfo.PropertyType))
                throw new ArgumentException(Utilities.FormatMe("Incompatible value type supplied. Expected {0}; Got {1}", propInfo.PropertyType, typeof(D)));
            if (propInfo.GetIndexParameters().Length > 0)
                throw new ArgumentException(Utilities.FormatMe("Propety {0} is an indexer, which is not supported through this API", prop));
            #region Handle the 'CLEAR' Redo Stack

            // New branch used us from the nonconstant state - all former values lost
            // since they are free to use their values anytime they see fit, we clear
            // all the redo stack items, the redo stack that is, not the undo stack 
            ClearStack(_redoStack, _redoStack.Count);
            #endregion

            // The old value is read before anything is performed, so undo restores the value the
            // property held at registration time, even when perform is false and the caller has
            // already applied the change.
            var r = new UndoRecord
            {
                pInfo = propInfo,
                target = t,
                oldValue = (D)propInfo.GetValue(t, null),
                newValue = newValue,
                context = ctx
            };
            _undoStack.Push(r);
            if (perform)
            {
                try
                {
                    // Peek returns the record that was just pushed, so forward runs on the same
                    // instance that was stored; if forward throws, the Pop below removes it again
                    // and the history is left as it was before the call.
                    r = _undoStack.Peek();
                    r.forward(r);
                }
                catch (Exception)
                {
                    // The failed record is only popped, not disposed, so ActionDisposed is not
                    // raised for an action that never took effect.
                    _undoStack.Pop();
                    throw; // rethrow
                }
            }
            // We have invalidated all the redos so far
            _redoStack.Clear();
            // Raised after the push, so UndoContext inside the handler returns this call's ctx.
            RaiseActionRegistered();
            return this;
        }

        public IUndoStack RegisterAdd<T, O>(T t, string relation, O newObject, bool perform, object ctx)
        {
            if (t == null || relation.IsNothing())
                throw new ArgumentNullException("Type and relation name must not be null/empty");

            PropertyInfo propInfo = LocateProperty(typeof(T), relation);
            if (propInfo == null)
                throw new ArgumentException(Utilities.FormatMe("Relation {0} does not exist", relation));

            if (!typeof(IEnumerable<O>).IsAssignableFrom(propInfo.PropertyType))
                throw new ArgumentException(Utilities.FormatMe("Incompatible value type supplied. Expected {0}; Got {1}", propInfo.PropertyType, typeof(IEnumerable<O>)));
            if (propInfo.GetIndexParameters().Length > 0)
                throw new ArgumentException(Utilities.FormatMe("Relation {0} is an indexer, which is not supported through this API", relation));
            // The cast uses 'as', so a property value that is not an IEnumerable<O> is treated the
            // same way as null.
            IEnumerable<O> oldc = propInfo.GetValue(t, null) as IEnumerable<O>;
            IEnumerable<O> newc = new List<O> { newObject };

            #region Merge the newObject into existing collection
            if (oldc != null)
            {
                // The current collection is copied into a list so that undo restores a snapshot.
                // Reading it lazily would otherwise show later changes to the live collection.
                oldc = oldc.ToList();
                // Example: a relation holding [a, b] with newObject c stores old = [a, b] and new
                // = [a, b, c]. When the property returns null, the new value is just [c] and the
                // old value stays null, so undo writes null back.
                newc = oldc.Concat(newc).ToList();
            }
            #endregion

            #region Handle the 'CLEAR' Redo Stack

            // New branch used us from the nonconstant state - all former values lost
            // since they are free to use their values anytime they see fit, we clear
            // all the redo stack items, the redo stack that is, not the undo stack 
            ClearStack(_redoStack, _redoStack.Count);
            #endregion

            var r = new UndoRecord
            {
                pInfo = propInfo,
                target = t,
                oldValue = oldc,
                newValue =  newc,
                context = ctx
            };
            _undoStack.Push(r);
            if (perform)
            {
                try
                {
                    r = _undoStack.Peek();
                    r.forward(r);
                }
                catch (Exception)
                {
                    _undoStack.Pop();
                    throw; // rethrow
                }
            }
            // We have invalidated all the redos so far
            _redoStack.Clear();
            RaiseActionRegistered();
            return this;
        }


        public IUndoStack RegisterRemove<T, O>(T t, string relation, O toRemove, bool perform, object ctx)
        {
            if (t == null || relation.IsNothing())
                throw new ArgumentNullException("Type and relation name must not be null/empty");

            PropertyInfo propInfo = LocateProperty(typeof(T), relation);
            if (propInfo == null)
                throw new ArgumentException(Utilities.FormatMe("Relation {0} does not exist", relation));

            if (!typeof(IEnumerable<O>).IsAssignableFrom(propInfo.PropertyType))
                throw new ArgumentException(Utilities.FormatMe("Incompatible value type supplied. Expected {0}; Got {1}", propInfo.PropertyType, typeof(IEnumerable<O>)));
            if (propInfo.GetIndexParameters().Length > 0)
                throw new ArgumentException(Utilities.FormatMe("Relation {0} is an indexer, which is not supported through this API", relation));
            IEnumerable<O> oldc = propInfo.GetValue(t, null) as IEnumerable<O>;

            #region Merge the newObject into existing collection
            // Removal is refused when the collection is null or does not contain the item, so no
            // record exists for a no-op removal.
            if (oldc == null || !oldc.Contains(toRemove))
                throw new ArgumentOutOfRangeException("Object to remove does not exist in the collection or collection is empty/null");
            // The current collection is copied into a list so that undo restores a snapshot, and
            // the new value is computed once from that copy. Only the first occurrence of toRemove
            // is dropped and other items keep their order. For example, [a, b, a, c] with a
            // removed gives [b, a, c].
            oldc = oldc.ToList();
            List<O> newc = oldc.ToList();
            newc.Remove(toRemove);
            #endregion

            #region Handle the 'CLEAR' Redo Stack

            // New branch used us from the nonconstant state - all former values lost
            // since they are free to use their values anytime they see fit, we clear
            // all the redo stack items, the redo stack that is, not the undo stack 
            ClearStack(_redoStack, _redoStack.Count);
            #endregion

            var r = new UndoRecord
            {
                pInfo = propInfo,
                target = t,
                oldValue = oldc,
                newValue = newc,
                context = ctx
            };
            _undoStack.Push(r);
            if (perform)
            {
                try
                {
                    r = _undoStack.Peek();
                    r.forward(r);
                }
                catch (Exception)
                {
                    _undoStack.Pop();
                    throw; // rethrow
                }
            }
            // We have invalidated all the redos so far
            _redoStack.Clear();
            RaiseActionRegistered();
            return this;
        }





        // insert/delete assumes that the object always has the same position in the 
        // collection it was inserted in and that insertion will not be syncronized an nobody
        // could accidentally change the value of the IList
        public IUndoStack RegisterDelete<C, E, S>(C container, E element, Action<C, S> insert, Func<E, S> serialize, Action<C, S> delete, bool perform, object ctx)
        {
            if (container as object == null || element as object == null || insert == null || serialize == null)
                throw new ArgumentNullException("Container, element, add, serialize delegates must not be null");
            // When perform is false, the delete delegate is needed only for redo. A null delegate
            // is accepted here and fails only if the action is later redone.
            if (perform && delete == null)
                throw new ArgumentNullException("When 'perform' is TRUE, delete delegate cannot be null");
            #region Handle the 'CLEAR' Redo Stack

            // New branch used us from the nonconstant state - all former values lost
            // since they are free to use their values anytime they see fit, we clear
            // all the redo stack items, the redo stack that is, not the undo stack 
            ClearStack(_redoStack, _redoStack.Count);
            #endregion

            // Delete and insert records keep only the serialized element in oldValue, and newValue
            // stays null. Disposal therefore touches only the serialized form, and only when it is
            // IDisposable.
            var r = new UndoRecord
            {
                target = container,
                oldValue = serialize(element),
                forward = ur =>
                {
                    delete((C)ur.target, (S)ur.oldValue);
                },
                reverse = ur =>
                {
                    insert((C)ur.target, (S)ur.oldValue);
                },
                context = ctx
            };
            // Unlike the property registrations, the insert and delete paths do not clear the redo
            // stack a second time after the push. The single ClearStack call above already emptied
            // it.
            _undoStack.Push(r);
            if (perform)
            {
                try
                {
                    r = _undoStack.Peek();
                    r.forward(r);
                }
                catch (Exception)
                {
                    _undoStack.Pop();
                    throw; // rethrow
                }
            }
            RaiseActionRegistered();
            return this;
        }

        public IUndoStack RegisterInsert<C, E, S>(C container, E element, Action<C, S> delete, Func<E, S> serialize, Action<C, S> insert, bool perform, object ctx)
        {
            if (container as object == null || element as object == null || delete == null || serialize == null)
                throw new ArgumentNullException("Container, element, delete, serialize delegates must not be null");
            // When perform is false, the insert delegate is needed only for redo, so it may be
            // null until a redo reaches this record.
            if (perform && insert == null)
                throw new ArgumentNullException("When 'perform' is TRUE, insert delegate cannot be null");

            #region Handle the 'CLEAR' Redo Stack

            // New branch used us from the nonconstant state - all former values lost
            // since they are free to use their values anytime they see fit, we clear
            // all the redo stack items, the redo stack that is, not the undo stack 
            ClearStack(_redoStack, _redoStack.Count);
            #endregion

            var r = new UndoRecord
            {
                target = container,
                oldValue = serialize(element),
                forward = ur =>
                {
                    // This mirrors RegisterDelete with the two directions swapped: forward inserts
                    // and reverse deletes.
                    insert((C)ur.target, (S)ur.oldValue);
                },
                reverse = ur =>
                {
                    delete((C)ur.target, (S)ur.oldValue);
                },
                context = ctx
            };
            _undoStack.Push(r);
            if (perform)
            {
                try
                {
                    r = _undoStack.Peek();
                    r.forward(r);
                }
                catch (Exception)
                {
                    _undoStack.Pop();
                    throw; // rethrow
                }
            }
            RaiseActionRegistered();
            return this;
        }

        ///<summary>
        /// Good for 'just do it', when containing type needs to pass some of the important fields 
        /// to the container as a state, so that the object can be either inserted back or deleted 
        /// from the collection. General rule: make sure you  save anything that may surprise you 
        /// as a 'ctx' (context).
        ///</summary>
        public IUndoStack Register<T, E, S>(T target, Action<T, E> reverse, Func<S, E> deserialize, Func<E, S> serialize, Func<T, E> forward, object ctx)
        {
            // deserialize is not checked for null. It is first called during undo.
            if (target as object == null || reverse == null || serialize == null || forward == null)
                throw new ArgumentNullException("Container and delegates must not be null");

            #region Handle the 'CLEAR' Redo Stack

            // New branch used us from the nonconstant state - all former values lost
            // since they are free to use their values anytime they see fit, we clear
            // all the redo stack items, the redo stack that is, not the undo stack 
            ClearStack(_redoStack, _redoStack.Count);
            #endregion
            // The element produced by forward is kept in serialized form in newValue. It is
            // cleared after each undo, so the value disposed on drop is always the latest one
            // produced by forward.
            var r = new UndoRecord
            {
                target = target,
                forward = ur =>
                {
                    ur.newValue = serialize(forward((T)ur.target));
                },
                reverse = ur =>
                {
                    // Undo deserializes the stored state before calling reverse and then forgets
                    // it. Redo calls forward again and produces a fresh value.
                    reverse((T)ur.target, deserialize((S)ur.newValue));
                    ur.newValue = null;
                },
                context = ctx
            };

            _undoStack.Push(r);
            // This overload always performs the action at once, because it has no perform flag.
            // With nothing recorded before forward runs, undo would have no state to work from.
            try
            {
                r = _undoStack.Peek();
                r.forward(r);
            }
            catch (Exception)
            {
                _undoStack.Pop();
                throw; // rethrow
            }
            RaiseActionRegistered();
            return this;
        }

        /// <summary>
        /// The record has no target or property. forward produces the state and reverse consumes
        /// it. When perform is false, newValue stays null until a redo runs, so an undo before then
        /// calls reverse with default(T).
        /// </summary>
        public IUndoStack Register<T>(Func<T> forward, Action<T> reverse, bool perform, object ctx)
        {
            if (reverse == null)
                throw new ArgumentNullException("Reverse cannot be null");
            if (perform && forward == null)
                throw new ArgumentNullException("Forward cannot be null if perform is TRUE");

            #region Handle the 'CLEAR' Redo Stack

            // New branch used us from the nonconstant state - all former values lost
            // since they are free to use their values anytime they see fit, we clear
            // all the redo stack items, the redo stack that is, not the undo stack 
            ClearStack(_redoStack, _redoStack.Count);
            #endregion
            var r = new UndoRecord
            {
                forward = ur =>
                {
                    ur.newValue = forward();
                },
                reverse = ur =>
                {
                    reverse((T)ur.newValue);
                    // The value is reset after undo, so a value dropped from the redo stack is not
                    // disposed twice and is not left alive by this record.
                    ur.newValue = default(T);
                },
                context = ctx
            };

            _undoStack.Push(r);
            if (perform)
            {
                try
                {
                    r = _undoStack.Peek();
                    r.forward(r);
                }
                catch (Exception)
                {
                    _undoStack.Pop();
                    throw; // rethrow
                }
            }
            RaiseActionRegistered();

            return this;
        }

        public IUndoStack Undo(int nActions = 1)
        {
            // Negative or zero counts pass this check, and the loop then runs zero times.
            if (nActions > _undoStack.Count)
                throw new ArgumentOutOfRangeException(Utilities.FormatMe("Too many items to undo requested.  Have {0}. Requested {1}", _undoStack.Count, nActions));
            while (nActions-- > 0)
            {
                // The order is pop, reverse, push to redo, then notify. If reverse throws, the
                // record has already left the undo stack and never reaches the redo stack, so it
                // is lost without being disposed.
                var r = _undoStack.Pop();
                r.reverse(r);
                _redoStack.Push(r);
                r.RaiseUndone();
            }
            return this;
        }

        public IUndoStack Redo(int nActions = 1)
        {
            if (nActions > _redoStack.Count)
                throw new ArgumentOutOfRangeException(Utilities.FormatMe("Too many items to redo requested.  Have {0}. Requested {1}", _redoStack.Count, nActions));
            while (nActions-- > 0)
            {
                var r = _redoStack.Pop();
                // Redo pushes the record back onto the size-limited undo stack. If that stack is
                // full, the oldest record is dropped and disposed through ElementDropped.
                r.forward(r);
                _undoStack.Push(r);
                r.RaiseRedone();
            }
            return this;
        }

        public void Clear(int nActions = 1)
        {
            // Zero is rejected, while a negative value means all undo entries. Because the range
            // check runs first, on an empty undo stack every positive count throws and only a
            // negative count clears.
            if (nActions == 0 || nActions > _undoStack.Count)
                throw new ArgumentOutOfRangeException("nActions");
            if (nActions < 0)
                nActions = _undoStack.Count;
            // Redo records are dropped first and always entirely, so no redo stays reachable once
            // the history below it is gone.
            ClearStack(_redoStack, _redoStack.Count);
            ClearStack(_undoStack, nActions);
        }

        public int Count { get { return _undoStack.Count; } }
        public int RedoCount { get { return _redoStack.Count; } }
        /// <summary>
        /// The value -1 given at construction is kept as the initial MaxSize. How LimitedStack
        /// reads it decides whether that means no limit.
        /// </summary>
        public int MaxSize { get{ return _undoStack.MaxSize;} set{ _undoStack.MaxSize = value;} }

        public object UndoContext
        {
            get
            {
                if (_undoStack.Count == 0)
                    throw new InvalidOperationException("Undo stack is empty");
                // The context belongs to the top record, so it refers to the most recent action
                // that can be undone.
                return _undoStack.Peek().context;
            }
            set
            {
                if (_undoStack.Count == 0)
                    throw new InvalidOperationException("Undo stack is empty");
                _undoStack.Peek().context = value;
            }
        }
        public object RedoContext
        {
            get
            {
                if (_redoStack.Count == 0)
                    throw new InvalidOperationException("Redo stack is empty");
                return _redoStack.Peek().context;
            }
            set
            {
                if (_redoStack.Count == 0)
                    throw new InvalidOperationException("Redo stack is empty");
                _redoStack.Peek().context = value;
            }
        }
        /// <summary>
        /// Raised whenever item on top of this Undo/Redo stack (whichever is on the top) is either undone or redone
        /// <in: parameters on whether it was redo (true) or undo (false)/>
        /// </summary>
        public event UndoneRedoneHandler UndoneRedone
        {
            add
            {
                // Handlers attach only to the current top record, not to the stack. They fire when
                // that particular record is undone or redone, and they go away with it.
                if (_undoStack.Count == 0)
                    throw new InvalidOperationException("Undo stack is empty");
                _undoStack.Peek().UndoneRedone += value;
            }
            remove
            {
                if (_undoStack.Count == 0)
                    throw new InvalidOperationException("Undo stack is empty");
                _undoStack.Peek().UndoneRedone -= value;
            }
        }

        public event ActionRegisteredHandler ActionRegistered
        {
            add
            {
                arh = (ActionRegisteredHandler)Delegate.Combine(arh, value);
            }
            remove
            {
                arh = (ActionRegisteredHandler)Delegate.Remove(arh, value);
            }
        }

        public event ActionDisposedHandler ActionDisposed
        {
            add
            {
                adh = (ActionDisposedHandler)Delegate.Combine(adh, value);
            }
            remove
            {
                adh = (ActionDisposedHandler)Delegate.Remove(adh, value);
            }
        }
        #endregion
    }
}
