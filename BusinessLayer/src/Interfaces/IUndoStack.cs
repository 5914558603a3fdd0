/*
 * Defines an undo/redo history of model changes. Each Register call records a reversible action,
 * such as a property update, a relation add or remove, a container insert or delete, or a custom
 * forward and reverse pair. Each one returns the stack so that calls can be chained. Undo and Redo
 * take a count of actions to move. Contexts attached to actions are passed to the UndoneRedone,
 * ActionRegistered and ActionDisposed events.
 */
using System;
using MidaTra.RoleManagerTool.Data;

namespace MidaTra.RoleManagerTool.BusinessLayer.Interfaces
{
    public interface IUndoStack
    {
        IUndoStack RegisterUpdate<T, D>(T o, string prop, D newValue, bool perform = true, object ctx = null);
        IUndoStack RegisterAdd<T, O>(T o, string relation, O newObject, bool perform = true, object ctx = null);
        IUndoStack RegisterRemove<T, O>(T o, string relation, O toRemove, bool perform = true, object ctx = null);
        IUndoStack RegisterDelete<C, E, S>(C container, E element, Action<C, S> insert, Func<E, S> serialize,
            Action<C, S> delete, bool perform = true, object ctx = null);
        IUndoStack RegisterInsert<C, E, S>(C container, E element, Action<C, S> delete, Func<E, S> serialize,
            Action<C, S> insert, bool perform = true, object ctx = null);
        /// <summary>
        /// Unlike every other Register overload, this one has no perform flag.
        /// </summary>
        IUndoStack Register<T, E, S>(T target, Action<T, E> reverse, Func<S, E> deserialize,
            Func<E, S> serialize, Func<T, E> forward, object ctx = null);
        IUndoStack Register<T>(Func<T> forward, Action<T> reverse, bool perform = true, object ctx = null);
        IUndoStack Undo(int nActions = 1);
        IUndoStack Redo(int nActions = 1);
        void Clear(int nActions = 1);
        int Count { get; }
        int RedoCount { get; }
        object UndoContext { get; set; }
        object RedoContext { get; set; }
        int MaxSize { get; set; }
        event UndoneRedoneHandler UndoneRedone;
        event ActionRegisteredHandler ActionRegistered;
        event ActionDisposedHandler ActionDisposed;
    }

    /// <summary>
    /// The redone flag separates a Redo from an Undo for handlers that share one context.
    /// </summary>
    public delegate void UndoneRedoneHandler(object context, bool redone);
    public delegate void ActionRegisteredHandler(object context);
    public delegate void ActionDisposedHandler(object context);
}
