/*
 * Makes a port move undoable by keeping two clones of the moved port. SetState clones the port as
 * the undo snapshot and keeps the live port, and Execute then clones it again as the redo
 * snapshot. Undo and Redo copy FixedLocation and MovingLocation from the matching clone onto the
 * live port and notify observers.
 */
using GalroRia.Common;
using GalroRia.Data;

namespace GalroRia.Drawing
{
    class MovePortCommand : ICommand
    {
        #region private variables
        private IPort state;
        private IPort port;
        private IPort redoPort;
        #endregion


        #region ICommand Members

        public void SetState(GalroRia.Common.IComponent component)
        {
        }
        /// <summary>
        /// A null port leaves every field unset, and Execute then skips its clone.
        /// </summary>
        public void SetState(GalroRia.Common.IPort movedPort)
        {
            if (movedPort != null)
            {
                this.state = (IPort)movedPort.Clone();
                this.port = movedPort;
            }
        }

        public void SetState(GalroRia.Common.DataComponents<GalroRia.Common.IComponent> components)
        {
        }

        public object GetState()
        {
            return null;
        }

        public void Undo()
        {
            port.FixedLocation = state.FixedLocation;
            port.MovingLocation = state.MovingLocation;
            DocumentManager.GetInstance().NotifyObservers();
        }

        public void Redo()
        {
            port.FixedLocation = redoPort.FixedLocation;
            port.MovingLocation = redoPort.MovingLocation;
            DocumentManager.GetInstance().NotifyObservers();
        }

        public void Execute()
        {
            if (port != null)
            {
                this.redoPort = (IPort)port.Clone();
            }
        }

        #endregion
    }
}
