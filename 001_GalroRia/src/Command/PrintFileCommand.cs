/*
 * Execute only constructs a PrintDialogEventHandler; SetState ignores its argument and GetState
 * always returns an empty string.
 */
namespace GalroRia.Command
{
    using GalroRia.Event_Handlers;

    internal class PrintFileCommand : IFileCommand
    {
        public void SetState(string component)
        {
        }

        public string GetState()
        {
            return string.Empty;
        }

        public void Execute()
        {
            PrintDialogEventHandler handler = new PrintDialogEventHandler();
        }
    }
}
