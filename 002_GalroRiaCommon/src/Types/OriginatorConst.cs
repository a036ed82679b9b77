/*
 * Short originator codes, each value matching its constant's name.
 */
namespace GalroRia.Common.Types
{
    public static class OriginatorConst
    {
        public const string TCE = "TCE";
        public const string WNV = "WNV";
        public const string WLR = "WLR";
        public const string WCF = "WCF";
    }
}
