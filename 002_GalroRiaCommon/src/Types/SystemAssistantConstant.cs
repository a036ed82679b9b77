/*
 * Step and outcome strings for the system assistant, each value equal to its constant name.
 */
namespace GalroRia.Common.Types
{
    public static class SystemAssistantConstant
    {
        public const string PREVIOUS = "PREVIOUS";
        public const string NEXT = "NEXT";
        public const string COMPLETED = "COMPLETED";
        public const string NONE = "NONE";
        public const string CANCEL = "CANCEL";
    }
}
