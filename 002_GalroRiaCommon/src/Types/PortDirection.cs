/*
 * Port direction strings whose values equal their names; LEFT and RIGHT match Positions.
 */
namespace GalroRia.Common.Types
{
    public static class PortDirection
    {
        public const string UP = "UP";
        public const string DOWN = "DOWN";
        public const string LEFT = "LEFT";
        public const string RIGHT = "RIGHT";
    }
}
