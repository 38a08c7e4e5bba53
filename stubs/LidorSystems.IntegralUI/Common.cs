// Stand-in for LidorSystems.IntegralUI (a WinForms control library that no package registry serves).
// Only the members PolygonX calls, written from those callers.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LidorSystems.IntegralUI
{
    /// <summary>Base of the list objects; carries the caller's Tag.</summary>
    public class ObjectBase
    {
        public object Tag { get; set; }
    }

    public class ObjectEventArgs : EventArgs
    {
        public ObjectEventArgs(object obj) { Object = obj; }
        public object Object { get; }
    }

    public delegate void ObjectEventHandler(object sender, ObjectEventArgs e);

    public class ObjectCancelEventArgs : ObjectEventArgs
    {
        public ObjectCancelEventArgs(object obj) : base(obj) { }
        public bool Cancel { get; set; }
    }

    public delegate void ObjectCancelEventHandler(object sender, ObjectCancelEventArgs e);

    /// <summary>Raised when a label edit is committed; Cancel rejects the new text.</summary>
    public class ObjectEditEventArgs : ObjectCancelEventArgs
    {
        public ObjectEditEventArgs(object obj, string label) : base(obj) { Label = label; }
        public string Label { get; }
    }

    public delegate void ObjectEditEventHandler(object sender, ObjectEditEventArgs e);

    public enum DragDropMode { None, Move, DataDrop, DropOnItemOrLine }

    /// <summary>
    /// Base control with update suspension: between SuspendUpdate and ResumeUpdate the control
    /// does not repaint; the last ResumeUpdate lays it out and repaints once.
    /// </summary>
    public abstract class ControlBase : Control, ISupportInitialize
    {
        private int updateCount;

        protected bool IsUpdateSuspended => updateCount > 0;

        public void SuspendUpdate() { updateCount++; }

        public void ResumeUpdate()
        {
            if (updateCount > 0 && --updateCount == 0) OnUpdateResumed();
        }

        protected virtual void OnUpdateResumed() { Invalidate(); }

        void ISupportInitialize.BeginInit() { SuspendUpdate(); }

        void ISupportInitialize.EndInit() { ResumeUpdate(); }
    }
}

// Namespaces the callers import without using a type from them.
namespace LidorSystems.IntegralUI.Containers { internal static class NamespacePlaceholder { } }
namespace LidorSystems.IntegralUI.ControlButtons { internal static class NamespacePlaceholder { } }
namespace LidorSystems.IntegralUI.Menu { internal static class NamespacePlaceholder { } }
namespace LidorSystems.IntegralUI.Panels { internal static class NamespacePlaceholder { } }
