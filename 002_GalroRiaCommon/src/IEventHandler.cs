/*
 * Declares a single parameterless callback for setting a background image.
 */
namespace GalroRia.Common
{
    public interface IEventHandler
    {
        void SetBackgroudImage();
    }
}
