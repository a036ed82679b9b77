/*
 * Extension strings for the application's file kinds, each including its leading dot and ready to
 * append to a base name.
 */
namespace GalroRia.Common
{
    public static class FileTypes
    {
        public const string SYSTEM_CONFIGURATION_FILE = ".sys";
        public const string WCF_CONFIGURATION_FILE = ".wcf";
        public const string TAG_FILE = ".tag";
        public const string LDR_FILE = ".pjw";
        public const string NV_FILE = ".n2g";
        public const string XREF_FILE = ".xrf";
    }
}
