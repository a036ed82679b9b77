/*
 * Pastes the component list held by the undo/redo clipboard into the active document as an
 * undoable command. The constructor clones the clipboard data and, for a copy, shifts every
 * coordinate by 20 and stores the shifted clone back, so each further paste of the same copy lands
 * 20 units further on. Execute runs Redo, which on the first run gives each component and its
 * optional units and accessories a copy name from the clipboard's shared counter and adds them;
 * Undo deletes them by name and later redos re-add them unchanged.
 */
namespace GalroRia
{
    using System;
    using System.Collections.Generic;
    using GalroRia.Common;
    using System.Windows.Forms;
    using GalroRia.Data;
    using GalroRia.ResourceManager;

    class PasteCommand : ICommand
    {
        /// <summary>
        /// Private clone of the clipboard list; the clipboard keeps clones made before renaming, so
        /// it holds the original names. Null when the clipboard had no data.
        /// </summary>
        protected DataComponents<IComponent> state;
        /// <summary>
        /// False until the first Redo finishes; later redos skip renaming.
        /// </summary>
        bool pasted;
        /// <summary>
        /// Resource strings are read once per command, when it is created.
        /// </summary>
        string COPY = GalroRia.ResourceManager.MultiLanguage.Default.GetMLString("COPY_1");
        string OF = GalroRia.ResourceManager.MultiLanguage.Default.GetMLString("OF_0");

        public PasteCommand()
        {
            // The clipboard data is cast directly; anything other than a
            // DataComponents<IComponent> or null throws here.
            this.SetState((DataComponents<IComponent>)UndoRedoManager.Default.ClipBoard.GetData());
        }

        public void SetState(IComponent component)
        {
        }

        public void SetState(DataComponents<IComponent> lstcomponents)
        {
            if (lstcomponents != null)
            {
                // Cloned before any change, so shifting and renaming never touch the list the
                // caller passed.
                this.state = lstcomponents.clone();
                if (UndoRedoManager.Default.ClipBoard.IsCopy)
                {
                    // Example: a copy made at X=100 pastes at 120; the clipboard now holds 120, so
                    // the next paste lands at 140.
                    this.ShiftComponetsPosition(20, this.state);
                    lstcomponents = this.state.clone();
                    UndoRedoManager.Default.ClipBoard.Data = this.state.clone();
                }
                else
                {
                    // When the clipboard is not flagged as a copy, this paste keeps the original
                    // places and the flag is set, so a later paste of the same data is shifted.
                    UndoRedoManager.Default.ClipBoard.IsCopy = true;
                }

            }
        }
       
        /// <summary>
        /// Removes the pasted components by their names. They keep their place and names, so Redo
        /// brings the paste back as it was.
        /// </summary>
        public void Undo()
        {
            foreach (IComponent component in this.state.List)
            {
                DocumentManager.GetInstance().DeleteComponent(component.Name);
            }
            DocumentManager.GetInstance().NotifyObservers();
        }

        /// <summary>
        /// On the paste itself, gives each component the first name of the form "&lt;COPY&gt; (n)
        /// &lt;OF&gt; &lt;name&gt;" that is not used in the active document, raising the shared
        /// counter until a free n is found. A redo after Undo adds the components again as the
        /// paste left them.
        /// </summary>
        public void Redo()
        {
            string name;
            foreach (IComponent component in this.state.List)
            {
                if (pasted)
                {
                    DocumentManager.GetInstance().AddComponent(component.Name, component);
                    continue;
                }

                // Tries the current counter and raises it only while the name is taken; it is not
                // raised after a free name is found, so with counter 2 and both names free, A and
                // B both get n=2.
                do
                {
                    name = COPY + " (" + UndoRedoManager.Default.ClipBoard.CopyCounter.ToString() + ") " + OF + " " + component.Name;
                    if (DocumentManager.GetInstance().ActiveDocument.GetComponent(name) == null)
                        break;

                    UndoRedoManager.Default.ClipBoard.CopyCounter++;
                } while (true);
                
                component.Name = name;

                if (component is StandardComponent)
                {
                    string optname;

                    foreach (OptionalUnit optspec in ((StandardComponent)component).OptionalUnits)
                    {
                        // Optional unit and accessory names use the counter with no clash check
                        // and raise it after each; e.g. a component named with n=3 and units U and
                        // V gives the units n=3 and 4, leaving the counter at 5.
                        optname = COPY + " (" + UndoRedoManager.Default.ClipBoard.CopyCounter.ToString() + ") " + OF + " " + optspec.Name;
                        optspec.Name = optname;
                        UndoRedoManager.Default.ClipBoard.CopyCounter++;
                    }

                    string accesoryname;
                    foreach (Accessory accesory in ((StandardComponent)component).Accessories)
                    {
                        accesoryname = COPY + " (" + UndoRedoManager.Default.ClipBoard.CopyCounter.ToString() + ") " + OF + " " + accesory.Name;
                        accesory.Name = accesoryname;
                        UndoRedoManager.Default.ClipBoard.CopyCounter++;
                    }


                }
                if (component is CableComponent)
                {
                    ((CableComponent)component).AttachedComponents.Clear();
                }
                if (component is MultiCableComponent)
                {
                    ((MultiCableComponent)component).AttachedComponents.Clear();
                }
                // If anything throws partway, components already added stay in the document and
                // pasted stays false, so a later Redo would rename and add the whole list again.
                DocumentManager.GetInstance().AddComponent(component.Name, component);
            }
            // Set only after every component is added; observers are then notified once for the
            // whole paste.
            pasted = true;
            DocumentManager.GetInstance().NotifyObservers();
        }

