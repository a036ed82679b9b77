/*
 * Wraps adding a drawing component as an undoable command on the DocumentManager singleton.
 * SetState keeps a clone of the component. Undo deletes the component with that clone's name, and
 * Redo adds the clone back, each followed by NotifyObservers.
 */
using System;
using GalroRia.Common;
using GalroRia.Data;

namespace GalroRia.Drawing
{
    public class AddCommand : ICommand
    {
        private IComponent state;
        public void SetState(IComponent component)
        {
            // Must run before Undo or Redo, which read state.Name; the argument has to implement
            // ICloneable or the cast throws.
            this.state = (IComponent)((ICloneable)component).Clone();
        }

        public void SetState(DataComponents<IComponent> component)
        { 
        }

        public void Undo()
        {
            DocumentManager.GetInstance().DeleteComponent(state.Name);
            DocumentManager.GetInstance().NotifyObservers();
        }

        public void Redo()
        {
            DocumentManager.GetInstance().AddComponent(state.Name, state);
            DocumentManager.GetInstance().NotifyObservers();
        }

        public object GetState()
        {
            return state;
        }

        public void Execute()
        {
            DocumentManager.GetInstance().NotifyObservers();
        }

        #region ICommand Members


        public void SetState(Common.IPort port)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        #endregion

       
    }
}
