/*
 * Undoable command contract with Execute, Undo and Redo; SetState takes a component, a port or a
 * component collection.
 */
using GalroRia.Common;
using GalroRia.Common.Types;

namespace GalroRia
{
    public interface ICommand
    {
        void SetState(IComponent component);
        void SetState(IPort port);
        void SetState(DataComponents<IComponent> components);
        object GetState();
        void Undo();
        void Redo();
        void Execute();

    }
}
