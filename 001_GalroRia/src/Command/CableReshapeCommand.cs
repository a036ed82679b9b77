/*
 * Records a cable before it is reshaped so that the change can be undone. SetState keeps a clone
 * of the cable as it was and a reference to the live object. Execute reshapes through the drawing
 * manager's straight-cable tool, Undo writes the clone back under the cable's name, and Redo
 * writes the live object back. SetState must receive a CableComponent first, because any other
 * component leaves both fields null.
 */
using System;
using GalroRia.Common;
using GalroRia.Data;

namespace GalroRia.Command
{
    class CableReshapeCommand : ICommand
    {
        CableComponent state = null;
        CableComponent component = null;

        /// <summary>
        /// Set component
        /// </summary>
        /// <param name="component"></param>
        public void SetState(GalroRia.Common.IComponent component)
        {
            if (component is CableComponent)
            {
                // The clone is taken before Execute runs, so it keeps the shape from before the
                // reshape.
                this.state = (CableComponent)(IComponent)((ICloneable)component).Clone();
                this.component = component as CableComponent;
            }
        }

        /// <summary>
        /// Set Port
        /// </summary>
        /// <param name="port"></param>
        public void SetState(GalroRia.Common.IPort port) { throw new Exception("The method or operation is not implemented."); }

        /// <summary>
        /// Set components
        /// </summary>
        /// <param name="components"></param>
        public void SetState(GalroRia.Common.DataComponents<GalroRia.Common.IComponent> components) { throw new Exception("The method or operation is not implemented."); }

        /// <summary>
        /// Get state
        /// </summary>
        /// <returns></returns>
        public object GetState()
        {
            return state;
        }

        /// <summary>
        /// Undo
        /// </summary>
        public void Undo()
        {
            DocumentManager.GetInstance().UpdateComponent(component.Name, state);
        }

        /// <summary>
        /// Redo
        /// </summary>
        public void Redo()
        {
            DocumentManager.GetInstance().UpdateComponent(component.Name, component);
        }

        /// <summary>
        /// Execute
        /// </summary>
        public void Execute()
        {
            WCFManager.GetInstance().DrawingManager.StraightCable.ReshapeCable();
        }
    }
}
