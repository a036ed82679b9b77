/*
 * Holds four public string constants; being compile-time const, they can serve as switch labels
 * and attribute arguments.
 */
namespace GalroRia.CommunicationManager.Common
{
    public static class ConstantString
    {
        public const string NVSECTION = "NVSECTION";
        public const string LDRSECTION = "LDRSECTION";
        public const string AppWindOINV2 = "WindOINV2";
        public const string AppWindLDRNet = "WindLDRNet";
    }
}
