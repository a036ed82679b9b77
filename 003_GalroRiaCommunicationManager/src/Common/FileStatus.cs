/*
 * Declares a three-state enum numbered by default: Open 0, Close 1, Edited 2.
 */
namespace GalroRia.CommunicationManager.Common
{
    public enum FileStatus { Open, Close,Edited }

}
