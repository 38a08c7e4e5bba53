using System.Collections.Generic;
using System.Linq;
using GenericUndoRedo;
using PolygonX.model;

namespace PolygonX.view
{
    /// <summary>
    /// The subject of the main window's undo history: the model list and the 3D view that shows
    /// it. A memento holds copies of the models as they were; restoring puts them back.
    /// </summary>
    public class STLTreeListView
    {
        public readonly STLComposer composer;
        public readonly ThreeDControl view;

        public STLTreeListView(STLComposer composer, ThreeDControl view)
        {
            this.composer = composer;
            this.view = view;
        }

        /// <summary>
        /// The models as they are now; hand it to the history's Do before changing them.
        /// </summary>
        public IUndoRedoMemento<STLTreeListView> CreateMemento()
        {
            return new ModelsMemento(composer.Models);
        }

        private class ModelsMemento : IUndoRedoMemento<STLTreeListView>
        {
            private readonly List<STL> models;
            private readonly int selected;

            public ModelsMemento(IEnumerable<STL> current)
            {
                var list = current.ToList();
                models = list.Select(Copy).ToList();
                selected = list.FindIndex(m => m.Selected);
            }

            public IUndoRedoMemento<STLTreeListView> Restore(STLTreeListView target)
            {
                var replaced = target.CreateMemento();
                var restored = models.Select(Copy).ToList();
                target.composer.SetModels(restored);
                target.composer.SelectModel(selected >= 0 ? restored[selected] : null);
                foreach (STL stl in restored)
                    target.composer.updateSTLState(stl);
                target.view.UpdateChanges();
                return replaced;
            }

            /// <summary>
            /// copySTL places its copy beside the original; a memento keeps it in place.
            /// </summary>
            private static STL Copy(STL stl)
            {
                STL copy = stl.copySTL();
                copy.Position = new Coord3D(stl.Position.x, stl.Position.y, stl.Position.z);
                copy.Rotation = new Coord3D(stl.Rotation.x, stl.Rotation.y, stl.Rotation.z);
                copy.Scale = new Coord3D(stl.Scale.x, stl.Scale.y, stl.Scale.z);
                copy.trans = stl.trans;
                copy.nShells = stl.nShells;
                copy.UpdateBoundingBox();
                copy.ForceViewRegeneration();
                return copy;
            }
        }
    }
}
