/*
 * Side-name strings equal to their constant names; LEFT and RIGHT share PortDirection's values.
 */
namespace GalroRia.Common.Types
{
    public static class Positions
    {
        public const string LEFT = "LEFT";
        public const string RIGHT = "RIGHT";
        public const string TOP = "TOP";
        public const string BOTTOM = "BOTTOM";
    }
}
