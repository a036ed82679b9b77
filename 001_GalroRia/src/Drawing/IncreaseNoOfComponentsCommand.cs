/*
 * Raises the component count of a multi-cable component as an undoable step. SetState keeps a
 * clone as the before-snapshot together with the live object. Redo writes the snapshot's count
 * plus one into the live component and stores it, Undo stores the snapshot back under the live
 * component's name, and Execute is Redo.
 */
using System;
using GalroRia.Event_Handlers;
using GalroRia.Common;
using GalroRia.Data;
using GalroRia.Common.Types;

namespace GalroRia.Drawing
{
    public class IncreaseNoOfComponentsCommand : ICommand
    {
        MultiCableComponent state;
        MultiCableComponent component;
        
        public void SetState(IComponent component)
        {
            // Any other component type is only logged, and both fields stay unset.
            if (component is MultiCableComponent)
            {
                this.state = (MultiCableComponent)(IComponent)component.Clone();
                this.component = (MultiCableComponent)component;
            }
            else
                Logger.Default.Log(WCFLogLevel.ERROR, "Wrong State in IncreaseNoOfComponentsCommand");
        }

        public void SetComponent(IComponent component)
        {            
        }

        public void SetState(DataComponents<IComponent> lstcomponents)
        {
            // No implementation
        }

        public void Undo()
        {            
            // The snapshot replaces the entry found under the live component's name.
            DocumentManager.GetInstance().UpdateComponent(component.Name, state);
        }

        public void Redo()
        {
            // The new count comes from the snapshot, not from the live value. With a snapshot
            // count of 3, every Redo, including one after Undo, sets the count to 4.
            component.NoOfComponents = state.network.NoOfComponents + 1;			
            DocumentManager.GetInstance().UpdateComponent(component.Name, component);
        }

        public object GetState()
        {
            return state;
        }

        public void Execute()
        {
            this.Redo();
        }

        public void SetComponent(DataComponents<IComponent> components)
        {

        }

		public void SetState(IPort port)
		{
			throw new System.Exception("The method or operation is not implemented.");
		}
	}
}
