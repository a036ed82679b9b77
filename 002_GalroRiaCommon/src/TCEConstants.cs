/*
 * String keys for the tag and comment columns and for grid settings; the HIDE_ constants hold
 * SHOW_-prefixed text.
 */
namespace GalroRia.Common {
    public static class TCEConstants {
        
        public const string TAG_COLUMN = "TAG_NAME_0";
        public const string COMMENT_COLUMN = "COMMENT_0";
        public const string TCEGRIDDETTINGS = "TCEGRIDDETTINGS";
        public const string HIDE_TAG_NAME = "SHOW_TAG_NAME";
        public const string HIDE_COMMENT = "SHOW_COMMENT";


         
    }
}
