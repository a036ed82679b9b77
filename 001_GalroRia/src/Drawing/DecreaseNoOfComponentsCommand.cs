/*
 * Lowers the component count of a multi-cable component by one, with undo. SetState keeps a clone
 * as a snapshot, plus the live object. Redo, which Execute calls, sets the live count to the
 * snapshot's count minus one; Undo restores the snapshot's count. Each writes the component back
 * to the document and starts the UI update for a selected component. Because both read the
 * snapshot, repeated Redo does not go lower: a snapshot count of 4 gives 3 after any number of
 * Redo calls, and 4 again after Undo.
 */
using System;
using GalroRia.Common;
using GalroRia;
using GalroRia.Data;

namespace GalroRia.Drawing
{
    public class DecreaseNoOfComponentsCommand : ICommand
    {
        MultiCableComponent state = null;
        MultiCableComponent component = null;

        /// <summary>
        /// Set component
        /// </summary>
        /// <param name="components"></param>
        public void SetState(IComponent component)
        {
            if (component is MultiCableComponent)
            {
                this.state = (MultiCableComponent)(IComponent)((ICloneable)component).Clone();
                this.component = component as MultiCableComponent;
            }
            else
            {
                // A component of another type is only logged and both fields stay null. Undo, Redo
                // and Execute use both fields, so they require a MultiCableComponent here.
                Logger.Default.Log(WCFLogLevel.FATAL, "Wrong State in IncreaseNoOfComponentsCommand");
            }
        }

        /// <summary>
        /// Set components
        /// </summary>
        /// <param name="component"></param>
        public void SetComponent(IComponent component) { }

        /// <summary>
        /// Set State
        /// </summary>
        /// <param name="components"></param>
        public void SetState(DataComponents<IComponent> lstcomponents) { }

        /// <summary>
        /// Undo
        /// </summary>
        public void Undo()
        {
            component.NoOfComponents = state.network.NoOfComponents;
            GalroRia.Data.DocumentManager.GetInstance().UpdateComponent(component.Name, component);
            GalroRia.UIManagement.StartThread(GalroRia.Application_State.ComponentSelectedInSystemConfiguration);
        }

        /// <summary>
        /// Redo
        /// </summary>
        public void Redo()
        {
            component.NoOfComponents = state.network.NoOfComponents - 1;
            GalroRia.Data.DocumentManager.GetInstance().UpdateComponent(component.Name, component);
            GalroRia.UIManagement.StartThread(GalroRia.Application_State.ComponentSelectedInSystemConfiguration);
        }

        /// <summary>
        /// Get State
        /// </summary>
        /// <returns></returns>
        public object GetState()
        {
            return state;
        }

        /// <summary>
        /// Execute
        /// </summary>
        public void Execute()
        {
            Redo();
        }

        public void SetComponent(GalroRia.Common.DataComponents<GalroRia.Common.IComponent> components) { }

        public void SetState(IPort port) { throw new System.Exception("The method or operation is not implemented."); }
    }
}