        public object GetState()
        {
            return state;
        }

        /// <summary>
        /// With no clipboard data Execute does nothing. Both catch branches log the full exception
        /// and show the same invalid-configuration message.
        /// </summary>
        public void Execute()
        {
            if (this.state == null)
            {
                return;
            }
            try
            {
                Redo();
            }
            catch (PropertyException exc)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, exc.ToString());
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FOU_1"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.INFORMATION);
            }
            catch (Exception exc)
            {
                Logger.Default.Log(WCFLogLevel.ERROR, exc.ToString());
                WCFMessageBox.Show(MultiLanguage.Default.GetMLString("INVALID_CONFIGURATION_FOU_1"), WCFMessageBox.BUTTON.OK, WCFMessageBox.CODE.INFORMATION);
            }
        }
        /// <summary>
        /// Adds pos to every coordinate of each component. The shifted state is written back to the
        /// clipboard at the end.
        /// </summary>
        private void ShiftComponetsPosition(int pos, DataComponents<IComponent> Components)
        {
            // Cables shift their end point, multi-cables each slave's start and end, and standard
            // components their ports, connectors and the ports of their accessories and optional
            // units; every component then shifts its own start point below.
            foreach (IComponent component in Components.List)
            {
                if (component is CableComponent)
                {
                    component.EndXCoordinate = component.EndXCoordinate + pos;
                    component.EndYCoordinate = component.EndYCoordinate + pos;
                }
                else if (component is MultiCableComponent)
                {

                    foreach (IComponent multiComponent in ((MultiCableComponent)component).SlaveComponents)
                    {
                        multiComponent.EndXCoordinate = multiComponent.EndXCoordinate + pos;
                        multiComponent.EndYCoordinate = multiComponent.EndYCoordinate + pos;
                        multiComponent.StartXCoordinate = multiComponent.StartXCoordinate + pos;
                        multiComponent.StartYCoordinate = multiComponent.StartYCoordinate + pos;
                    }
                }
                else if (component is StandardComponent)
                {
                    foreach (Port port in ((StandardComponent)component).Ports)
                    {
                        port.UpdateFromLoaction(port.FixedLocation.X + pos, port.FixedLocation.Y + pos);
                        port.UpdateToLoaction(port.MovingLocation.X + pos, port.MovingLocation.Y + pos);
                    }

                    foreach (IConnector connector in ((StandardComponent)component).Connectors)
                    {
                        Connector loConnector = (Connector)connector;
                        loConnector.UpdateLoaction(loConnector.ConnectorLocation.X + pos, loConnector.ConnectorLocation.Y + pos);
                    }

                    foreach (Accessory accessory in ((StandardComponent)component).Accessories)
                    {
                        foreach (Port port in ((Component)accessory).Ports)
                        {
                            port.UpdateFromLoaction(port.FixedLocation.X + pos, port.FixedLocation.Y + pos);
                            port.UpdateToLoaction(port.MovingLocation.X + pos, port.MovingLocation.Y + pos);
                        }
                    }

                    foreach (OptionalUnit optionalUnit in ((StandardComponent)component).OptionalUnits)
                    {
                        foreach (Port port in ((Component)optionalUnit).Ports)
                        {
                            port.UpdateFromLoaction(port.FixedLocation.X + pos, port.FixedLocation.Y + pos);
                            port.UpdateToLoaction(port.MovingLocation.X + pos, port.MovingLocation.Y + pos);
                        }
                    }
                }


                // Applies to all component types, including those matched by no branch above.
                component.StartXCoordinate = component.StartXCoordinate + pos;
                component.StartYCoordinate = component.StartYCoordinate + pos;
            }

            // Writes this.state, not the Components argument; SetState passes that same list, so
            // the two agree there.
            UndoRedoManager.Default.ClipBoard.Data = this.state.clone();
        }

        public void SetState(IPort port)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
