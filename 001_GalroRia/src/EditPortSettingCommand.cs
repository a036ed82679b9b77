using System;
using GalroRia.Data;
using GalroRia.Event_Handlers;
using GalroRia.Common;

namespace GalroRia
{
    /// <summary>
    /// Opens the port setting dialog for the port given through Port; Undo and Redo do nothing, so
    /// these edits cannot be reverted through this command.
    /// </summary>
    public class EditPortSettingCommand : ICommand
    {
        IComponent state;
        IComponent component;
        IPort currentport;

        /// <summary>
        /// SetState
        /// </summary>
        /// <param name="component">IComponent</param>
        public void SetState(GalroRia.Common.IComponent component)
        {
            // The snapshot is kept for GetState only, since Undo never uses it.
            this.state = (IComponent)component.Clone();
            this.component = component;
        }

        /// <summary>
        /// Port
        /// </summary>
        public IPort Port
        {
            set { currentport = value; }
        }

        /// <summary>
        /// Empty Implimentation cause the data is stored in one component
        /// </summary>
        /// <param name="lstcomponents">IComponent</param>
        public void SetState(GalroRia.Common.DataComponents<IComponent> lstcomponents)
        {

        }

        /// <summary>
        /// Undo
        /// </summary>
        public void Undo()
        {

        }

        /// <summary>
        /// Redo
        /// </summary>
        public void Redo()
        {

        }

        /// <summary>
        /// GetState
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
            // Port must be set before Execute; the dialog handler does its work in its
            // constructor.
            new PortSettingDialogEventHandler(this.currentport);
        }

        /// <summary>
        /// SetState
        /// </summary>
        /// <param name="port">IPort</param>
		public void SetState(GalroRia.Common.IPort port)
		{
			// Callers must use the component overload, since this one always throws.
			throw new Exception("The method or operation is not implemented.");
		}
	}
}
