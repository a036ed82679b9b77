using GalroRia.Common;
using GalroRia.Data;

namespace GalroRia.Drawing
{
    /// <summary>
    /// Undoable move of the selected components. SetState takes the components with what is
    /// attached to them before the move, SetComponent the same after it; Undo and Redo put the
    /// one or the other back into the document and redraw it.
    /// </summary>
    class MoveCommand : ICommand
    {
        private DataComponents<IComponent> state;
        private DataComponents<IComponent> moved;

        public void SetState(IComponent component)
        {
        }

        public void SetState(IPort port)
        {
        }

        public void SetState(DataComponents<IComponent> components)
        {
            state = components.clone();
        }

        public void SetComponent(DataComponents<IComponent> components)
        {
            moved = components.clone();
        }

        public object GetState()
        {
            return state;
        }

        public void Undo()
        {
            Restore(state);
        }

        public void Redo()
        {
            Restore(moved);
        }

        /// <summary>
        /// The move is already on the drawing when the command is executed.
        /// </summary>
        public void Execute()
        {
        }

        /// <summary>
        /// Replaces each component of the document by a copy of the recorded one, so the record
        /// stays as it is for the next Undo or Redo.
        /// </summary>
        private static void Restore(DataComponents<IComponent> components)
        {
            foreach (IComponent component in components.List)
                DocumentManager.GetInstance().ActiveDocument.UpdateComponent(component.Name, (IComponent)component.Clone());
            DocumentManager.GetInstance().NotifyObservers();
        }
    }
}
