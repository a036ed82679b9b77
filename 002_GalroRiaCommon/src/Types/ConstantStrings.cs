/*
 * Shared strings: two INI file names, settings keys and a default IP value.
 */
namespace GalroRia.Common.Types
{
    public static class ConstantStrings
    {
        /// <summary>
        /// CABLE_DEFAULT_NETWORK_TYPE and both COMPONENT_DEFUALT keys hold their own names as text;
        /// CURRENTFLOW differs from its value only in letter case.
        /// </summary>
        public const string CABLE_DEFAULT_NETWORK_TYPE = "CABLE_DEFAULT_NETWORK_TYPE";
        public const string GALRORIA_INI = "GalroRia.ini";
        public const string COMPONENT_INI = "ComponentE.ini";
        public const string COMPONENT_DEFUALT_TYPE_NO = "COMPONENT_DEFUALT_TYPE_NO";
        public const string COMPONENT_DEFUALT_OTHER_TYPE_NO = "COMPONENT_DEFUALT_OTHER_TYPE_NO";
        public const string CURRENTFLOW = "Currentflow";
        public const string DEFAULTIP = "0.0.0.0";
        public const string HG_TAG_FILE = "HG";
    }
}
