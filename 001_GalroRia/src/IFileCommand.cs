/*
 * File command contract: callers set a string state, then call Execute.
 */
namespace GalroRia
{
    public interface IFileCommand
    {
        void SetState(string component);
        string GetState();
        void Execute();
    }
}
