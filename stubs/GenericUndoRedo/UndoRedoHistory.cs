// Stand-in for GenericUndoRedo (an undo/redo library that no package registry serves).
// Only what PolygonX needs, written from its callers: a history of mementos over one subject.
using System;
using System.Collections.Generic;

namespace GenericUndoRedo
{
    /// <summary>
    /// A saved state of a T. Restore puts the state back into target and returns the memento of
    /// the state it replaced, so the step can be taken back the other way.
    /// </summary>
    public interface IUndoRedoMemento<T>
    {
        IUndoRedoMemento<T> Restore(T target);
    }

    /// <summary>Undo and redo stacks of mementos for one subject.</summary>
    public class UndoRedoHistory<T>
    {
        private readonly Stack<IUndoRedoMemento<T>> undoStack = new Stack<IUndoRedoMemento<T>>();
        private readonly Stack<IUndoRedoMemento<T>> redoStack = new Stack<IUndoRedoMemento<T>>();

        private readonly T subject;

        public UndoRedoHistory(T subject)
        {
            this.subject = subject;
        }

        /// <summary>Raised after every change of the stacks.</summary>
        public event EventHandler HistoryChanged;

        public bool CanUndo => undoStack.Count > 0;

        public bool CanRedo => redoStack.Count > 0;

        /// <summary>Records the state before a change; a new change drops the redo steps.</summary>
        public void Do(IUndoRedoMemento<T> memento)
        {
            undoStack.Push(memento);
            redoStack.Clear();
            OnHistoryChanged();
        }

        public void Undo()
        {
            if (!CanUndo) return;
            redoStack.Push(undoStack.Pop().Restore(subject));
            OnHistoryChanged();
        }

        public void Redo()
        {
            if (!CanRedo) return;
            undoStack.Push(redoStack.Pop().Restore(subject));
            OnHistoryChanged();
        }

        private void OnHistoryChanged()
        {
            HistoryChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
