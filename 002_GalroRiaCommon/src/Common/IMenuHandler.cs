/*
 * Declares five parameterless edit actions that a menu handler implements.
 */
namespace Common
{
    public interface IMenuHandler
    {
        void Cut();
        void Copy();
        void Paste();
        void Delete();
        void Clear();
    }
}
